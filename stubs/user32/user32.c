/*
 * Stand-in for the parts of Windows' user32.dll that Mono does not provide: RegisterHotKey,
 * UnregisterHotKey and SetForegroundWindow, which report success and do nothing (there are no
 * global hot keys or window activation to ask for under X11 here). The library is linked against
 * Mono's libMonoSupportW, so SendMessage and the other calls Mono already provides still resolve
 * through it. An assembly that imports user32.dll maps it here with
 * <dllmap dll="i:user32.dll" target="libuser32stub.so"/> in its .dll.config.
 */
#include <stdint.h>

int RegisterHotKey(void *hWnd, int id, unsigned int modifiers, unsigned int vk)
{
    (void)hWnd; (void)id; (void)modifiers; (void)vk;
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    (void)hWnd; (void)id;
    return 1;
}

int SetForegroundWindow(void *hWnd)
{
    (void)hWnd;
    return 1;
}
