/*
 * Stand-in for a real serial port's modem lines, for the display and ECR stand-ins (a pty).
 * Loaded with LD_PRELOAD under Mono: Mono's SerialPort.Open sets the modem lines, and a pty
 * answers those ioctls with ENOTTY (or EINVAL). This library lets those four calls succeed on
 * a pty, so the program can open the pty that stands for the display as its COM port.
 * Every other ioctl, and these four on a real device, go to the C library unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return rc;
}
