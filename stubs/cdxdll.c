/*
 * Stand-in for the display maker's native download library CDXDLL.dll, which can't be had here.
 * Built into libCDXDLL.so beside ValvaTro.exe, where Mono resolves DllImport("CDXDLL.dll").
 * Only the three functions SetParamterFrm calls. Each opens the named port as the program's
 * SerialPort does under Mono (the name is a path, so COM1 is the file COM1 in the working
 * folder), sets the given speed, sends addr and cmd (DownProgramM3 then its program/data flag),
 * then the whole file. It returns true only when the file and the port opened and every byte
 * was written.
 */
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <termios.h>
#include <unistd.h>

static speed_t speed_of(int baud)
{
    switch (baud) {
    case 9600: return B9600;
    case 19200: return B19200;
    case 38400: return B38400;
    case 57600: return B57600;
    case 115200: return B115200;
    }
    return B0;
}

static int write_all(int fd, const unsigned char *buf, size_t len)
{
    while (len > 0) {
        ssize_t n = write(fd, buf, len);
        if (n <= 0)
            return 0;
        buf += n;
        len -= (size_t)n;
    }
    return 1;
}

static int download(const char *sfile, const char *com, int baud, const unsigned char *head, size_t headlen)
{
    FILE *f = fopen(sfile, "rb");
    unsigned char *data;
    long size;
    int fd, ok = 0;
    struct termios tio;

    if (!f)
        return 0;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    rewind(f);
    data = malloc(size > 0 ? (size_t)size : 1);
    if (size < 0 || !data || fread(data, 1, (size_t)size, f) != (size_t)size) {
        free(data);
        fclose(f);
        return 0;
    }
    fclose(f);
    fd = open(com, O_RDWR | O_NOCTTY);
    if (fd >= 0 && speed_of(baud) != B0 && tcgetattr(fd, &tio) == 0) {
        cfmakeraw(&tio);
        cfsetispeed(&tio, speed_of(baud));
        cfsetospeed(&tio, speed_of(baud));
        ok = tcsetattr(fd, TCSANOW, &tio) == 0 && write_all(fd, head, headlen)
             && write_all(fd, data, (size_t)size) && tcdrain(fd) == 0;
    }
    if (fd >= 0)
        close(fd);
    free(data);
    return ok;
}

int DownProgram(const char *sfile, const char *iCom, int iBaud, unsigned char addr, unsigned char cmd)
{
    unsigned char head[2] = { addr, cmd };
    return download(sfile, iCom, iBaud, head, 2);
}

int DownData(const char *sfile, const char *iCom, int iBaud)
{
    return download(sfile, iCom, iBaud, NULL, 0);
}

int DownProgramM3(const char *sfile, const char *iCom, int iBaud, unsigned char addr, unsigned char cmd, int IsProgram)
{
    unsigned char head[3] = { addr, cmd, (unsigned char)(IsProgram != 0) };
    return download(sfile, iCom, iBaud, head, 3);
}
