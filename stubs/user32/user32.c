/*
 * Stand-in for Windows' user32.dll, built as libuser32.so so that Mono finds it for
 * [DllImport("user32.dll")]. Only GetSystemMetrics is here: SM_CXSCREEN (0) and SM_CYSCREEN (1)
 * give the width and height of the default screen of the X display named by DISPLAY. Any other
 * index, or no display, gives 0, as Windows does for an index it does not know. The connection
 * stays open, since an X server may reset, and refuse clients meanwhile, once its last one leaves.
 */
#include <X11/Xlib.h>

#define SM_CXSCREEN 0
#define SM_CYSCREEN 1

static Display *display;

int GetSystemMetrics(int nIndex)
{
    if (nIndex != SM_CXSCREEN && nIndex != SM_CYSCREEN)
        return 0;
    if (display == NULL)
        display = XOpenDisplay(NULL);
    if (display == NULL)
        return 0;
    if (nIndex == SM_CXSCREEN)
        return DisplayWidth(display, DefaultScreen(display));
    return DisplayHeight(display, DefaultScreen(display));
}
