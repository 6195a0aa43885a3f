/* Stand-in helper, not part of the program: a preload library (LD_PRELOAD) that lets Mono's
 * SerialPort open the meter stand-in's pseudo-terminal. A pseudo-terminal has no modem lines,
 * so ioctl() fails there with ENOTTY for TIOCMBIS, TIOCMBIC, TIOCMGET and TIOCMSET; this
 * ioctl() turns that failure into success (TIOCMGET reads no line set). */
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
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMGET || request == TIOCMSET))
    {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        return 0;
    }
    return rc;
}
