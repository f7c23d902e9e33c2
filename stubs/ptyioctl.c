/* Part of the Geiger counter's stand-in: an LD_PRELOAD library that lets Mono's SerialPort open
 * the pseudo-terminal that stubs/geiger_device.py serves. Mono sets DTR and RTS through the modem
 * control ioctls, which a pty refuses with ENOTTY; those calls are answered with success here
 * (TIOCMGET with no lines set), and every other call goes to the real ioctl.
 * Build: gcc -shared -fPIC -o ptyioctl.so ptyioctl.c -ldl */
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
	int r;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	r = real_ioctl(fd, request, arg);
	if (r < 0 && errno == ENOTTY &&
	    (request == TIOCMGET || request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET)) {
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return r;
}
