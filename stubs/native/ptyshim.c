/* Part of the virtual serial cable that stands in for the printer's RS-232 link: loaded with
 * LD_PRELOAD into a program that opens a pseudo-terminal as its serial port.
 * - Mono's SerialPort sets the DTR/RTS modem lines, which a pty refuses with ENOTTY; here those
 *   requests succeed.
 * - A pty drops parity bits, and glibc's tcsetattr then reports EINVAL when nothing else changed
 *   (as on the second open of a port with even parity); the settings are then applied without
 *   the parity the pty cannot hold. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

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
    if (rc < 0 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = 0;
        return 0;
    }
    return rc;
}

int tcsetattr(int fd, int action, const struct termios *t)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios plain;
    int rc;
    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    rc = real_tcsetattr(fd, action, t);
    if (rc < 0 && errno == EINVAL && (t->c_cflag & PARENB)) {
        plain = *t;
        plain.c_cflag &= ~(PARENB | PARODD);
        rc = real_tcsetattr(fd, action, &plain);
    }
    return rc;
}
