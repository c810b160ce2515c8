/*
 * Stand-ins for the Windows DLLs that the clock's Common and the display program's ScreenImage
 * import: built by gcc into libwinmm.so, libuser32.so, libgdi32.so and libadvapi32.so beside the
 * programs, where Mono's DllImport finds them, only where the OS is not Windows. They replace the
 * sound device and the power control: PlaySound reports the file on standard error
 * and says whether it exists; ExitWindowsEx reports its flags and shuts nothing down; the privilege
 * calls succeed. The screen is the X server: GetWindowDC hands back the window itself (Mono's
 * Control.Handle is its X window id), ReleaseDC does nothing, and BitBlt reads the source rectangle
 * with XGetImage and draws it through libgdiplus into the destination, which on Mono is the
 * GpGraphics that Graphics.GetHdc() hands out.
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
	return window;
}

int ReleaseDC(void *window, void *dc)
{
	return 1;
}
#endif

#ifdef gdi32
#include <X11/Xlib.h>
#include <X11/Xutil.h>

/* libgdiplus's flat API, as Mono's System.Drawing calls it. */
int GdipGetDC(void *graphics, void **hdc);
int GdipReleaseDC(void *graphics, void *hdc);
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, void **bitmap);
int GdipDrawImageRectI(void *graphics, void *image, int x, int y, int width, int height);
int GdipDisposeImage(void *image);

#define PixelFormat32bppARGB 0x26200A

int BitBlt(void *dest, int x, int y, int width, int height, void *source, int xSource, int ySource, unsigned int rop)
{
	Display *display = XOpenDisplay(NULL);
	XImage *image;
	void *bitmap;
	int row, column, copied = 0;
	if (display == NULL)
		return 0;
	image = XGetImage(display, (Window)source, xSource, ySource, width, height, AllPlanes, ZPixmap);
	if (image != NULL)
	{
		/* The rows are 32-bit BGRX: the unused fourth byte becomes an opaque alpha. */
		for (row = 0; row < height; row++)
			for (column = 0; column < width; column++)
				image->data[row * image->bytes_per_line + column * 4 + 3] = (char)0xff;
		if (GdipCreateBitmapFromScan0(width, height, image->bytes_per_line, PixelFormat32bppARGB, (unsigned char *)image->data, &bitmap) == 0)
		{
			/* The Graphics is busy while its hdc is out: release it for the draw, then take it again. */
			GdipReleaseDC(dest, dest);
			copied = GdipDrawImageRectI(dest, bitmap, x, y, width, height) == 0;
			GdipGetDC(dest, &dest);
			GdipDisposeImage(bitmap);
		}
		XDestroyImage(image);
	}
	XCloseDisplay(display);
	return copied;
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
