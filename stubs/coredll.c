/* Stand-in for the Windows CE system library coredll.dll, which is not on this machine: just the
   four calls frmMain makes. The device's power and idle management are not here, so a power
   requirement is only handed a handle, releasing it and the idle timer reset do nothing. */

#define LOGPIXELSY 88

void *SetPowerRequirement(const char *device, int ceDevicePowerState, unsigned int deviceFlags, void *systemState, unsigned long stateFlags)
{
    return (void *)1;
}

int ReleasePowerRequirement(void *handle)
{
    return 0;
}

void SystemIdleTimerReset(void)
{
}

int GetDeviceCaps(void *hdc, int nIndex)
{
    return nIndex == LOGPIXELSY ? 96 : 0;
}
