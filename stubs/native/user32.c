/*
 * Stand-in for Windows' user32.dll SendMessage on Linux (Mono loads it as libuser32.so).
 * Logger2.SendStringMessage sends a BSTR to the MainForm3 window, whose WndProc appends it to the
 * log box. Under Mono the windows belong to Mono's own Windows Forms, so this hands the message to
 * its System.Windows.Forms.XplatUI.SendMessage through the Mono runtime's embedding API (found in
 * the running process): the window procedure runs at once on the window's own thread, or the
 * message is queued to that thread when the caller is another one (then 0 is returned at once).
 * A zero window handle, or a process without Windows Forms loaded, gets 0 and no effect.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>

typedef void *(*Fn)();

static void *mono(const char *name)
{
    return dlsym(RTLD_DEFAULT, name);
}

intptr_t SendMessage(intptr_t hwnd, int32_t msg, intptr_t wParam, intptr_t lParam)
{
    static void *method;
    Fn attach = (Fn)mono("mono_thread_attach"), invoke = (Fn)mono("mono_runtime_invoke");
    if (!hwnd || !attach || !invoke)
        return 0;
    /* a thread of the runtime keeps its own application domain (the tests run in one); others join the root */
    void *domain = ((Fn)mono("mono_domain_get"))();
    attach(domain ? domain : ((Fn)mono("mono_get_root_domain"))());
    if (!method) {
        void *image = ((Fn)mono("mono_image_loaded"))("System.Windows.Forms");
        void *xplatui = image ? ((Fn)mono("mono_class_from_name"))(image, "System.Windows.Forms", "XplatUI") : 0;
        method = xplatui ? ((Fn)mono("mono_class_get_method_from_name"))(xplatui, "SendMessage", 4) : 0;
        if (!method)
            return 0;
    }
    void *args[] = { &hwnd, &msg, &wParam, &lParam }, *exception = 0;
    void *result = invoke(method, (void *)0, args, &exception);
    return result && !exception ? *(intptr_t *)((Fn)mono("mono_object_unbox"))(result) : 0;
}
