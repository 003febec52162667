/*
 * Stand-in for Windows' wlanapi.dll (Native Wifi) on Linux (Mono loads it as libwlanapi.so).
 * It offers the calls that 001_RadioTools/src/WlanApi.cs imports. The wireless interfaces and the
 * BSS list that a scan sees are read, on every call, from a text file that the try writes:
 * the file named by the environment variable WLANAPI_STUB_FILE, else wlan.txt beside this library.
 * No file means no wireless interface. One record a line, fields split by '|', '#' starts a comment:
 *
 *   interface|{GUID}|description|state          state: WLAN_INTERFACE_STATE number (1 = connected)
 *   bss|ssid|aa:bb:cc:dd:ee:ff|rssi dBm|link quality 0-100|centre frequency kHz|beacon period
 *
 * A bss line belongs to the interface line above it. WlanScan re-reads the file and calls the
 * registered notification callback with ACM scan_complete before it returns.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_SUCCESS 0
#define ERROR_INVALID_PARAMETER 87
#define ERROR_NOT_FOUND 1168
#define WLAN_NOTIFICATION_SOURCE_ACM 0x8
#define WLAN_NOTIFICATION_ACM_SCAN_COMPLETE 7
#define MAX_ITEMS 64

typedef struct { uint8_t b[16]; } GUID;

typedef struct {
    GUID interfaceGuid;
    uint16_t description[256];
    int32_t state;
} WLAN_INTERFACE_INFO;

typedef struct {
    uint32_t ssidLength;
    uint8_t ssid[32];
    uint32_t phyId;
    uint8_t bssid[6];
    int32_t bssType;
    uint32_t phyType;
    int32_t rssi;
    uint32_t linkQuality;
    uint8_t inRegDomain;
    uint16_t beaconPeriod;
    uint64_t timestamp;
    uint64_t hostTimestamp;
    uint16_t capabilityInformation;
    uint32_t centerFrequency;
    uint32_t rateSetLength;
    uint16_t rateSet[126];
    uint32_t ieOffset;
    uint32_t ieSize;
} WLAN_BSS_ENTRY;

typedef struct {
    uint32_t notificationSource;
    uint32_t notificationCode;
    GUID interfaceGuid;
    uint32_t dataSize;
    void *data;
} WLAN_NOTIFICATION_DATA;

_Static_assert(sizeof(WLAN_INTERFACE_INFO) == 532 && sizeof(WLAN_BSS_ENTRY) == 360, "Windows layouts");

typedef void (*WLAN_NOTIFICATION_CALLBACK)(WLAN_NOTIFICATION_DATA *, void *);

typedef struct {
    uint32_t sources;
    WLAN_NOTIFICATION_CALLBACK callback;
    void *context;
} Client;

typedef struct {
    int interfaces, bss;
    WLAN_INTERFACE_INFO interface[MAX_ITEMS];
    WLAN_BSS_ENTRY entry[MAX_ITEMS];
    int owner[MAX_ITEMS]; /* index of the interface each bss entry belongs to */
} Data;

static void data_file(char *path, size_t size)
{
    const char *env = getenv("WLANAPI_STUB_FILE");
    Dl_info info;
    if (env && *env) {
        snprintf(path, size, "%s", env);
    } else if (dladdr((void *)data_file, &info) && info.dli_fname && strrchr(info.dli_fname, '/')) {
        int dir = (int)(strrchr(info.dli_fname, '/') - info.dli_fname);
        snprintf(path, size, "%.*s/wlan.txt", dir, info.dli_fname);
    } else {
        snprintf(path, size, "wlan.txt");
    }
}

static int parse_guid(const char *text, GUID *guid)
{
    uint32_t d1;
    unsigned d2, d3, d4[8];
    if (sscanf(text, " {%8x-%4x-%4x-%2x%2x-%2x%2x%2x%2x%2x%2x}", &d1, &d2, &d3, &d4[0], &d4[1],
               &d4[2], &d4[3], &d4[4], &d4[5], &d4[6], &d4[7]) != 11)
        return 0;
    uint16_t w2 = (uint16_t)d2, w3 = (uint16_t)d3;
    memcpy(guid->b, &d1, 4);
    memcpy(guid->b + 4, &w2, 2);
    memcpy(guid->b + 6, &w3, 2);
    for (int i = 0; i < 8; i++)
        guid->b[8 + i] = (uint8_t)d4[i];
    return 1;
}

static int split(char *line, char **field, int max)
{
    int n = 0;
    line[strcspn(line, "\r\n")] = 0;
    while (n < max) {
        field[n++] = line;
        char *bar = strchr(line, '|');
        if (!bar)
            break;
        *bar = 0;
        line = bar + 1;
    }
    return n;
}

