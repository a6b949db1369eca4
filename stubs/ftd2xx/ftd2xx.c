/*
 * Stand-in for the USB DMX interface and its FTDI D2XX driver library (libftd2xx.so). No device
 * is driven: FT_Open opens, for appending, the capture file named by the environment variable
 * FTD2XX_CAPTURE and uses its file descriptor as the handle; with the variable unset no
 * interface is plugged in. Each break is written as a line "B" ("BL" for a long one), each
 * write as a line "W " followed by its bytes in two-digit hex. Only the seven functions that
 * FirmwareTool calls are exported.
 */
#include <fcntl.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

typedef unsigned int FT_STATUS;
typedef void *FT_HANDLE;

enum { FT_OK = 0, FT_INVALID_HANDLE, FT_DEVICE_NOT_FOUND, FT_DEVICE_NOT_OPENED, FT_IO_ERROR };

#define MAX_FD 1024
static char is_open[MAX_FD];
static struct timespec break_on[MAX_FD];

static int fd_of(FT_HANDLE h) {
    long fd = (long)h;
    return (fd > 0 && fd < MAX_FD && is_open[fd]) ? (int)fd : -1;
}

static FT_STATUS write_line(int fd, const char *line, size_t len) {
    return write(fd, line, len) == (ssize_t)len ? FT_OK : FT_IO_ERROR;
}

FT_STATUS FT_Open(int device, FT_HANDLE *handle) {
    const char *path = getenv("FTD2XX_CAPTURE");
    int fd;
    *handle = NULL;
    if (device != 0 || path == NULL || *path == '\0') return FT_DEVICE_NOT_FOUND;
    fd = open(path, O_WRONLY | O_APPEND | O_CREAT, 0644);
    if (fd < 0) return FT_DEVICE_NOT_OPENED;
    if (fd >= MAX_FD) { close(fd); return FT_DEVICE_NOT_OPENED; }
    is_open[fd] = 1;
    *handle = (FT_HANDLE)(long)fd;
    return FT_OK;
}

FT_STATUS FT_Close(FT_HANDLE h) {
    int fd = fd_of(h);
    if (fd < 0) return FT_INVALID_HANDLE;
    is_open[fd] = 0;
    close(fd);
    return FT_OK;
}

FT_STATUS FT_SetBaudRate(FT_HANDLE h, unsigned int baud) {
    (void)baud;
    return fd_of(h) < 0 ? FT_INVALID_HANDLE : FT_OK;
}

FT_STATUS FT_SetDataCharacteristics(FT_HANDLE h, unsigned char bits, unsigned char stop, unsigned char parity) {
    (void)bits; (void)stop; (void)parity;
    return fd_of(h) < 0 ? FT_INVALID_HANDLE : FT_OK;
}

FT_STATUS FT_SetBreakOn(FT_HANDLE h) {
    int fd = fd_of(h);
    if (fd < 0) return FT_INVALID_HANDLE;
    clock_gettime(CLOCK_MONOTONIC, &break_on[fd]);
    return FT_OK;
}

/* The caller holds the break 10 ms for a long break and 1 ms for a short one. */
FT_STATUS FT_SetBreakOff(FT_HANDLE h) {
    struct timespec now;
    long ms;
    int fd = fd_of(h);
    if (fd < 0) return FT_INVALID_HANDLE;
    clock_gettime(CLOCK_MONOTONIC, &now);
    ms = (now.tv_sec - break_on[fd].tv_sec) * 1000 + (now.tv_nsec - break_on[fd].tv_nsec) / 1000000;
    return ms >= 8 ? write_line(fd, "BL\n", 3) : write_line(fd, "B\n", 2);
}

FT_STATUS FT_Write(FT_HANDLE h, void *buffer, unsigned int size, unsigned int *written) {
    static const char hex[] = "0123456789abcdef";
    const unsigned char *data = buffer;
    FT_STATUS status;
    char *line;
    unsigned int i;
    int fd = fd_of(h);
    *written = 0;
    if (fd < 0) return FT_INVALID_HANDLE;
    line = malloc(3 + 2 * (size_t)size);
    if (line == NULL) return FT_IO_ERROR;
    line[0] = 'W';
    line[1] = ' ';
    for (i = 0; i < size; i++) {
        line[2 + 2 * i] = hex[data[i] >> 4];
        line[3 + 2 * i] = hex[data[i] & 15];
    }
    line[2 + 2 * (size_t)size] = '\n';
    status = write_line(fd, line, 3 + 2 * (size_t)size);
    free(line);
    if (status == FT_OK) *written = size;
    return status;
}
