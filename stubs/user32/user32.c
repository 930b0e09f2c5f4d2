/*
 * Stand-in for Windows' user32.dll on this machine (Linux, X11), loaded by Mono through the
 * dllmap in ZalmeDorWorkspace.exe.config. It answers GetAsyncKeyState from the real X keyboard
 * state: the high bit is set while the key is down.
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>

static Display *display;

static KeySym keysym_of(int vk)
{
    if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
    if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
    switch (vk) {
    case 0x08: return XK_BackSpace;
    case 0x09: return XK_Tab;
    case 0x0D: return XK_Return;
    case 0x10: return XK_Shift_L;
    case 0x11: return XK_Control_L;
    case 0x12: return XK_Alt_L;
    case 0x1B: return XK_Escape;
    case 0x20: return XK_space;
    default: return NoSymbol;
    }
}

unsigned short GetAsyncKeyState(int vk)
{
    char keys[32];
    KeySym sym = keysym_of(vk);
    KeyCode code;

    if (sym == NoSymbol)
        return 0;
    if (!display && !(display = XOpenDisplay(NULL)))
        return 0;
    code = XKeysymToKeycode(display, sym);
    XQueryKeymap(display, keys);
    return (keys[code / 8] & (1 << (code % 8))) ? 0x8000 : 0;
}
