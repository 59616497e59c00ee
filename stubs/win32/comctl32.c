/*
 * Stands in for the Windows comctl32.dll window-subclassing functions Helper.Helper.Comctl32
 * declares (the tray icon subclasses its hidden window). There are no Windows window procedures
 * here: Mono's Windows Forms deliver the window's messages themselves, so a subclass is accepted
 * and removed without being called, and the default procedure returns 0. Built as
 * libcomctl32.so by build-native.sh.
 */
#include <stdint.h>

typedef intptr_t (*SUBCLASSPROC)(void *hwnd, uint32_t msg, uintptr_t wparam, uintptr_t lparam, uintptr_t id, uintptr_t ref_data);

int SetWindowSubclass(void *hwnd, SUBCLASSPROC proc, uintptr_t id, uintptr_t ref_data)
{
    return 1;
}

int RemoveWindowSubclass(void *hwnd, SUBCLASSPROC proc, uintptr_t id)
{
    return 1;
}

intptr_t DefSubclassProc(void *hwnd, uint32_t msg, uintptr_t wparam, uintptr_t lparam)
{
    return 0;
}
