/* Stand-in for a serial port's modem lines on a pseudo-terminal (socat pty). Mono's SerialPort
 * sets RTS/DTR on open, and a pty has no modem lines, so the ioctl fails with ENOTTY and the port
 * cannot open. Preloaded (LD_PRELOAD=stubs/PtyModemLines/ptymodemlines.so), this answers the
 * modem-line ioctls on a pty as a serial port with DTR, RTS, CTS, DSR and CD up would, and hands
 * every other call to the C library.
 *   gcc -shared -fPIC -o ptymodemlines.so ptymodemlines.c -ldl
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
    void *argument;
    int result;

    va_start(args, request);
    argument = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, argument);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)argument = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return result;
}
