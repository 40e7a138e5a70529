/* ptyshim.c - stand-in for a serial line's modem-control lines (see the README's "Stand-ins" section).
 *
 * LD_PRELOAD library for the program's process. Mono's SerialPort.Open sets DTR/RTS through the
 * modem-control ioctls, and a pseudo-terminal refuses them with ENOTTY ("Inappropriate ioctl for
 * device"). Where such a request fails with ENOTTY, this answers as a line with no signals set:
 * TIOCMGET reports 0 bits, TIOCMSET/TIOCMBIS/TIOCMBIC succeed and change nothing. Every other ioctl,
 * and every one that does not fail, passes through unchanged.
 * Build: gcc -shared -fPIC -O2 -o stubs/bin/ptyshim.so stubs/ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int rc, saved;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc != -1 || errno != ENOTTY)
        return rc;
    saved = errno;
    switch (request) {
    case TIOCMGET:
        if (arg)
            *(int *)arg = 0;
        return 0;
    case TIOCMSET:
    case TIOCMBIS:
    case TIOCMBIC:
        return 0;
    default:
        errno = saved;
        return rc;
    }
}
