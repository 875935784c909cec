/*
 * Stand-in support for tests and tries without serial hardware: an LD_PRELOAD library that lets
 * Mono's SerialPort use a pseudo-terminal (the radio stand-in, radio.py). A pty answers ENOTTY to
 * the modem-line ioctls, which Mono 6.8 treats as an error; for those four requests this answers
 * success instead (TIOCMGET reports no lines). Every other call goes to the real ioctl.
 *
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *argp;
    int result;

    va_start(args, request);
    argp = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, argp);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)argp = 0;
        return 0;
    }
    return result;
}
