/*
 * Stand-in for the parts of Windows' user32.dll that the plug-ins call and Mono does not provide:
 * RegisterHotKey, UnregisterHotKey and SetForegroundWindow, which report success and do nothing
 * (there are no global hot keys or window activation to ask for under X11 here), and SendMessage,
 * which hands the message to Mono's own Windows Forms (System.Windows.Forms.XplatUI.SendMessage,
 * reached through the embedding API that the mono executable exports), so that it reaches the
 * window's WndProc and its result comes back. An assembly that imports user32.dll maps it here
 * with <dllmap dll="i:user32.dll" target="libuser32stub.so"/> in its .dll.config.
 */
#include <stddef.h>
#include <stdint.h>

void *mono_image_loaded(const char *name);
void *mono_class_from_name(void *image, const char *name_space, const char *name);
void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);
void *mono_object_unbox(void *obj);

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

/* lParam is a number or, for a structure passed by ref, its address. */
int SendMessage(void *hWnd, int msg, int wParam, intptr_t lParam)
{
    static void *send;
    intptr_t wide = wParam;
    void *args[4] = { &hWnd, &msg, &wide, &lParam };
    void *result;
    if (!send)
        send = mono_class_get_method_from_name(mono_class_from_name(mono_image_loaded("System.Windows.Forms"),
            "System.Windows.Forms", "XplatUI"), "SendMessage", 4);
    result = mono_runtime_invoke(send, NULL, args, NULL);
    return result ? (int)*(intptr_t *)mono_object_unbox(result) : 0;
}
