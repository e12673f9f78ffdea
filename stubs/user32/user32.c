/*
 * Stand-in for Windows' user32.dll, built as libuser32.so so that Mono finds it for
 * [DllImport("user32.dll")]. Only GetSystemMetrics is here: SM_CXSCREEN (0) and SM_CYSCREEN (1)
 * give the width and height of the default screen of the X display named by DISPLAY. Any other
 * index, or no display, gives 0, as Windows does for an index it does not know.
 */
#include <X11/Xlib.h>

#define SM_CXSCREEN 0
#define SM_CYSCREEN 1

int GetSystemMetrics(int nIndex)
{
    Display *display;
    int value;

    if (nIndex != SM_CXSCREEN && nIndex != SM_CYSCREEN)
        return 0;
    display = XOpenDisplay(NULL);
    if (display == NULL)
        return 0;
    if (nIndex == SM_CXSCREEN)
        value = DisplayWidth(display, DefaultScreen(display));
    else
        value = DisplayHeight(display, DefaultScreen(display));
    XCloseDisplay(display);
    return value;
}
