/* The device contexts that user32_standin.c (GetDC) and gdi32_standin.c (the memory DC calls)
 * hand each other: GetDC(0) gives the screen DC, which reads a rectangle of the X screen;
 * CreateCompatibleDC gives a memory DC, which holds one bitmap. */
#define DC_SCREEN 0x4e524353
#define DC_MEMORY 0x4d454d44

typedef struct STANDIN_DC {
    unsigned int kind;
    void *bitmap, *own; /* memory DC: the bitmap it holds, and its own 1x1 bitmap */
    /* screen DC: copies the screen's rectangle (x, y, cx, cy) into bgra (B, G, R, 0xFF a pixel, rows stride
     * bytes apart); what lies off the screen is black. Answers 0 when the screen cannot be read. */
    int (*read)(struct STANDIN_DC *dc, int x, int y, int cx, int cy, unsigned char *bgra, int stride);
} STANDIN_DC;
