/*
 * Stands in for the Windows user32.dll functions the programs call through DllImport (BaseForm,
 * WindowHelper, WindowPosNative, Helper.RefreshTrayArea). Mono's Windows Forms draw their own
 * windows here, so there is no Windows window manager behind a handle: each function accepts
 * its arguments and gives the benign result of a call that had nothing to do. Finding a window
 * finds none, a window has an empty client area and no extended style, a sent message returns
 * 0, deferred positioning and capture release succeed. Built as libuser32.so by build-native.sh.
 */
#include <stdint.h>
#include <string.h>

typedef struct { int32_t left, top, right, bottom; } RECT;

/* BaseForm, WindowHelper (WM_NCLBUTTONDOWN drag), Helper.RefreshTrayArea (WM_MOUSEMOVE) */
intptr_t SendMessage(void *hwnd, uint32_t msg, intptr_t wparam, intptr_t lparam)
{
    return 0;
}

intptr_t SendMessageW(void *hwnd, uint32_t msg, intptr_t wparam, intptr_t lparam)
{
    return 0;
}

int ReleaseCapture(void)
{
    return 1;
}

/* BaseForm.NativeWindowMethods: no extended style is kept, so the previous value is 0. */
int32_t GetWindowLong(void *hwnd, int32_t index)
{
    return 0;
}

int32_t SetWindowLong(void *hwnd, int32_t index, int32_t value)
{
    return 0;
}

/* WindowHelper, Helper.RefreshTrayArea: no shell tray window exists here. */
void *FindWindow(const void *class_name, const void *window_name)
{
    return NULL;
}

void *FindWindowW(const void *class_name, const void *window_name)
{
    return NULL;
}

void *FindWindowEx(void *parent, void *child_after, const void *class_name, const void *window_name)
{
    return NULL;
}

void *FindWindowExW(void *parent, void *child_after, const void *class_name, const void *window_name)
{
    return NULL;
}

int GetClientRect(void *hwnd, RECT *rect)
{
    if (rect != NULL)
        memset(rect, 0, sizeof *rect);
    return 0;
}

/* WindowPosNative: the positions are taken and nothing is moved. */
void *BeginDeferWindowPos(int32_t count)
{
    static int deferred;
    return &deferred;
}

void *DeferWindowPos(void *info, void *hwnd, void *insert_after, int32_t x, int32_t y, int32_t cx, int32_t cy, uint32_t flags)
{
    return info;
}

int EndDeferWindowPos(void *info)
{
    return 1;
}

int SetWindowPos(void *hwnd, void *insert_after, int32_t x, int32_t y, int32_t cx, int32_t cy, uint32_t flags)
{
    return 1;
}
