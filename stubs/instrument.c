/* Stand-in for the total station at the far end of the serial cable (stubs/start makes the cable).
 *   instrument TTY receive FILE [nak]  records all that comes into FILE up to and with the
 *                                      end-of-transmission character (0x04), and answers ACK (0x06),
 *                                      or NAK (0x15) when asked, after every block end (ETX, 0x03).
 *   instrument TTY send FILE           sends FILE's lines (the blocks or SSS text, and the
 *                                      end-of-transmission) with a short pause between lines, and
 *                                      prints ACK for every ACK that the program answers. */
#include <fcntl.h>
#include <poll.h>
#include <stdio.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

int main(int argc, char **argv)
{
	int send = argc > 3 && strcmp(argv[2], "send") == 0;
	if (argc < 4 || (!send && strcmp(argv[2], "receive") != 0)) {
		fprintf(stderr, "usage: %s TTY receive FILE [nak] | TTY send FILE\n", argv[0]);
		return 2;
	}
	int fd = open(argv[1], O_RDWR | O_NOCTTY);
	FILE *file = fopen(argv[3], send ? "rb" : "wb");
	if (fd < 0 || !file) {
		perror(fd < 0 ? argv[1] : argv[3]);
		return 1;
	}
	setvbuf(file, NULL, _IONBF, 0);
	struct termios raw;
	tcgetattr(fd, &raw);
	cfmakeraw(&raw);
	tcsetattr(fd, TCSANOW, &raw);
	char c, answer = argc > 4 && strcmp(argv[4], "nak") == 0 ? 0x15 : 0x06;
	if (send) {
		char line[4096];
		struct pollfd answers = { fd, POLLIN, 0 };
		while (fgets(line, sizeof line, file)) {
			write(fd, line, strlen(line));
			usleep(300000);
			while (poll(&answers, 1, 0) > 0 && read(fd, &c, 1) == 1)
				if (c == 0x06)
					puts("ACK");
		}
	} else {
		while (read(fd, &c, 1) == 1) {
			fputc(c, file);
			if (c == 0x04)
				break;
			if (c == 0x03)
				write(fd, &answer, 1);
		}
		/* The rest of the end-of-transmission line is taken too, so it is not left for the next run. */
		while (c != '\n' && read(fd, &c, 1) == 1)
			;
	}
	fclose(file);
	return 0;
}
