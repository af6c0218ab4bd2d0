/*
 * Stand-in for the Windows user32 functions that MyClipBoard calls (libuser32.so, loaded by Mono
 * for DllImport("user32")). It is not Windows: it does the same work on the X display.
 *  - RegisterHotKey / UnregisterHotKey: grab the key combination on the root window; each press
 *    posts WM_HOTKEY to the window. A combination that another client holds is refused (0).
 *  - SetClipboardViewer / ChangeClipboardChain: watch the owner of the CLIPBOARD selection
 *    (XFixes) and post WM_DRAWCLIPBOARD to the window on each change. There is never a next viewer.
 *  - SendMessage: delivers the message to the window (asynchronously).
 * A message reaches the form's WndProc as a ClientMessage of type _SWF_PostMessageAtom, which
 * Mono's X11 driver turns into that message.
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <X11/extensions/Xfixes.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define WM_HOTKEY 0x312
#define WM_DRAWCLIPBOARD 0x308
#define MAX_ENTRIES 16

typedef struct {
    int used;
    int clipboard;           /* 1: clipboard viewer, 0: hotkey */
    Window hwnd;
    int id;
    Display *display;
    KeyCode keycode;
    unsigned int modifiers;
    int fixes_event;
    volatile int stop;
    pthread_t thread;
} Entry;

static Entry entries[MAX_ENTRIES];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *send_display;
static int grab_failed;

static const unsigned int lock_masks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

static void post_message(Display *d, Window hwnd, long msg, long wparam, long lparam)
{
    XEvent ev;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.window = hwnd;
    ev.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)hwnd;
    ev.xclient.data.l[1] = msg;
    ev.xclient.data.l[2] = wparam;
    ev.xclient.data.l[3] = lparam;
    XSendEvent(d, hwnd, False, NoEventMask, &ev);
    XFlush(d);
}

static void *watch(void *arg)
{
    Entry *e = arg;
    struct pollfd pfd = { ConnectionNumber(e->display), POLLIN, 0 };
    while (!e->stop) {
        while (XPending(e->display)) {
            XEvent ev;
            XNextEvent(e->display, &ev);
            if (e->clipboard && ev.type == e->fixes_event + XFixesSelectionNotify)
                post_message(e->display, e->hwnd, WM_DRAWCLIPBOARD, 0, 0);
            else if (!e->clipboard && ev.type == KeyPress)
                post_message(e->display, e->hwnd, WM_HOTKEY, e->id, 0);
        }
        poll(&pfd, 1, 100);
    }
    return NULL;
}

static Entry *new_entry(void)
{
    for (int i = 0; i < MAX_ENTRIES; i++)
        if (!entries[i].used) {
            memset(&entries[i], 0, sizeof entries[i]);
            entries[i].used = 1;
            return &entries[i];
        }
    return NULL;
}

static Entry *find_entry(Window hwnd, int clipboard, int id)
{
    for (int i = 0; i < MAX_ENTRIES; i++)
        if (entries[i].used && entries[i].hwnd == hwnd && entries[i].clipboard == clipboard
            && (clipboard || entries[i].id == id))
            return &entries[i];
    return NULL;
}

static void end_entry(Entry *e)
{
    e->stop = 1;
    pthread_join(e->thread, NULL);
    if (!e->clipboard)
        for (int i = 0; i < 4; i++)
            XUngrabKey(e->display, e->keycode, e->modifiers | lock_masks[i],
                       DefaultRootWindow(e->display));
    XCloseDisplay(e->display);
    e->used = 0;
}

/* The Keys values offered by the settings dialog: A-Z, 0-9, F1-F12. */
static KeySym keysym_of(int vk)
{
    if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
    if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
    if (vk >= 0x70 && vk <= 0x7B) return XK_F1 + (vk - 0x70);
    return NoSymbol;
}

static int on_grab_error(Display *d, XErrorEvent *error)
{
    (void)d;
    if (error->error_code == BadAccess)
        grab_failed = 1;
    return 0;
}

int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    int result = 0;
    pthread_mutex_lock(&lock);
    Window hwnd = (Window)(uintptr_t)hWnd;
    KeySym sym = keysym_of((int)vk);
    Display *d = sym == NoSymbol || find_entry(hwnd, 0, id) ? NULL : XOpenDisplay(NULL);
    KeyCode keycode = d ? XKeysymToKeycode(d, sym) : 0;
    if (keycode) {
        unsigned int mods = (fsModifiers & 1 ? Mod1Mask : 0) | (fsModifiers & 2 ? ControlMask : 0)
                          | (fsModifiers & 4 ? ShiftMask : 0) | (fsModifiers & 8 ? Mod4Mask : 0);
        Window root = DefaultRootWindow(d);
        XSync(d, False);
        grab_failed = 0;
        int (*previous)(Display *, XErrorEvent *) = XSetErrorHandler(on_grab_error);
        for (int i = 0; i < 4; i++)
            XGrabKey(d, keycode, mods | lock_masks[i], root, False, GrabModeAsync, GrabModeAsync);
        XSync(d, False);
        XSetErrorHandler(previous);
        Entry *e = grab_failed ? NULL : new_entry();
        if (e) {
            e->hwnd = hwnd;
            e->id = id;
            e->display = d;
            e->keycode = keycode;
            e->modifiers = mods;
            pthread_create(&e->thread, NULL, watch, e);
            result = 1;
        }
    }
    if (d && !result)
        XCloseDisplay(d);
    pthread_mutex_unlock(&lock);
    return result;
}

int UnregisterHotKey(void *hWnd, int id)
{
    pthread_mutex_lock(&lock);
    Entry *e = find_entry((Window)(uintptr_t)hWnd, 0, id);
    if (e)
        end_entry(e);
    pthread_mutex_unlock(&lock);
    return e != NULL;
}

void *SetClipboardViewer(void *hWndNewViewer)
{
    pthread_mutex_lock(&lock);
    Window hwnd = (Window)(uintptr_t)hWndNewViewer;
    Display *d = find_entry(hwnd, 1, 0) ? NULL : XOpenDisplay(NULL);
    int event_base, error_base;
    if (d && XFixesQueryExtension(d, &event_base, &error_base)) {
        Entry *e = new_entry();
        e->clipboard = 1;
        e->hwnd = hwnd;
        e->display = d;
        e->fixes_event = event_base;
        XFixesSelectSelectionInput(d, DefaultRootWindow(d), XInternAtom(d, "CLIPBOARD", False),
                                   XFixesSetSelectionOwnerNotifyMask);
        XSync(d, False);
        pthread_create(&e->thread, NULL, watch, e);
    } else if (d) {
        XCloseDisplay(d);
    }
    pthread_mutex_unlock(&lock);
    return NULL;
}

int ChangeClipboardChain(void *hWndRemove, void *hWndNewNext)
{
    (void)hWndNewNext;
    pthread_mutex_lock(&lock);
    Entry *e = find_entry((Window)(uintptr_t)hWndRemove, 1, 0);
    if (e)
        end_entry(e);
    pthread_mutex_unlock(&lock);
    return e != NULL;
}

long SendMessage(void *hWnd, int Msg, void *wParam, void *lParam)
{
    pthread_mutex_lock(&lock);
    if (!send_display)
        send_display = XOpenDisplay(NULL);
    if (send_display && hWnd)
        post_message(send_display, (Window)(uintptr_t)hWnd, Msg, (long)wParam, (long)lParam);
    pthread_mutex_unlock(&lock);
    return 0;
}
