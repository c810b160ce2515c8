/*
 * Stand-ins for the Windows DLLs that the clock's Common and the display program's ScreenImage
 * import: built by gcc into libwinmm.so, libuser32.so, libgdi32.so and libadvapi32.so beside the
 * programs, where Mono's DllImport finds them, only where the OS is not Windows. They replace the
 * sound device, the power control and the screen: PlaySound reports the file on standard error
 * and says whether it exists; ExitWindowsEx reports its flags and shuts nothing down; the privilege
 * calls succeed; GetWindowDC, ReleaseDC and BitBlt succeed without copying pixels.
 */
#include <stdio.h>
#include <unistd.h>

#ifdef winmm
int PlaySound(const char *sound, void *module, unsigned int flags)
{
	fprintf(stderr, "PlaySound: %s (flags 0x%x)\n", sound ? sound : "(null)", flags);
	return sound != NULL && access(sound, R_OK) == 0;
}
#endif

#ifdef user32
int ExitWindowsEx(unsigned int flags, unsigned int reason)
{
	fprintf(stderr, "ExitWindowsEx: flags %u, reason %u: nothing is shut down\n", flags, reason);
	return 1;
}

void *GetWindowDC(void *window)
{
	return window ? window : (void *)1;
}

int ReleaseDC(void *window, void *dc)
{
	return 1;
}
#endif

#ifdef gdi32
int BitBlt(void *dest, int x, int y, int width, int height, void *source, int xSource, int ySource, unsigned int rop)
{
	return 1;
}
#endif

#ifdef advapi32
int OpenProcessToken(void *process, unsigned int access, void **token)
{
	*token = (void *)1;
	return 1;
}

int LookupPrivilegeValue(const char *system, const char *name, long long *luid)
{
	*luid = 19; /* the shutdown privilege's LUID on Windows */
	return 1;
}

int AdjustTokenPrivileges(void *token, int disableAll, void *newState, unsigned int length, void *previous, void *returnLength)
{
	return 1;
}
#endif
