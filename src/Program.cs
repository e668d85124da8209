using System;
using System.Windows.Forms;

namespace Caver
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmStart());
        }
    }
}
