/* Stand-in for the brightness device and its driver, a host these machines lack; not used on Windows.
 * It answers the kernel32 calls of Advantech.Win32.Driver.Brightness (sent here by
 * Advantech.Win32.Driver.dll.config) with the wrapper's control codes. Each device is a text file
 * named after it in the folder that BRIGHTNESS_DEVICE_DIR names, holding "min max current" and, for a
 * device with auto-brightness, the auto flag (config index 1). Every call reads or writes the file. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define INVALID_HANDLE_VALUE ((void *)-1)

typedef struct { char path[4096]; } device;

/* Reads min, max, current and the flag; returns how many of them the file holds. */
static int load(device *d, unsigned v[4])
{
    int n = 0;
    FILE *f = fopen(d->path, "r");
    if (f) {
        n = fscanf(f, "%u %u %u %u", &v[0], &v[1], &v[2], &v[3]);
        fclose(f);
    }
    return n;
}

static int save(device *d, unsigned v[4], int n)
{
    FILE *f = fopen(d->path, "w");
    if (!f)
        return 0;
    fprintf(f, n > 3 ? "%u %u %u %u\n" : "%u %u %u\n", v[0], v[1], v[2], v[3]);
    return fclose(f) == 0;
}

void *CreateFile(const char *name, unsigned access, unsigned share, void *security,
                 unsigned disposition, unsigned flags, void *template_file)
{
    const char *dir = getenv("BRIGHTNESS_DEVICE_DIR");
    const char *base = strrchr(name, '\\');
    device *d;
    FILE *f;
    if (!dir)
        return INVALID_HANDLE_VALUE;
    d = malloc(sizeof *d);
    snprintf(d->path, sizeof d->path, "%s/%s", dir, base ? base + 1 : name);
    if (!(f = fopen(d->path, "r"))) {
        free(d);
        return INVALID_HANDLE_VALUE;
    }
    fclose(f);
    return d;
}

int DeviceIoControl(device *d, unsigned code, unsigned *in, unsigned in_size, unsigned *out,
                    unsigned out_size, unsigned *returned, void *overlapped)
{
    unsigned v[4];
    int n = load(d, v);
    *returned = 0;
    if (n < 3)
        return 0;
    switch (code) {
    case 0x222000: /* get min, max, current */
        if (out_size < 12)
            return 0;
        memcpy(out, v, 12);
        *returned = 12;
        return 1;
    case 0x222004: /* set current */
        if (in_size < 4 || in[0] < v[0] || in[0] > v[1])
            return 0;
        v[2] = in[0];
        return save(d, v, n);
    case 0x222008: /* get config: index 1 is the auto flag */
        if (in_size < 4 || out_size < 4 || n < 4 || in[0] != 1)
            return 0;
        out[0] = v[3];
        *returned = 4;
        return 1;
    case 0x22200C: /* set config */
        if (in_size < 8 || n < 4 || in[0] != 1)
            return 0;
        v[3] = in[1];
        return save(d, v, n);
    }
    return 0;
}

int CloseHandle(device *d)
{
    free(d);
    return 1;
}
