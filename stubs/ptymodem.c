/* Stand-in for the modem-control lines of a serial cable, loaded with LD_PRELOAD. A pseudo-terminal
 * (the socat cable of stubs/start) refuses the modem-control ioctls with ENOTTY, and Mono's
 * SerialPort sets RTS through them when it opens a port. Where the real call fails so on a
 * terminal, this answers those requests from one set of lines kept here; all else is unchanged.
 * A serial port drops what is left unread when it is closed; so does a terminal closed here, since
 * socat keeps the pty open and would hold it for the next transfer. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int lines;

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	va_start(ap, request);
	int *arg = va_arg(ap, int *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	int result = real_ioctl(fd, request, arg);
	if (result == -1 && errno == ENOTTY && isatty(fd)) {
		switch (request) {
		case TIOCMGET: *arg = lines; return 0;
		case TIOCMSET: lines = *arg; return 0;
		case TIOCMBIS: lines |= *arg; return 0;
		case TIOCMBIC: lines &= ~*arg; return 0;
		}
	}
	return result;
}

int close(int fd)
{
	static int (*real_close)(int);
	if (!real_close)
		real_close = (int (*)(int))dlsym(RTLD_NEXT, "close");
	if (isatty(fd))
		tcflush(fd, TCIFLUSH);
	return real_close(fd);
}
