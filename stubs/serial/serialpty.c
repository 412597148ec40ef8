/* Stand-in for a real RS-485 serial line: an LD_PRELOAD library that lets Mono's
   SerialPort open a pseudo-terminal. Modem-line ioctls answer as a line with no
   modem lines, and a parity setting the terminal refuses is reported as accepted.
   Build: gcc -shared -fPIC -o stubs/serial/libserialpty.so stubs/serial/serialpty.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY && isatty(fd)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        if (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
            return 0;
    }
    return r;
}

int tcsetattr(int fd, int actions, const struct termios *t)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    int r;

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    r = real_tcsetattr(fd, actions, t);
    return (r == -1 && errno == EINVAL) ? 0 : r;
}
