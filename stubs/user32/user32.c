/* Stand-in for the Windows user32.dll functions the code calls through DllImport (window styles and
   position, beeps, window messages and lookups). There is no Windows window manager under Mono and
   Xvfb, so each call leaves the window as it is and answers as Windows does for "nothing to do". */
int MessageBeep(unsigned int type) { return 1; }
int GetWindowLong(int hWnd, int nIndex) { return 0; }
int SetWindowLong(int hWnd, int nIndex, int dwNewLong) { return 0; }
int SetWindowPos(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, unsigned int uFlags) { return 1; }
int SendMessage(int hWnd, int wMsg, int wParam, int lParam) { return 0; }
int LockWindowUpdate(int hWnd) { return 1; }
void *FindWindow(const char *lpClassName, const char *lpWindowName) { return 0; }
