/*
 * Stand-in support for the ZUB stand-in, not part of KeyLoader: a library for LD_PRELOAD that lets
 * Mono's SerialPort open a pseudo-terminal. A pty refuses the modem line ioctls TIOCMGET and
 * TIOCMSET with ENOTTY; here they succeed with no lines set, every other call goes to the real ioctl.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *argp;
    int result;

    va_start(args, request);
    argp = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, argp);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET))
    {
        if (request == TIOCMGET)
            *(int *)argp = 0;
        return 0;
    }
    return result;
}
