/* LD_PRELOAD shim: lets the modem-line ioctls (and parity) succeed on a pseudo-terminal, so that Mono's SerialPort can open the panel stand-in's pty. */
/*
 * Mono's SerialPort sets and reads DTR/RTS (TIOCMBIS, TIOCMBIC, TIOCMSET, TIOCMGET); a pseudo-terminal
 * has no modem lines and refuses them (ENOTTY/EINVAL), which makes SerialPort.Open throw. When one
 * of these requests fails on a pty, this shim reports success (TIOCMGET: DSR, CTS and CD up).
 * A pty has no parity either: glibc's tcsetattr fails with EINVAL when PARENB does not stick, so on a
 * pty the attributes are set again without it (the link carries whole bytes anyway).
 * Every other call, and these on real serial ports, go to libc unchanged.
 * Build: cc -shared -fPIC -O2 -o libptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdlib.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

static int is_pty(int fd)
{
    struct stat st;
    if (fstat(fd, &st) || !S_ISCHR(st.st_mode)) return 0;
    unsigned int maj = major(st.st_rdev);
    return maj >= 136 && maj <= 143;   /* Unix98 pty slaves */
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int r = real_ioctl(fd, request, arg);
    if (r < 0 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) && is_pty(fd)) {
        if (request == TIOCMGET && arg) *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        errno = 0;
        return 0;
    }
    return r;
}

int tcsetattr(int fd, int action, const struct termios *t)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    if (!real_tcsetattr) real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    int r = real_tcsetattr(fd, action, t);
    if (r < 0 && errno == EINVAL && (t->c_cflag & PARENB) && is_pty(fd)) {
        struct termios senza = *t;
        senza.c_cflag &= ~(PARENB | PARODD);
        r = real_tcsetattr(fd, action, &senza);
    }
    return r;
}
