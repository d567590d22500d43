/* Stand-in for Windows' user32.dll under Mono on Linux (built as libuser32.so beside the .exe).
   X11 has no system menu and no extended window styles: these calls do nothing and report
   success, so that MainForm.InitSystemMenu and ControlEx.ModifyStyleEx run. */
#include <stdint.h>

static long ex_style;

void *GetSystemMenu(void *hWnd, int bRevert) { return (void *)1; }
void *CreatePopupMenu(void) { return (void *)2; }
int InsertMenu(void *hMenu, int wPosition, int wFlags, int wIDNewItem, const char *lpNewItem) { return 1; }
int GetWindowLong(void *hWnd, int nIndex) { return (int)ex_style; }
int SetWindowLong(void *hWnd, int nIndex, int dwNewLong) { int old = (int)ex_style; ex_style = dwNewLong; return old; }
int SetWindowPos(void *hWnd, void *hWndInsertAfter, int X, int Y, int cx, int cy, unsigned uFlags) { return 1; }
