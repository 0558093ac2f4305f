/* Stand-in for Windows' gdi32.dll (the exports src/FenmeDex/WinApi.cs declares),
 * built on Linux as gdi32.dll.so beside the exe. There is no Windows device context
 * here: every call answers the way GDI answers for a DC or bitmap that does not exist. */
typedef int BOOL;
typedef void *HDC, *HGDIOBJ;

HDC CreateCompatibleDC(HDC hdc) { return 0; }
HGDIOBJ CreateCompatibleBitmap(HDC hdc, int cx, int cy) { return 0; }
HGDIOBJ SelectObject(HDC hdc, HGDIOBJ h) { return 0; }
BOOL BitBlt(HDC hdc, int x, int y, int cx, int cy, HDC src, int x1, int y1, unsigned int rop) { return 0; }
BOOL DeleteDC(HDC hdc) { return 0; }
BOOL DeleteObject(HGDIOBJ h) { return 0; }
