/*
 * Stand-in for a serial port's modem lines, for running the program on a pseudo-terminal pair.
 * Loaded with LD_PRELOAD: Mono's SerialPort.Open sets DTR and RTS, which a pseudo-terminal
 * refuses ("Inappropriate ioctl for device"). Where the terminal has no such lines, the
 * modem-line ioctls (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) answer success; all other calls
 * go to the real ioctl. A real serial port needs none of this.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc < 0 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = 0;
        return 0;
    }
    return rc;
}
