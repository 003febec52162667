/*
 * Stand-in for Windows' iphlpapi.dll on Linux (Mono loads it as libiphlpapi.so). It offers the
 * calls that 002_syslog/src/NetworkApi.cs imports, with the Windows (IPv4) layouts that
 * NetworkTableReader reads:
 * - GetTcpTable (MIB_TCPTABLE: count, then state, local address, local port, remote address, remote
 *   port per row), GetUdpTable (MIB_UDPTABLE: count, then local address and port),
 *   AllocateAndGetTcpExTableFromStack / AllocateAndGetUdpExTableFromStack (the same rows plus the
 *   owning process id, in memory from malloc): read from /proc/net/tcp and /proc/net/udp, addresses
 *   and ports in network byte order, TCP states as MIB_TCP_STATE numbers (2 = listen, 5 = established),
 *   owners found through /proc/<pid>/fd. A buffer too small gives ERROR_INSUFFICIENT_BUFFER and the
 *   size needed.
 * - GetTcpStatistics (MIB_TCPSTATS, 15 values) and GetUdpStatistics (MIB_UDPSTATS, 5 values): from
 *   /proc/net/snmp, whose Tcp and Udp lines follow the same RFC 1213 order; the last value counts
 *   the table's rows.
 * - EnableRouter / UnenableRouter: keep the process's reference count as Windows does, but leave the
 *   machine's IP forwarding switch alone: a stand-in does not reconfigure the host.
 */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <arpa/inet.h>

#define NO_ERROR 0
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_IO_PENDING 997
#define AF_INET_WINDOWS 2

typedef struct {
    uint32_t state, localAddr, localPort, remoteAddr, remotePort, pid;
    unsigned long inode;
} Row;

static int order(const void *a, const void *b)
{
    const Row *x = a, *y = b;
    uint32_t kx[4] = { ntohl(x->localAddr), ntohs(x->localPort), ntohl(x->remoteAddr), ntohs(x->remotePort) };
    uint32_t ky[4] = { ntohl(y->localAddr), ntohs(y->localPort), ntohl(y->remoteAddr), ntohs(y->remotePort) };
    for (int i = 0; i < 4; i++)
        if (kx[i] != ky[i])
            return kx[i] < ky[i] ? -1 : 1;
    return 0;
}

/* Owner of each row's socket inode, from the links in /proc/<pid>/fd. */
static void find_owners(Row *rows, int n)
{
    DIR *proc = opendir("/proc"), *fds;
    struct dirent *p, *fd;
    while (proc && (p = readdir(proc)) != NULL) {
        char path[600], link[64];
        unsigned long inode;
        if (p->d_name[0] < '0' || p->d_name[0] > '9')
            continue;
        snprintf(path, sizeof path, "/proc/%s/fd", p->d_name);
        if (!(fds = opendir(path)))
            continue;
        while ((fd = readdir(fds)) != NULL) {
            ssize_t len;
            snprintf(path, sizeof path, "/proc/%s/fd/%s", p->d_name, fd->d_name);
            if ((len = readlink(path, link, sizeof link - 1)) <= 0)
                continue;
            link[len] = 0;
            if (sscanf(link, "socket:[%lu]", &inode) != 1)
                continue;
            for (int i = 0; i < n; i++)
                if (rows[i].inode == inode)
                    rows[i].pid = (uint32_t)atoi(p->d_name);
        }
        closedir(fds);
    }
    if (proc)
        closedir(proc);
}

/* Rows of /proc/net/tcp or /proc/net/udp; the caller frees them. */
static Row *read_rows(const char *file, int tcp, int sorted, int owners, int *count)
{
    /* Linux TCP states 1..12 as MIB_TCP_STATE */
    static const uint32_t windows_state[] = { 0, 5, 3, 4, 6, 7, 11, 1, 8, 10, 2, 9, 4 };
    char line[512];
    int n = 0, size = 64;
    Row *rows = malloc(size * sizeof(Row));
    FILE *f = fopen(file, "r");
    while (f && fgets(line, sizeof line, f)) {
        unsigned la, lp, ra, rp, st;
        unsigned long inode;
        if (sscanf(line, " %*d: %x:%x %x:%x %x %*s %*s %*s %*s %*s %lu", &la, &lp, &ra, &rp, &st, &inode) != 6)
            continue;
        if (n == size)
            rows = realloc(rows, (size *= 2) * sizeof(Row));
        /* /proc prints the address as the 32-bit word in memory, so it is already in network order */
        rows[n++] = (Row){ tcp && st < 13 ? windows_state[st] : 0, la, htons(lp), ra, htons(rp), 0, inode };
    }
    if (f)
        fclose(f);
    if (sorted)
        qsort(rows, n, sizeof(Row), order);
    if (owners)
        find_owners(rows, n);
    *count = n;
    return rows;
}

