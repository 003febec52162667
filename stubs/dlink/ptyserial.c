/*
 * Stand-in for a serial port's modem lines on a pseudo-terminal, for this project's tests.
 * Mono's SerialPort.Open sets DTR and RTS (TIOCMBIS/TIOCMBIC after TIOCMGET); a Linux pty, such as
 * the one `socat pty,link=/tmp/ttyDLINK0,raw,echo=0 tcp:127.0.0.1:PORT` makes, has no modem lines
 * and refuses those requests with ENOTTY, so Open throws "Inappropriate ioctl for device". Loaded
 * before libc, this ioctl lets those four requests succeed on a descriptor that refuses them, with
 * DTR, RTS, CTS, DSR and CD reported on; every other request goes to libc unchanged.
 *
 * Build:  gcc -shared -fPIC -O2 -o libptyserial.so stubs/dlink/ptyserial.c -ldl
 * Use:    LD_PRELOAD=$PWD/libptyserial.so mono program.exe   (or before `dotnet test`)
 */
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
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return result;
}
