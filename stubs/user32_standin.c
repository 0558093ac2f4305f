/* Stand-in for Windows' user32.dll (the exports src/FenmeDex/WinApi.cs declares),
 * built on Linux as user32.dll.so beside the exe, where Mono's DllImport finds it.
 * There are no Windows windows here: window and DC calls answer "no such window",
 * GetAsyncKeyState answers "nothing pressed", HideCaret succeeds, and
 * EnumDisplaySettings reports the X display's size (when one is open) at 60 Hz. */
#include <dlfcn.h>
#include <stdint.h>
#include <string.h>

typedef int BOOL;
typedef void *HWND, *HDC;

HDC GetDC(HWND hwnd) { return NULL; }
BOOL PrintWindow(HWND hwnd, HDC hdc, unsigned int flags) { return 0; }
HWND FindWindowW(const uint16_t *cls, const uint16_t *name) { return NULL; }
BOOL GetWindowRect(HWND hwnd, int32_t *rect) { return 0; }
unsigned int GetWindowThreadProcessId(HWND hwnd, unsigned int *pid) { return 0; }
BOOL HideCaret(HWND hwnd) { return 1; }
short GetAsyncKeyState(int key) { return 0; }

typedef struct {
    uint16_t dmDeviceName[32];
    uint16_t dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
    uint32_t dmFields;
    int32_t dmPositionX, dmPositionY;
    uint32_t dmDisplayOrientation, dmDisplayFixedOutput;
    int16_t dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
    uint16_t dmFormName[32];
    uint16_t dmLogPixels;
    uint32_t dmBitsPerPel, dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency;
} DEVMODEW_HEAD;

#define ENUM_CURRENT_SETTINGS (-1)
#define ENUM_REGISTRY_SETTINGS (-2)
#define DM_PELSWIDTH 0x80000
#define DM_PELSHEIGHT 0x100000
#define DM_DISPLAYFREQUENCY 0x400000

BOOL EnumDisplaySettingsW(const uint16_t *device, int mode, DEVMODEW_HEAD *dm)
{
    if (mode != ENUM_CURRENT_SETTINGS && mode != ENUM_REGISTRY_SETTINGS && mode != 0)
        return 0;
    dm->dmDisplayFrequency = 60;
    dm->dmFields = DM_DISPLAYFREQUENCY;
    void *x11 = dlopen("libX11.so.6", RTLD_LAZY);
    if (x11) {
        void *(*open)(const char *) = dlsym(x11, "XOpenDisplay");
        int (*screen)(void *) = dlsym(x11, "XDefaultScreen");
        int (*width)(void *, int) = dlsym(x11, "XDisplayWidth");
        int (*height)(void *, int) = dlsym(x11, "XDisplayHeight");
        int (*close)(void *) = dlsym(x11, "XCloseDisplay");
        void *display = open && screen && width && height && close ? open(NULL) : NULL;
        if (display) {
            dm->dmPelsWidth = width(display, screen(display));
            dm->dmPelsHeight = height(display, screen(display));
            dm->dmFields |= DM_PELSWIDTH | DM_PELSHEIGHT;
            close(display);
        }
        dlclose(x11);
    }
    return 1;
}
