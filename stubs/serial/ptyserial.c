/* Stand-in for the modem lines of a serial port (RTS/DTR, driven by ExposureControlSerialPort through
 * Mono's SerialPort) on a pseudo-terminal, e.g. one made by socat. Built to libptyserial.so, loaded by
 * LD_PRELOAD: the ioctls TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pty rejects, are answered from
 * lines kept per file descriptor; each change of RTS or DTR is appended as "seconds.milliseconds RTS|DTR 0|1"
 * to the file named by PTYSERIAL_LOG. Every other ioctl goes to the C library's. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/ioctl.h>
#include <time.h>
#include <unistd.h>

static int lines[1024];

static void record(const char *name, int on)
{
	const char *log = getenv("PTYSERIAL_LOG");
	struct timespec t;
	FILE *f;

	if (log && (f = fopen(log, "a"))) {
		clock_gettime(CLOCK_REALTIME, &t);
		fprintf(f, "%ld.%03ld %s %d\n", (long)t.tv_sec, t.tv_nsec / 1000000, name, on);
		fclose(f);
	}
}

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	int r, old, *bits;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real) real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	r = real(fd, request, arg);
	if (r != -1 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= 1024 || !isatty(fd)) return r;
	bits = arg;
	old = lines[fd];
	switch (request) {
	case TIOCMGET: *bits = lines[fd]; return 0;
	case TIOCMSET: lines[fd] = *bits; break;
	case TIOCMBIS: lines[fd] |= *bits; break;
	case TIOCMBIC: lines[fd] &= ~*bits; break;
	default: return r;
	}
	if ((old ^ lines[fd]) & TIOCM_RTS) record("RTS", !!(lines[fd] & TIOCM_RTS));
	if ((old ^ lines[fd]) & TIOCM_DTR) record("DTR", !!(lines[fd] & TIOCM_DTR));
	return 0;
}
