/*
 * Stand-in for Windows: the window functions of user32.dll that the program calls.
 * There are no windows here and no global hot keys, so they find nothing and do
 * nothing. (The popup-menu functions are in shell.c, beside IContextMenu, which
 * fills the menus.) It only lets the program run under Mono on Linux; it is not
 * part of the program.
 */
#include <stdint.h>

void *FindWindowA(const char *lpClassName, const char *lpWindowName)
{
    return 0;
}

int ShowWindow(void *hWnd, int nCmdShow)
{
    return 0;   /* "was hidden before" */
}

int SetForegroundWindow(void *hWnd)
{
    return 0;
}

/* Pointer-sized in and out: serves the program's two declarations. */
intptr_t SendMessage(void *hWnd, uint32_t msg, uintptr_t wParam, intptr_t lParam)
{
    return 0;
}

int ReleaseCapture(void)
{
    return 1;
}

int RegisterHotKey(void *hWnd, int id, uint32_t fsModifiers, uint32_t vk)
{
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    return 1;
}
