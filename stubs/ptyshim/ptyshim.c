/*
 * Stand-in for the modem lines of a real serial port, so that Mono's System.IO.Ports.SerialPort
 * can open a pseudo-terminal (the SPROG stand-in's port). Mono sets DTR and RTS on open through
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pty refuses with ENOTTY. Loaded with LD_PRELOAD,
 * this lets those four ioctls succeed on a terminal that refuses them (no line reported set);
 * every other call goes through unchanged.
 * Build: gcc -shared -fPIC -o libptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	int ret;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

	ret = real_ioctl(fd, request, arg);
	if (ret == -1 && (errno == ENOTTY || errno == EINVAL) && isatty(fd)
		&& (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return ret;
}