/* Writes the table: the row count, then per row (state,) local address and port, (remote address
 * and port,) (owning process id); returns its size in bytes. A NULL out only measures. */
static uint32_t write_table(uint32_t *out, const Row *rows, int n, int tcp, int owners)
{
    uint32_t width = (tcp ? 5 : 2) + (owners ? 1 : 0);
    if (out) {
        *out++ = (uint32_t)n;
        for (int i = 0; i < n; i++) {
            uint32_t tcp_row[] = { rows[i].state, rows[i].localAddr, rows[i].localPort, rows[i].remoteAddr, rows[i].remotePort, rows[i].pid };
            uint32_t udp_row[] = { rows[i].localAddr, rows[i].localPort, rows[i].pid };
            memcpy(out, tcp ? tcp_row : udp_row, width * 4);
            out += width;
        }
    }
    return 4 + n * width * 4;
}

static uint32_t get_table(int tcp, uint8_t *table, uint32_t *size, int sorted)
{
    int n;
    Row *rows;
    uint32_t needed;
    if (!size)
        return ERROR_INVALID_PARAMETER;
    rows = read_rows(tcp ? "/proc/net/tcp" : "/proc/net/udp", tcp, sorted, 0, &n);
    needed = write_table(NULL, rows, n, tcp, 0);
    if (!table || *size < needed) {
        *size = needed;
        free(rows);
        return ERROR_INSUFFICIENT_BUFFER;
    }
    write_table((uint32_t *)table, rows, n, tcp, 0);
    free(rows);
    return NO_ERROR;
}

static uint32_t get_ex_table(int tcp, void **table, int sorted, uint32_t family)
{
    int n;
    Row *rows;
    if (!table || family != AF_INET_WINDOWS)
        return ERROR_INVALID_PARAMETER;
    rows = read_rows(tcp ? "/proc/net/tcp" : "/proc/net/udp", tcp, sorted, 1, &n);
    *table = malloc(write_table(NULL, rows, n, tcp, 1));
    write_table(*table, rows, n, tcp, 1);
    free(rows);
    return NO_ERROR;
}

uint32_t GetTcpTable(void *table, uint32_t *size, int sorted)
{
    return get_table(1, table, size, sorted);
}

uint32_t GetUdpTable(void *table, uint32_t *size, int sorted)
{
    return get_table(0, table, size, sorted);
}

uint32_t AllocateAndGetTcpExTableFromStack(void **table, int sorted, void *heap, uint32_t flags, uint32_t family)
{
    return get_ex_table(1, table, sorted, family);
}

uint32_t AllocateAndGetUdpExTableFromStack(void **table, int sorted, void *heap, uint32_t flags, uint32_t family)
{
    return get_ex_table(0, table, sorted, family);
}

/* The values of the "Tcp:" or "Udp:" line of /proc/net/snmp, in their order, then the table's row count. */
static uint32_t get_statistics(const char *group, uint32_t *stats, int values, const char *table)
{
    char line[1024];
    int seen = 0, n;
    FILE *f;
    if (!stats || !(f = fopen("/proc/net/snmp", "r")))
        return ERROR_INVALID_PARAMETER;
    memset(stats, 0, values * 4);
    while (fgets(line, sizeof line, f)) {
        if (strncmp(line, group, strlen(group)) || ++seen != 2)
            continue;
        char *p = line + strlen(group);
        for (int i = 0; i < values - 1; i++)
            stats[i] = (uint32_t)strtoll(p, &p, 10);
    }
    fclose(f);
    free(read_rows(table, 0, 0, 0, &n));
    stats[values - 1] = (uint32_t)n;
    return NO_ERROR;
}

uint32_t GetTcpStatistics(uint32_t *stats)
{
    return get_statistics("Tcp:", stats, 15, "/proc/net/tcp");
}

uint32_t GetUdpStatistics(uint32_t *stats)
{
    return get_statistics("Udp:", stats, 5, "/proc/net/udp");
}

static int router_references;

uint32_t EnableRouter(void **handle, void *overlapped)
{
    if (!overlapped)
        return ERROR_INVALID_PARAMETER;
    __sync_add_and_fetch(&router_references, 1);
    return ERROR_IO_PENDING;
}

uint32_t UnenableRouter(void *overlapped, uint32_t *remaining)
{
    if (!overlapped || router_references <= 0)
        return ERROR_INVALID_PARAMETER;
    int left = __sync_sub_and_fetch(&router_references, 1);
    if (remaining)
        *remaining = (uint32_t)left;
    return NO_ERROR;
}
