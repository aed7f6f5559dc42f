/* Stand-in for winInet.dll's InternetGetConnectedState: connected when this machine has a
   network interface up other than loopback. */
#include <stddef.h>
#include <ifaddrs.h>
#include <net/if.h>

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *item;
    int connected = 0;
    (void)reserved;
    if (getifaddrs(&list) != 0)
        return 0;
    for (item = list; item != NULL; item = item->ifa_next)
    {
        if ((item->ifa_flags & IFF_UP) && !(item->ifa_flags & IFF_LOOPBACK))
            connected = 1;
    }
    freeifaddrs(list);
    if (flags != NULL)
        *flags = connected ? 0x02 : 0; /* INTERNET_CONNECTION_LAN */
    return connected;
}
