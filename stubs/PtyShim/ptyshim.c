/* Stands in for the modem-control lines of a real serial port (USB FTDI cable to the A5) when the
 * A5 stand-in is reached over a pseudo-terminal. LD_PRELOAD shim: Mono's SerialPort sets and reads
 * DTR/RTS with the modem-line ioctls, which a pty rejects with ENOTTY ("Inappropriate ioctl for
 * device"), so SerialPort.Open fails. Here exactly those ioctls succeed when the real call fails
 * with ENOTTY (TIOCMGET reports no lines set); every other call passes through unchanged.
 * Build: gcc -shared -fPIC -O2 -o stubs/PtyShim/libptyshim.so stubs/PtyShim/ptyshim.c -ldl
 * Use:   LD_PRELOAD=/work/main/stubs/PtyShim/libptyshim.so mono program.exe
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
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return rc;
}
