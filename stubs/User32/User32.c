/* Stand-in for Windows' User32 PostMessage under Mono on X11: Mono loads this libUser32.so
 * from the program's folder. It posts the message the way Mono's X11 WinForms driver takes
 * posted messages: a ClientMessage of type _SWF_PostMessageAtom to the window, its data
 * the window handle, message, wParam and lParam. */
#include <X11/Xlib.h>
#include <string.h>

int PostMessage(void *hWnd, unsigned int msg, unsigned int wParam, unsigned int lParam)
{
    Display *display = XOpenDisplay(NULL);
    XEvent event;
    Status sent;

    if (display == NULL)
        return 0;
    memset(&event, 0, sizeof(event));
    event.xclient.type = ClientMessage;
    event.xclient.window = (Window)hWnd;
    event.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
    event.xclient.format = 32;
    event.xclient.data.l[0] = (long)hWnd;
    event.xclient.data.l[1] = msg;
    event.xclient.data.l[2] = wParam;
    event.xclient.data.l[3] = lParam;
    sent = XSendEvent(display, (Window)hWnd, False, NoEventMask, &event);
    XCloseDisplay(display);
    return sent != 0;
}
