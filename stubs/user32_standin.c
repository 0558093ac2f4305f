/* Stand-in for Windows' user32.dll (the exports src/FenmeDex/WinApi.cs declares),
 * built on Linux as user32.dll.so beside the exe, where Mono's DllImport finds it.
 * The desktop is the X display: GetDC(0) gives a DC of the X screen (ReleaseDC takes it back),
 * which BitBlt of gdi32_standin.c copies from (XGetImage of the root window). There are no Windows windows:
 * the other window and DC calls answer "no such window", GetAsyncKeyState answers
 * "nothing pressed", HideCaret succeeds, and EnumDisplaySettings reports the X display's size
 * (when one is open) at 60 Hz. libX11 is opened with dlopen, so no -dev package is needed. */
#include <dlfcn.h>
#include <stdint.h>
#include <string.h>
#include "standin_dc.h"

typedef int BOOL;
typedef void *HWND, *HDC;

/* libX11's XImage, as its header declares it */
typedef struct XImage {
    int width, height, xoffset, format;
    char *data;
    int byte_order, bitmap_unit, bitmap_bit_order, bitmap_pad, depth, bytes_per_line, bits_per_pixel;
    unsigned long red_mask, green_mask, blue_mask;
    void *obdata;
    struct {
        void *create_image;
        int (*destroy_image)(struct XImage *);
        unsigned long (*get_pixel)(struct XImage *, int, int);
        void *put_pixel, *sub_image, *add_pixel;
    } f;
} XImage;

#define ZPixmap 2

static struct {
    STANDIN_DC dc;
    void *display;
    unsigned long root;
    int width, height;
    XImage *(*get_image)(void *, unsigned long, int, int, unsigned int, unsigned int, unsigned long, int);
} screen;

/* Opens the X display ($DISPLAY) once; it stays open for the screen DC. */
static int open_screen(void)
{
    if (screen.display)
        return 1;
    void *x11 = dlopen("libX11.so.6", RTLD_LAZY);
    if (!x11)
        return 0;
    void *(*open)(const char *) = dlsym(x11, "XOpenDisplay");
    int (*number)(void *) = dlsym(x11, "XDefaultScreen");
    unsigned long (*root)(void *, int) = dlsym(x11, "XRootWindow");
    int (*width)(void *, int) = dlsym(x11, "XDisplayWidth");
    int (*height)(void *, int) = dlsym(x11, "XDisplayHeight");
    screen.get_image = dlsym(x11, "XGetImage");
    void *display = open && number && root && width && height && screen.get_image ? open(NULL) : NULL;
    if (!display)
        return 0;
    screen.root = root(display, number(display));
    screen.width = width(display, number(display));
    screen.height = height(display, number(display));
    screen.display = display;
    return 1;
}

static int mask_shift(unsigned long mask)
{
    return mask ? __builtin_ctzl(mask) : 0;
}

static int read_screen(STANDIN_DC *dc, int x, int y, int cx, int cy, unsigned char *bgra, int stride)
{
    for (int row = 0; row < cy; row++)
        for (int col = 0; col < cx; col++)
            memcpy(bgra + row * stride + col * 4, "\0\0\0\xff", 4);
    int left = x > 0 ? x : 0, top = y > 0 ? y : 0;
    int right = x + cx < screen.width ? x + cx : screen.width, bottom = y + cy < screen.height ? y + cy : screen.height;
    if (left >= right || top >= bottom)
        return 1;
    XImage *image = screen.get_image(screen.display, screen.root, left, top, right - left, bottom - top, ~0UL, ZPixmap);
    if (!image)
        return 0;
    int r = mask_shift(image->red_mask), g = mask_shift(image->green_mask), b = mask_shift(image->blue_mask);
    for (int row = 0; row < bottom - top; row++) {
        unsigned char *pixel = bgra + (top - y + row) * stride + (left - x) * 4;
        for (int col = 0; col < right - left; col++, pixel += 4) {
            unsigned long value = image->f.get_pixel(image, col, row);
            pixel[0] = value >> b;
            pixel[1] = value >> g;
            pixel[2] = value >> r;
        }
    }
    image->f.destroy_image(image);
    return 1;
}

HDC GetDC(HWND hwnd)
{
    if (hwnd != NULL || !open_screen())
        return NULL;
    screen.dc.kind = DC_SCREEN;
    screen.dc.read = read_screen;
    return &screen.dc;
}

int ReleaseDC(HWND hwnd, HDC hdc) { return hdc == &screen.dc; }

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
    if (open_screen()) {
        dm->dmPelsWidth = screen.width;
        dm->dmPelsHeight = screen.height;
        dm->dmFields |= DM_PELSWIDTH | DM_PELSHEIGHT;
    }
    return 1;
}
