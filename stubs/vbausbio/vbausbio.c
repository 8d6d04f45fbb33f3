/* Stand-in for vbausbio.dll, the driver of the USB-IO board (port 0: 8 bits, port 1: 4 bits) that
 * USBIO calls (for TelescopeControlUSBIO and ExposureControlUSBIO). Built to libvbausbio.so.
 * One board, always found; each port holds what was last written (0xFF at start) and reads it back.
 * Each write is appended as "seconds.milliseconds port value(hex)" to the file named by VBAUSBIO_LOG. */
#include <stdio.h>
#include <stdlib.h>
#include <time.h>

static unsigned char ports[2] = { 0xFF, 0xFF };

/* 0: a board is found */
int uio_find(void) { return 0; }
int uio_free(void) { return 0; }
/* number of boards */
int uio_getdevs(void) { return 1; }
/* 0: board number dev is selected */
int uio_seldev(int dev) { return dev == 0 ? 0 : -1; }

/* 0: written */
int uio_out(int port, int data, int mode)
{
	const char *name = getenv("VBAUSBIO_LOG");
	struct timespec t;
	FILE *f;

	if (port < 0 || port > 1) return -1;
	ports[port] = (unsigned char)data;
	if (name && (f = fopen(name, "a"))) {
		clock_gettime(CLOCK_REALTIME, &t);
		fprintf(f, "%ld.%03ld %d %02x\n", (long)t.tv_sec, t.tv_nsec / 1000000, port, ports[port]);
		fclose(f);
	}
	return 0;
}

/* 0: read into *data */
int uio_inp(unsigned char *data, int port, int mode)
{
	if (port < 0 || port > 1) return -1;
	*data = ports[port];
	return 0;
}
