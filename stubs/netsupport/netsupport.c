/*
 * STAND-IN: this file stands in for netsupport.dll, the vendor's licence and network-status
 * library, which can't be had here. Built as libnetsupport.so, which Mono loads for
 * "netsupport.dll". The licence part always answers unlicensed with the trial expired and
 * refuses every key; the network part is real, read from this machine's interfaces.
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <netdb.h>
#include <stdio.h>
#include <string.h>
#include <sys/socket.h>

static int last_up = -1;

static void append(char *buf, size_t size, const char *text)
{
	size_t used = strlen(buf);
	if (used < size - 1)
		snprintf(buf + used, size - used, "%s", text);
}

/* result[256]: |days left|expired|DEFAULT (unlicensed) or licensed name|key|
 * net1[1024]: addresses, net2[1024]: interfaces that are up, net3[1024]: connection line.
 * Returns whether a non-loopback interface is up; *changed says whether that differs from the
 * previous call. Bools are 4-byte ints. */
int checkNetworkStatus(char *result, char *net1, char *net2, char *net3, int *changed)
{
	struct ifaddrs *list, *ifa;
	char host[NI_MAXHOST], line[NI_MAXHOST + IF_NAMESIZE + 4];
	int up = 0;

	snprintf(result, 256, "|0|True|DEFAULT|");
	net1[0] = net2[0] = net3[0] = '\0';
	if (getifaddrs(&list) == 0)
	{
		for (ifa = list; ifa != NULL; ifa = ifa->ifa_next)
		{
			if (ifa->ifa_addr == NULL || !(ifa->ifa_flags & IFF_UP))
				continue;
			int family = ifa->ifa_addr->sa_family;
			if (family == AF_INET || family == AF_INET6)
			{
				socklen_t len = family == AF_INET ? sizeof(struct sockaddr_in) : sizeof(struct sockaddr_in6);
				if (getnameinfo(ifa->ifa_addr, len, host, sizeof host, NULL, 0, NI_NUMERICHOST) == 0)
				{
					snprintf(line, sizeof line, "%s: %s\n", ifa->ifa_name, host);
					append(net1, 1024, line);
				}
				if (!(ifa->ifa_flags & IFF_LOOPBACK))
					up = 1;
			}
			if (!strstr(net2, ifa->ifa_name))
			{
				snprintf(line, sizeof line, "%s%s", net2[0] ? ", " : "Interfaces up: ", ifa->ifa_name);
				append(net2, 1024, line);
			}
		}
		freeifaddrs(list);
	}
	snprintf(net3, 1024, up ? "Network connection is up" : "No network connection");
	*changed = last_up != -1 && last_up != up;
	last_up = up;
	return up;
}

/* Refuses every key: the status stays unlicensed. */
int _InstallKey(const void *name, const void *code, void *result)
{
	return 0;
}

int _expireCurrentKey(void)
{
	return 0;
}
