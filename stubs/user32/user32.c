/*
 * Stand-in for user32.dll where there is no Windows: the one call VbotFinder makes,
 * GetAsyncKeyState, answered from the X display's key state. Built into libuser32.so beside
 * VbotFinder.exe, where Mono finds it for [DllImport("user32.dll")].
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>

#define VK_F1 0x70
#define VK_F24 0x87

static Display *display;

/* The high bit (0x8000) is set while the key is down; function keys only. */
short GetAsyncKeyState(int vKey)
{
    char keys[32];
    KeyCode code;

    if (vKey < VK_F1 || vKey > VK_F24)
        return 0;
    if (!display && !(display = XOpenDisplay(NULL)))
        return 0;
    code = XKeysymToKeycode(display, XK_F1 + (vKey - VK_F1));
    XQueryKeymap(display, keys);
    return (code && (keys[code / 8] & (1 << (code % 8)))) ? (short)0x8000 : 0;
}
