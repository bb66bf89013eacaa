/*
 * Stand-in for SxUsb.dll, the Starlight Xpress USB camera driver (a device, not rebuilt here).
 * Built as libSxUsb.so, it exports the functions that SxSdkDll's SxSDKAccess imports, under the
 * same names and signatures, and simulates one camera: its parameters, model and firmware, an
 * exposure whose pixels are computed from the requested size, binning and time, the shutter, the
 * cooler (set point and a temperature that moves towards it), the timer and a serial port that
 * echoes what is written to it.
 */
#include <stdint.h>
#include <string.h>
#include <time.h>

#define WIDTH 1392
#define HEIGHT 1040

struct sx_params {
    uint16_t hfront_porch, hback_porch, width, vfront_porch, vback_porch, height;
    float pix_width, pix_height;
    uint16_t color_matrix;
    uint8_t bits_per_pixel, num_serial_ports, extra_caps, vclk_delay;
};

static struct camera {
    int open;
    uint16_t xoff, yoff, width, height, xbin, ybin;
    uint32_t msec;
    uint16_t shutter;
    uint8_t star2k;
    uint8_t cooler_on;
    uint16_t set_temp;
    double temp;
    double cooler_clock;
    double timer_end;
    uint8_t serial[256];
    uint16_t serial_count;
} cam;

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

int sxOpen(void **handles)
{
    memset(&cam, 0, sizeof cam);
    cam.open = 1;
    cam.temp = 2930; /* 20 C in tenths of a kelvin */
    cam.cooler_clock = now();
    cam.xbin = cam.ybin = 1;
    handles[0] = &cam;
    return 1;
}

int sxClose(void *h) { cam.open = 0; return 0; }
uint32_t sxGetFirmwareVersion(void *h) { return (1u << 16) | 18u; }
int16_t sxGetBuildNumber(void *h) { return 42; }
uint16_t sxGetCameraModel(void *h) { return 9; }
int sxReset(void *h) { cam.shutter = 0; cam.star2k = 0; cam.serial_count = 0; return 1; }
int sxClearPixels(void *h, uint16_t flags, uint16_t camIndex) { return 1; }

uint32_t sxGetCameraParams(void *h, uint16_t camIndex, struct sx_params *p)
{
    memset(p, 0, sizeof *p);
    p->hfront_porch = 23; p->hback_porch = 40; p->width = WIDTH;
    p->vfront_porch = 5; p->vback_porch = 25; p->height = HEIGHT;
    p->pix_width = 6.45f; p->pix_height = 6.45f;
    p->bits_per_pixel = 16; p->num_serial_ports = 1;
    p->extra_caps = 0x01 | 0x08 | 0x10 | 0x20; /* STAR2000, guider, cooler, shutter */
    return 1;
}

static int frame(uint16_t xoff, uint16_t yoff, uint16_t width, uint16_t height, uint16_t xbin, uint16_t ybin, uint32_t msec)
{
    cam.xoff = xoff; cam.yoff = yoff; cam.width = width; cam.height = height;
    cam.xbin = xbin ? xbin : 1; cam.ybin = ybin ? ybin : 1; cam.msec = msec;
    return 1;
}

int sxLatchPixels(void *h, uint16_t flags, uint16_t camIndex, uint16_t xoff, uint16_t yoff, uint16_t width, uint16_t height, uint16_t xbin, uint16_t ybin)
{
    return frame(xoff, yoff, width, height, xbin, ybin, 0);
}

int sxExposePixels(void *h, uint16_t flags, uint16_t camIndex, uint16_t xoff, uint16_t yoff, uint16_t width, uint16_t height, uint16_t xbin, uint16_t ybin, uint32_t msec)
{
    return frame(xoff, yoff, width, height, xbin, ybin, msec);
}

int sxExposePixelsGated(void *h, uint16_t flags, uint16_t camIndex, uint16_t xoff, uint16_t yoff, uint16_t width, uint16_t height, uint16_t xbin, uint16_t ybin, uint32_t msec)
{
    return frame(xoff, yoff, width, height, xbin, ybin, msec);
}

/* Bias, plus sky and dark current growing with the time and the binned pixel's area, plus one star
   at the centre of the sensor; the pixels past the binned frame read as zero. */
int sxReadPixels(void *h, uint16_t *pixels, uint32_t count)
{
    uint32_t cols = cam.width / cam.xbin, rows = cam.height / cam.ybin, i;
    double level = 1000.0 + 0.02 * cam.msec * cam.xbin * cam.ybin;
    for (i = 0; i < count; i++) {
        double v = 0;
        if (cols && i < cols * rows) {
            double x = cam.xoff + (i % cols + 0.5) * cam.xbin - WIDTH / 2.0;
            double y = cam.yoff + (i / cols + 0.5) * cam.ybin - HEIGHT / 2.0;
            double r2 = x * x + y * y;
            v = level;
            if (r2 < 100)
                v += 2.0 * cam.msec * cam.xbin * cam.ybin / (1.0 + r2);
            if (v > 65535) v = 65535;
        }
        pixels[i] = (uint16_t)v;
    }
    return (int)count;
}

int sxSetShutter(void *h, uint16_t state) { cam.shutter = state; return 1; }

uint32_t sxSetTimer(void *h, uint32_t msec) { cam.timer_end = now() + msec / 1000.0; return 1; }

uint32_t sxGetTimer(void *h)
{
    double left = cam.timer_end - now();
    return left > 0 ? (uint32_t)(left * 1000) : 0;
}

uint32_t sxSetStar2000(void *h, uint8_t star2k) { cam.star2k = star2k; return 1; }

uint32_t sxSetSerialPort(void *h, uint16_t portIndex, uint16_t property, uint32_t value) { return 1; }
uint16_t sxGetSerialPort(void *h, uint16_t portIndex, uint16_t property) { return cam.serial_count; }

uint32_t sxWriteSerialPort(void *h, uint16_t portIndex, uint16_t flush, uint16_t count, uint8_t *data)
{
    if (flush) cam.serial_count = 0;
    if (count > sizeof cam.serial - cam.serial_count) count = sizeof cam.serial - cam.serial_count;
    memcpy(cam.serial + cam.serial_count, data, count);
    cam.serial_count += count;
    return count;
}

uint32_t sxReadSerialPort(void *h, uint16_t portIndex, uint16_t count, uint8_t *data)
{
    if (count > cam.serial_count) count = cam.serial_count;
    memcpy(data, cam.serial, count);
    memmove(cam.serial, cam.serial + count, cam.serial_count - count);
    cam.serial_count -= count;
    return count;
}

uint16_t sxReadEEPROM(void *h, uint16_t address, uint16_t count, uint8_t *data) { memset(data, 0xff, count); return count; }

/* The temperature moves towards the set point (on) or back to 20 C (off) at 1 C a second. */
uint16_t sxSetCooler(void *h, uint8_t status, uint16_t setTemp, uint8_t *retStatus, uint16_t *retTemp)
{
    double t = now(), target, step;
    step = (t - cam.cooler_clock) * 10;
    cam.cooler_clock = t;
    target = cam.cooler_on ? cam.set_temp : 2930;
    if (cam.temp > target) cam.temp = cam.temp - step < target ? target : cam.temp - step;
    else cam.temp = cam.temp + step > target ? target : cam.temp + step;
    cam.cooler_on = status;
    cam.set_temp = setTemp;
    *retStatus = cam.cooler_on;
    *retTemp = (uint16_t)cam.temp;
    return 1;
}
