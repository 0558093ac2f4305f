/* Stand-in for Windows' gdi32.dll (the exports src/FenmeDex/WinApi.cs declares),
 * built on Linux as gdi32.dll.so beside the exe. It captures the desktop as GDI does:
 * CreateCompatibleDC gives a memory DC that holds a 1x1 bitmap of its own, CreateCompatibleBitmap
 * a black bitmap of the asked size, SelectObject puts a bitmap into a memory DC and returns the one
 * it held, and BitBlt(SRCCOPY) from the screen DC of user32_standin.c copies that rectangle of the
 * X screen into the selected bitmap. DeleteDC and DeleteObject free what they are given; the screen
 * DC is left alone. A bitmap is a libgdiplus bitmap (Format32bppRgb, the fourth byte 0xFF), the HBITMAP
 * that Mono's Image.FromHbitmap takes; libgdiplus is opened with dlopen. A DC of a window (NULL here)
 * gives no bitmap, as for a window that does not exist. */
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include "standin_dc.h"

typedef int BOOL;
typedef void *HDC, *HGDIOBJ;

#define PixelFormat32bppRGB 0x22009
#define ImageLockModeWrite 2
#define SRCCOPY 0x00CC0020

/* libgdiplus fills more than the six public BitmapData fields: room for the rest */
typedef struct {
    uint32_t width, height;
    int32_t stride, format;
    unsigned char *scan0;
    uintptr_t reserved;
    unsigned char more[256];
} BitmapData;

typedef struct {
    int32_t x, y, width, height;
} GpRect;

static int (*create_bitmap)(int, int, int, int, void *, void **);
static int (*lock_bits)(void *, const GpRect *, unsigned int, int, BitmapData *);
static int (*unlock_bits)(void *, BitmapData *);
static int (*dispose_image)(void *);
static int (*image_width)(void *, uint32_t *);
static int (*image_height)(void *, uint32_t *);

static int open_gdiplus(void)
{
    static void *gdiplus;
    if (!gdiplus && (gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY))) {
        create_bitmap = dlsym(gdiplus, "GdipCreateBitmapFromScan0");
        lock_bits = dlsym(gdiplus, "GdipBitmapLockBits");
        unlock_bits = dlsym(gdiplus, "GdipBitmapUnlockBits");
        dispose_image = dlsym(gdiplus, "GdipDisposeImage");
        image_width = dlsym(gdiplus, "GdipGetImageWidth");
        image_height = dlsym(gdiplus, "GdipGetImageHeight");
    }
    return create_bitmap && lock_bits && unlock_bits && dispose_image && image_width && image_height;
}

/* A cx x cy bitmap, opaque black */
static void *new_bitmap(int cx, int cy)
{
    void *bitmap = NULL;
    BitmapData data;
    GpRect all = { 0, 0, cx, cy };
    if (cx <= 0 || cy <= 0 || !open_gdiplus() || create_bitmap(cx, cy, 0, PixelFormat32bppRGB, NULL, &bitmap) != 0)
        return NULL;
    if (lock_bits(bitmap, &all, ImageLockModeWrite, PixelFormat32bppRGB, &data) == 0) {
        for (int row = 0; row < cy; row++)
            for (int col = 0; col < cx; col++)
                *(uint32_t *)(data.scan0 + row * data.stride + col * 4) = 0xFF000000u;
        unlock_bits(bitmap, &data);
    }
    return bitmap;
}

HDC CreateCompatibleDC(HDC hdc)
{
    STANDIN_DC *dc = calloc(1, sizeof *dc);
    if (dc && !(dc->own = dc->bitmap = new_bitmap(1, 1))) {
        free(dc);
        return NULL;
    }
    if (dc)
        dc->kind = DC_MEMORY;
    return dc;
}

HGDIOBJ CreateCompatibleBitmap(HDC hdc, int cx, int cy)
{
    return hdc ? new_bitmap(cx, cy) : NULL;
}

HGDIOBJ SelectObject(HDC hdc, HGDIOBJ h)
{
    STANDIN_DC *dc = hdc;
    if (!dc || dc->kind != DC_MEMORY || !h)
        return NULL;
    void *old = dc->bitmap;
    dc->bitmap = h;
    return old;
}

BOOL BitBlt(HDC hdc, int x, int y, int cx, int cy, HDC src, int x1, int y1, unsigned int rop)
{
    STANDIN_DC *dst = hdc, *from = src;
    uint32_t width, height;
    if (!dst || dst->kind != DC_MEMORY || !from || from->kind != DC_SCREEN || rop != SRCCOPY
        || image_width(dst->bitmap, &width) != 0 || image_height(dst->bitmap, &height) != 0)
        return 0;
    if (x < 0) {
        x1 -= x;
        cx += x;
        x = 0;
    }
    if (y < 0) {
        y1 -= y;
        cy += y;
        y = 0;
    }
    cx = x + cx > (int)width ? (int)width - x : cx;
    cy = y + cy > (int)height ? (int)height - y : cy;
    if (cx <= 0 || cy <= 0)
        return 1;
    BitmapData data;
    GpRect rect = { x, y, cx, cy };
    if (lock_bits(dst->bitmap, &rect, ImageLockModeWrite, PixelFormat32bppRGB, &data) != 0)
        return 0;
    int copied = from->read(from, x1, y1, cx, cy, data.scan0, data.stride);
    unlock_bits(dst->bitmap, &data);
    return copied;
}

BOOL DeleteDC(HDC hdc)
{
    STANDIN_DC *dc = hdc;
    if (!dc)
        return 0;
    if (dc->kind == DC_MEMORY) {
        dispose_image(dc->own);
        free(dc);
    }
    return 1;
}

BOOL DeleteObject(HGDIOBJ h)
{
    return h && open_gdiplus() && dispose_image(h) == 0;
}
