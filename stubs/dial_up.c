/* Stand-in for the Windows dial_up.dll: dials the network interface named as the entry, not a
   modem, and finds no window: there is no desktop. */
#include <arpa/inet.h>
#include <net/if.h>
#include <pthread.h>
#include <resolv.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

typedef unsigned char byte;
static char entry[IFNAMSIZ];
static volatile byte command, status, running;
static pthread_t worker;

byte set_parameter(const char *name, const char *user, const char *password, const char *domain)
{
    strncpy(entry, name, IFNAMSIZ - 1);
    return 1;
}

static void *work(void *arg)
{
    for (byte cmd; running; usleep(10000))
        if ((cmd = command))
        {
            if (cmd < 3)
                status = cmd == 1 && if_nametoindex(entry);
            command = 0;
        }
    return arg;
}

byte start_thread(void)
{
    if (running)
        return 0;
    running = 1;
    return running = pthread_create(&worker, NULL, work, NULL) == 0;
}

byte stop_thread(void)
{
    if (!running)
        return 0;
    running = 0;
    return pthread_join(worker, NULL) == 0;
}

byte set_command(byte cmd)
{
    command = cmd;
    return 1;
}

byte get_command(void)
{
    return command;
}

byte get_status(void)
{
    return status;
}

/* request 0: the first name server */
static byte address(unsigned long request, char *text, byte *len)
{
    struct ifreq ifr = {0};
    struct sockaddr_in *found = request ? (struct sockaddr_in *)&ifr.ifr_addr : _res.nsaddr_list;
    int fd = socket(AF_INET, SOCK_DGRAM, 0);
    strcpy(ifr.ifr_name, entry);
    int failed = request ? ioctl(fd, request, &ifr) : res_init();
    close(fd);
    *len = status && !failed ? strlen(strcpy(text, inet_ntoa(found->sin_addr))) : 0;
    return *len != 0;
}

#define ADDRESS(name, request) byte name(char *text, byte *len) { return address(request, text, len); }
ADDRESS(get_ip, SIOCGIFADDR)
ADDRESS(get_mask, SIOCGIFNETMASK)
ADDRESS(get_gateway, SIOCGIFDSTADDR)
ADDRESS(get_dns, 0)

byte find_window(const char *title, byte show_way)
{
    return 0;
}
