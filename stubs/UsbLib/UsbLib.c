/*
 * Stand-in for the USB device and its maker's native library UsbLib.dll, for machines that
 * have neither. Built (gcc -shared -fPIC) into a shared object named UsbLib.dll beside the
 * service exe, where the service's DllImport finds it.
 *
 * The "device" is whoever listens on a Unix socket: the path named by the environment
 * variable USBLIB_SOCKET, or UsbLib.sock in the working folder. UsbOpen fails when nothing
 * listens there. Bytes the listener sends are what the device sends; bytes written reach it.
 * Each function returns 0 on success and -1 on failure; UsbOpen returns the handle or -1.
 */
#include <errno.h>
#include <poll.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/un.h>
#include <unistd.h>

#define READ_WAIT_MS 100

int UsbOpen(void)
{
    const char *path = getenv("USBLIB_SOCKET");
    struct sockaddr_un addr;
    int fd;

    if (path == NULL || *path == '\0')
        path = "UsbLib.sock";
    fd = socket(AF_UNIX, SOCK_STREAM, 0);
    if (fd < 0)
        return -1;
    memset(&addr, 0, sizeof addr);
    addr.sun_family = AF_UNIX;
    strncpy(addr.sun_path, path, sizeof addr.sun_path - 1);
    if (connect(fd, (struct sockaddr *)&addr, sizeof addr) != 0)
    {
        close(fd);
        return -1;
    }
    return fd;
}

int UsbClose(int usbHandle)
{
    return close(usbHandle) == 0 ? 0 : -1;
}

/* Drops whatever the device has sent and nobody has read yet. */
int UsbClear(int usbHandle)
{
    char buffer[256];

    while (recv(usbHandle, buffer, sizeof buffer, MSG_DONTWAIT) > 0)
        ;
    return 0;
}

/* Waits a short while for bytes, never longer: none gives 0 bytes read; a closed device gives an error. */
int UsbRead(int usbHandle, unsigned char *data, int len, int *readLength)
{
    struct pollfd pfd;
    ssize_t received;
    int ready;

    *readLength = 0;
    pfd.fd = usbHandle;
    pfd.events = POLLIN;
    pfd.revents = 0;
    ready = poll(&pfd, 1, READ_WAIT_MS);
    /* A signal (Mono's garbage collector sends them) cuts the wait short: no bytes came. */
    if (ready < 0 && errno == EINTR)
        return 0;
    if (ready < 0)
        return -1;
    if (ready == 0)
        return 0;
    /* Another read may have taken the bytes poll saw: the read never blocks, and none left is 0 bytes. */
    do
        received = recv(usbHandle, data, len, MSG_DONTWAIT);
    while (received < 0 && errno == EINTR);
    if (received < 0 && (errno == EAGAIN || errno == EWOULDBLOCK))
        return 0;
    if (received <= 0)
        return -1;
    *readLength = (int)received;
    return 0;
}

int UsbWrite(int usbHandle, unsigned char *data, int len, int *writeLength)
{
    ssize_t sent = send(usbHandle, data, len, MSG_NOSIGNAL);

    *writeLength = sent < 0 ? 0 : (int)sent;
    return sent < 0 ? -1 : 0;
}
