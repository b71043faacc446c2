/* Stand-in for the Qualcomm QMSL library (QMSL_MSVC10R.dll): the phone under test is a device
 * that can't be had here. It sits on the COM port named by QMSL_PHONE_PORT (none when unset);
 * its NV items live in the text file QMSL_PHONE_DIR/COM<port>.nv, one "item: hex bytes" a line.
 * Each handle keeps its connection and the phone's mode. Only the QLIB_* calls that the station
 * makes are exported. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    unsigned short port;
    int mode; /* diag CONTROL_F mode: 3 FTM, 4 online */
} phone_t;

static unsigned char library_mode;

static unsigned short phone_port(void)
{
    const char *port = getenv("QMSL_PHONE_PORT");
    return port ? (unsigned short)atoi(port) : 0;
}

static void nv_path(const phone_t *p, char *path, size_t size)
{
    const char *dir = getenv("QMSL_PHONE_DIR");
    snprintf(path, size, "%s/COM%u.nv", dir ? dir : ".", p->port);
}

void QLIB_SetLibraryMode(unsigned char use_qpst) { library_mode = use_qpst; }

void QLIB_GetLibraryVersion(char *version) { strcpy(version, "Stand-in QMSL 1.0"); }

/* 0xFFFF takes the first phone found; any other number only the phone on that port. */
void *QLIB_ConnectServer(unsigned int com_port)
{
    unsigned short port = phone_port();
    if (port == 0 || (com_port != 0xFFFF && com_port != port))
        return NULL;
    phone_t *p = calloc(1, sizeof *p);
    p->port = port;
    p->mode = 4;
    return p;
}

void QLIB_DisconnectServer(void *handle) { free(handle); }

unsigned char QLIB_GetComPortNumber(void *handle, unsigned short *port)
{
    *port = handle ? ((phone_t *)handle)->port : 0;
    return handle != NULL;
}

unsigned char QLIB_ConfigureTimeOut(void *handle, int id, int value_ms) { return handle != NULL; }

/* 3 online, 0 offline (FTM among them) */
unsigned char QLIB_GetPhoneOperatingMode(void *handle, unsigned int *mode)
{
    if (!handle)
        return 0;
    *mode = ((phone_t *)handle)->mode == 4 ? 3 : 0;
    return 1;
}

unsigned char QLIB_DIAG_CONTROL_F(void *handle, int mode)
{
    if (!handle || mode < 0 || mode > 6)
        return 0;
    ((phone_t *)handle)->mode = mode;
    return 1;
}

unsigned char QLIB_EFS2_SyncWithWait(void *handle, const char *path, unsigned int timeout_ms, unsigned char *status)
{
    *status = handle ? 0 : 1;
    return handle != NULL;
}

/* Reads item into data (length bytes, rest zero); returns 0 when the file lacks it. */
static int nv_load(phone_t *p, unsigned short item, unsigned char *data, int length)
{
    char path[4096], line[4096];
    nv_path(p, path, sizeof path);
    FILE *f = fopen(path, "r");
    int found = 0;
    if (!f)
        return 0;
    while (!found && fgets(line, sizeof line, f)) {
        char *rest;
        if (strtoul(line, &rest, 10) != item || *rest != ':')
            continue;
        memset(data, 0, length);
        for (int i = 0; i < length; i++) {
            char *end;
            unsigned long byte = strtoul(rest + 1, &end, 16);
            if (end == rest + 1)
                break;
            data[i] = (unsigned char)byte;
            rest = end;
        }
        found = 1;
    }
    fclose(f);
    return found;
}

unsigned char QLIB_DIAG_NV_READ_F(void *handle, unsigned short item, unsigned char *data, int length, unsigned short *status)
{
    *status = 4; /* NV_FAIL_S */
    if (!handle)
        return 0;
    *status = nv_load(handle, item, data, length) ? 0 /* NV_DONE_S */ : 5 /* NV_NOTACTIVE_S */;
    return 1;
}

/* Rewrites the phone's file with item replaced. */
unsigned char QLIB_DIAG_NV_WRITE_F(void *handle, unsigned short item, const unsigned char *data, int length, unsigned short *status)
{
    char path[4096], temp[4200], line[4096];
    *status = 4; /* NV_FAIL_S */
    if (!handle)
        return 0;
    nv_path(handle, path, sizeof path);
    snprintf(temp, sizeof temp, "%s.tmp", path);
    FILE *in = fopen(path, "r"), *out = fopen(temp, "w");
    if (!out) {
        if (in) fclose(in);
        return 1;
    }
    while (in && fgets(line, sizeof line, in)) {
        char *rest;
        if (!(strtoul(line, &rest, 10) == item && *rest == ':'))
            fputs(line, out);
    }
    fprintf(out, "%u:", item);
    for (int i = 0; i < length; i++)
        fprintf(out, " %02X", data[i]);
    fputc('\n', out);
    if (in) fclose(in);
    fclose(out);
    *status = rename(temp, path) == 0 ? 0 : 4;
    return 1;
}
