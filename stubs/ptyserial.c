/* Stand-in for a serial port's driver on a pty, preloaded into Mono with LD_PRELOAD.
   Mono's SerialPort.Open sets RTS with TIOCMGET/TIOCMSET, which a pty refuses (ENOTTY), and
   glibc's tcsetattr reports EINVAL when a pty drops the parity bit that Mono asks for, though
   the rest is set. Here a pty answers both as a serial port with no modem lines would. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int (*real_ioctl)(int, unsigned long, ...);
static int (*real_tcsetattr)(int, int, const struct termios *);

__attribute__((constructor)) static void find_real(void)
{
    real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
}

/* a pty is a terminal without modem lines */
static int is_pty(int fd)
{
    int lines;
    return isatty(fd) && real_ioctl(fd, TIOCMGET, &lines) < 0 && errno == ENOTTY;
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if ((request == TIOCMGET || request == TIOCMSET) && is_pty(fd))
    {
        if (request == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return real_ioctl(fd, request, arg);
}

int tcsetattr(int fd, int actions, const struct termios *termios_p)
{
    int r = real_tcsetattr(fd, actions, termios_p);
    return r < 0 && errno == EINVAL && is_pty(fd) ? 0 : r;
}
