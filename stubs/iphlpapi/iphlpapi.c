/*
 * Stand-in for the Windows IP Helper call that CyneNia.Hardware makes through DllImport("iphlpapi.dll"),
 * built to libiphlpapi.so beside the assemblies, where Mono finds it.
 * SendARP answers the hardware address of an IPv4 address from the machine's neighbour table
 * (/proc/net/arp), or of the machine's own interface that holds that address; it sends no ARP request.
 */
#include <arpa/inet.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <netinet/in.h>
#include <stdio.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/socket.h>
#include <unistd.h>

#define NO_ERROR 0
#define ERROR_BAD_NET_NAME 67
#define ERROR_INVALID_PARAMETER 87

static int mac_vizinho(const char *ip, unsigned char *mac)
{
    char linha[256], endereco[64], hw[64];
    unsigned int m[6];
    FILE *f = fopen("/proc/net/arp", "r");
    int achou = 0;
    if (!f) return 0;
    while (!achou && fgets(linha, sizeof linha, f))
        if (sscanf(linha, "%63s %*s %*s %63s", endereco, hw) == 2 && strcmp(endereco, ip) == 0 &&
            sscanf(hw, "%x:%x:%x:%x:%x:%x", &m[0], &m[1], &m[2], &m[3], &m[4], &m[5]) == 6) {
            for (int i = 0; i < 6; i++) mac[i] = (unsigned char)m[i];
            achou = 1;
        }
    fclose(f);
    return achou;
}

static int mac_local(struct in_addr destino, unsigned char *mac)
{
    struct ifaddrs *lista, *i;
    int achou = 0;
    if (getifaddrs(&lista) != 0) return 0;
    for (i = lista; i && !achou; i = i->ifa_next) {
        if (!i->ifa_addr || i->ifa_addr->sa_family != AF_INET) continue;
        if (((struct sockaddr_in *)i->ifa_addr)->sin_addr.s_addr != destino.s_addr) continue;
        struct ifreq req;
        int s = socket(AF_INET, SOCK_DGRAM, 0);
        memset(&req, 0, sizeof req);
        strncpy(req.ifr_name, i->ifa_name, IFNAMSIZ - 1);
        if (s >= 0 && ioctl(s, SIOCGIFHWADDR, &req) == 0) {
            memcpy(mac, req.ifr_hwaddr.sa_data, 6);
            achou = 1;
        }
        if (s >= 0) close(s);
    }
    freeifaddrs(lista);
    return achou;
}

int SendARP(int DestIP, int SrcIP, unsigned char *pMacAddr, int *PhyAddrLen)
{
    struct in_addr destino;
    unsigned char mac[6];
    (void)SrcIP;
    if (!pMacAddr || !PhyAddrLen || *PhyAddrLen < 6) return ERROR_INVALID_PARAMETER;
    destino.s_addr = (in_addr_t)DestIP;
    if (!mac_vizinho(inet_ntoa(destino), mac) && !mac_local(destino, mac)) return ERROR_BAD_NET_NAME;
    memcpy(pMacAddr, mac, 6);
    *PhyAddrLen = 6;
    return NO_ERROR;
}
