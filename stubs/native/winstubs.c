/*
 * Stand-in for the two Windows API functions that GenericSource calls through P/Invoke and that Linux lacks:
 * urlmon.dll's CoInternetSetFeatureEnabled and user32.dll's PrintWindow. Mono maps those DLL names to this
 * library (libwinstubs.so) through the <dllmap> entries in TechWriter2009WBE.exe.config.
 * Built from this source for the machine's own architecture (see Native.targets).
 */

/* There is no IE engine whose features could be set: report success (S_OK). */
int CoInternetSetFeatureEnabled(int featureEntry, int flags, int enable)
{
    return 0;
}

/* The browser stand-in draws nothing, so nothing is copied: the screenshot stays blank. Returns FALSE. */
int PrintWindow(void *hwnd, void *hdcBlt, unsigned int flags)
{
    return 0;
}
