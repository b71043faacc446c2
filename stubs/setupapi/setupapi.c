/* Stand-in for Windows SetupAPI (setupapi.dll): the present devices are the lines of the file
 * that SETUPAPI_DEVICES names, "description|friendly name" each, read anew at every listing, so
 * a run plugs or unplugs a device by editing that file. Only the calls that HardwareClass makes
 * are exported. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SPDRP_DEVICEDESC 0x00
#define SPDRP_FRIENDLYNAME 0x0C
#define MAX_DEVICES 256

typedef struct {
    int count;
    char desc[MAX_DEVICES][256];
    char friendly[MAX_DEVICES][256];
} device_list_t;

typedef struct {
    unsigned int cbSize;
    unsigned char ClassGuid[16];
    unsigned int DevInst;
    void *Reserved;
} SP_DEVINFO_DATA;

void *SetupDiGetClassDevs(const void *guid, const void *enumerator, void *hwnd, unsigned int flags)
{
    device_list_t *list = calloc(1, sizeof *list);
    const char *name = getenv("SETUPAPI_DEVICES");
    FILE *f = name ? fopen(name, "r") : NULL;
    char line[600];
    while (f && list->count < MAX_DEVICES && fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        char *bar = strchr(line, '|');
        if (!bar || line[0] == 0)
            continue;
        *bar = 0;
        snprintf(list->desc[list->count], 256, "%.255s", line);
        snprintf(list->friendly[list->count], 256, "%.255s", bar + 1);
        list->count++;
    }
    if (f)
        fclose(f);
    return list;
}

int SetupDiEnumDeviceInfo(device_list_t *list, unsigned int index, SP_DEVINFO_DATA *data)
{
    if (!list || index >= (unsigned int)list->count)
        return 0;
    data->DevInst = index;
    return 1;
}

/* The property as UTF-16LE text with its terminating NUL, as the W call gives it. */
int SetupDiGetDeviceRegistryProperty(device_list_t *list, SP_DEVINFO_DATA *data, unsigned int property,
                                     unsigned int *type, unsigned char *buffer, unsigned int size, unsigned int *required)
{
    const char *text;
    if (!list || data->DevInst >= (unsigned int)list->count)
        return 0;
    if (property == SPDRP_DEVICEDESC)
        text = list->desc[data->DevInst];
    else if (property == SPDRP_FRIENDLYNAME)
        text = list->friendly[data->DevInst];
    else
        return 0;
    unsigned int length = (unsigned int)strlen(text) + 1;
    *type = 1; /* REG_SZ */
    *required = length * 2;
    if (size < length * 2)
        return 0;
    for (unsigned int i = 0; i < length; i++) {
        buffer[2 * i] = (unsigned char)text[i];
        buffer[2 * i + 1] = 0;
    }
    return 1;
}

int SetupDiDestroyDeviceInfoList(device_list_t *list)
{
    free(list);
    return 1;
}