/* Reads the file afresh; the caller frees the result. */
static Data *load(void)
{
    char path[4096], line[1024], *f[8];
    Data *d = calloc(1, sizeof *d);
    FILE *file;
    data_file(path, sizeof path);
    if (!(file = fopen(path, "r")))
        return d;
    while (fgets(line, sizeof line, file)) {
        int n = split(line, f, 8);
        if (n == 4 && !strcmp(f[0], "interface") && d->interfaces < MAX_ITEMS) {
            WLAN_INTERFACE_INFO *w = &d->interface[d->interfaces];
            if (!parse_guid(f[1], &w->interfaceGuid))
                continue;
            for (int i = 0; f[2][i] && i < 255; i++)
                w->description[i] = (unsigned char)f[2][i];
            w->state = atoi(f[3]);
            d->interfaces++;
        } else if (n == 7 && !strcmp(f[0], "bss") && d->interfaces > 0 && d->bss < MAX_ITEMS) {
            WLAN_BSS_ENTRY *e = &d->entry[d->bss];
            unsigned m[6];
            if (sscanf(f[2], "%2x:%2x:%2x:%2x:%2x:%2x", &m[0], &m[1], &m[2], &m[3], &m[4], &m[5]) != 6)
                continue;
            e->ssidLength = (uint32_t)strnlen(f[1], 32);
            memcpy(e->ssid, f[1], e->ssidLength);
            for (int i = 0; i < 6; i++)
                e->bssid[i] = (uint8_t)m[i];
            e->bssType = 1; /* infrastructure */
            e->rssi = atoi(f[3]);
            e->linkQuality = (uint32_t)strtoul(f[4], NULL, 10);
            e->centerFrequency = (uint32_t)strtoul(f[5], NULL, 10);
            e->beaconPeriod = (uint16_t)strtoul(f[6], NULL, 10);
            d->owner[d->bss++] = d->interfaces - 1;
        }
    }
    fclose(file);
    return d;
}

static int find_interface(const Data *d, const GUID *guid)
{
    for (int i = 0; guid && i < d->interfaces; i++)
        if (!memcmp(&d->interface[i].interfaceGuid, guid, sizeof *guid))
            return i;
    return -1;
}

uint32_t WlanOpenHandle(uint32_t clientVersion, void *reserved, uint32_t *negotiatedVersion, void **handle)
{
    if (!negotiatedVersion || !handle)
        return ERROR_INVALID_PARAMETER;
    *negotiatedVersion = clientVersion < 2 ? 1 : 2;
    *handle = calloc(1, sizeof(Client));
    return ERROR_SUCCESS;
}

uint32_t WlanCloseHandle(void *handle, void *reserved)
{
    if (!handle)
        return ERROR_INVALID_PARAMETER;
    free(handle);
    return ERROR_SUCCESS;
}

uint32_t WlanRegisterNotification(void *handle, uint32_t sources, int ignoreDuplicate,
                                  WLAN_NOTIFICATION_CALLBACK callback, void *context, void *reserved,
                                  uint32_t *previousSources)
{
    Client *c = handle;
    if (!c || (sources && !callback))
        return ERROR_INVALID_PARAMETER;
    if (previousSources)
        *previousSources = c->sources;
    c->sources = sources;
    c->callback = sources ? callback : NULL;
    c->context = context;
    return ERROR_SUCCESS;
}

uint32_t WlanEnumInterfaces(void *handle, void *reserved, void **list)
{
    if (!handle || !list)
        return ERROR_INVALID_PARAMETER;
    Data *d = load();
    uint32_t *header = calloc(1, 8 + d->interfaces * sizeof(WLAN_INTERFACE_INFO));
    header[0] = (uint32_t)d->interfaces; /* dwNumberOfItems, then dwIndex */
    memcpy(header + 2, d->interface, d->interfaces * sizeof(WLAN_INTERFACE_INFO));
    free(d);
    *list = header;
    return ERROR_SUCCESS;
}

uint32_t WlanGetNetworkBssList(void *handle, const GUID *interfaceGuid, const void *ssid, int bssType,
                               int securityEnabled, void *reserved, void **list)
{
    if (!handle || !list)
        return ERROR_INVALID_PARAMETER;
    Data *d = load();
    int owner = find_interface(d, interfaceGuid), n = 0;
    uint32_t *header = owner < 0 ? NULL : calloc(1, 8 + d->bss * sizeof(WLAN_BSS_ENTRY));
    WLAN_BSS_ENTRY *out = header ? (WLAN_BSS_ENTRY *)(header + 2) : NULL;
    for (int i = 0; out && i < d->bss; i++)
        if (d->owner[i] == owner)
            out[n++] = d->entry[i];
    free(d);
    if (owner < 0)
        return ERROR_NOT_FOUND;
    header[0] = (uint32_t)(8 + n * sizeof(WLAN_BSS_ENTRY)); /* dwTotalSize, then dwNumberOfItems */
    header[1] = (uint32_t)n;
    *list = header;
    return ERROR_SUCCESS;
}

uint32_t WlanScan(void *handle, const GUID *interfaceGuid, const void *ssid, const void *ieData, void *reserved)
{
    Client *c = handle;
    if (!c || !interfaceGuid)
        return ERROR_INVALID_PARAMETER;
    Data *d = load();
    int found = find_interface(d, interfaceGuid) >= 0;
    free(d);
    if (!found)
        return ERROR_NOT_FOUND;
    if (c->callback && (c->sources & WLAN_NOTIFICATION_SOURCE_ACM)) {
        WLAN_NOTIFICATION_DATA n = { WLAN_NOTIFICATION_SOURCE_ACM, WLAN_NOTIFICATION_ACM_SCAN_COMPLETE,
                                     *interfaceGuid, 0, NULL };
        c->callback(&n, c->context);
    }
    return ERROR_SUCCESS;
}

void WlanFreeMemory(void *memory)
{
    free(memory);
}
