/* Stand-in for the Qualcomm QMSL library (QMSL_MSVC10R.dll): the phone under test is a device
 * that can't be had here. It sits on the COM port named by QMSL_PHONE_PORT or by the file
 * QMSL_PHONE_DIR/port (none when neither names one); its NV items live in the text file
 * QMSL_PHONE_DIR/COM<port>.nv, one "item: hex bytes" a line. Each handle keeps its connection,
 * the phone's mode and its radio: what it transmits and what it receives go through the "air"
 * below, which the instrument stand-ins of Ivi.Visa.Interop share (AIR_*), across a fixture of
 * RF_PATH_LOSS dB (0 when unset). Only the QLIB_* calls that the station makes are exported. */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    unsigned short port;
    int mode;          /* diag CONTROL_F mode: 3 FTM, 4 online */
    int ftm_mode;      /* FTM mode id */
    int session;       /* GSM/WCDMA BER session or LTE NS started */
    int synced;        /* locked on the downlink */
    int data_path;     /* LTE data path up */
    double dl_mhz;     /* downlink it listens to */
    unsigned short band, dl_channel; /* LTE band id and EARFCN */
    int gps;           /* GPS RF verification mode */
    int wlan;          /* WLAN FTM started */
    unsigned int wlan_channel;
    int wlan_framed;   /* a TX frame is set */
    double wlan_dbm;
    int bt;            /* Bluetooth enabled */
    int rf_mode;       /* FTM RF mode id */
    unsigned short rf_channel;
} phone_t;

/* The air: what the phone transmits and what the instruments' generator sends. */
static struct {
    int tx_on;
    double tx_duty; /* share of the time it sends: 1/8 for a GSM burst */
    double tx_mhz, tx_dbm;
    double gen_mhz, gen_dbm;
} air = { 0, 1, 0, 0, 0, -200 };

static double path_loss(void)
{
    const char *loss = getenv("RF_PATH_LOSS");
    return loss ? atof(loss) : 0;
}

/* The phone's signal at the instruments' connector; 0 when it sends nothing. */
int AIR_PhoneSignal(double *mhz, double *dbm)
{
    *mhz = air.tx_mhz;
    *dbm = air.tx_dbm - path_loss();
    return air.tx_on;
}

/* The generator's output at the instruments' connector (level -200 when off). */
void AIR_Generator(double mhz, double dbm)
{
    air.gen_mhz = mhz;
    air.gen_dbm = dbm;
}

/* The level the phone receives on mhz: the generator through the fixture, else nothing. */
static double received_dbm(double mhz)
{
    if (air.gen_dbm < -150 || fabs(air.gen_mhz - mhz) > 0.01)
        return -200;
    return air.gen_dbm - path_loss();
}

/* What the phone draws from its supply at 3.8 V (mA): 45 mA, and the transmitter's output over a
 * power amplifier of 50 % efficiency. The power supply stand-in reads it. */
double AIR_PhoneCurrent(void)
{
    return 45 + (air.tx_on ? pow(10, air.tx_dbm / 10) * air.tx_duty / 0.5 / 3.8 : 0);
}

static void transmit(double mhz, double dbm)
{
    air.tx_on = 1;
    air.tx_duty = 1;
    air.tx_mhz = mhz;
    air.tx_dbm = dbm;
}

/* QMSL_PHONE_PORT, else the number in the file QMSL_PHONE_DIR/port, read at each connect so
 * that removing the file unplugs the phone; 0 is no phone. */
static unsigned short phone_port(void)
{
    const char *port = getenv("QMSL_PHONE_PORT"), *dir = getenv("QMSL_PHONE_DIR");
    char path[4096];
    int number = 0;
    if (port)
        return (unsigned short)atoi(port);
    snprintf(path, sizeof path, "%s/port", dir ? dir : ".");
    FILE *f = fopen(path, "r");
    if (f) {
        if (fscanf(f, "%d", &number) != 1)
            number = 0;
        fclose(f);
    }
    return (unsigned short)number;
}

static void nv_path(const phone_t *p, char *path, size_t size)
{
    const char *dir = getenv("QMSL_PHONE_DIR");
    snprintf(path, size, "%s/COM%u.nv", dir ? dir : ".", p->port);
}

/* QPST or QPHONEMS: the stand-in phone answers either way. */
void QLIB_SetLibraryMode(unsigned char use_qpst) { }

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

void QLIB_DisconnectServer(void *handle)
{
    air.tx_on = 0;
    free(handle);
}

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

/* ---- Band helper: channel numbers to MHz (3GPP/3GPP2 rules). Band ids: GSM 0 EGSM, 2 DCS,
 * 3 PCS, 4 GSM850; WCDMA 100 + band - 1; CDMA 200 + band class; LTE 900 + band - 1;
 * TD-SCDMA 1000 + band - 33. */
typedef struct { int band; double dl_low; int dl_offs; double ul_low; int ul_offs; } lte_band_t;
static const lte_band_t lte_bands[] = {
    {1, 2110, 0, 1920, 18000}, {2, 1930, 600, 1850, 18600}, {3, 1805, 1200, 1710, 19200},
    {4, 2110, 1950, 1710, 19950}, {5, 869, 2400, 824, 20400}, {7, 2620, 2750, 2500, 20750},
    {8, 925, 3450, 880, 21450}, {12, 729, 5010, 699, 23010}, {13, 746, 5180, 777, 23180},
    {17, 734, 5730, 704, 23730}, {18, 860, 5850, 815, 23850}, {19, 875, 6000, 830, 24000},
    {20, 791, 6150, 832, 24150}, {25, 1930, 8040, 1850, 26040}, {26, 859, 8690, 814, 26690},
    {38, 2570, 37750, 2570, 37750}, {39, 1880, 38250, 1880, 38250}, {40, 2300, 38650, 2300, 38650},
    {41, 2496, 39650, 2496, 39650}, {0, 0, 0, 0, 0}};

static double channel_mhz(unsigned short band, unsigned int ch, int uplink)
{
    if (band <= 4) {
        double ul;
        if (band == 0)
            ul = ch <= 124 ? 890 + 0.2 * ch : 890 + 0.2 * ((int)ch - 1024);
        else if (band == 2)
            ul = 1710.2 + 0.2 * ((int)ch - 512);
        else if (band == 3)
            ul = 1850.2 + 0.2 * ((int)ch - 512);
        else if (band == 4)
            ul = 824.2 + 0.2 * ((int)ch - 128);
        else
            return 0;
        return uplink ? ul : ul + (band == 2 ? 95 : band == 3 ? 80 : 45);
    }
    if (band >= 100 && band < 200) {
        int b = band - 99;
        double offset = 0;
        if (b == 3) offset = uplink ? 1525 : 1575;
        if (b == 4) offset = uplink ? 1450 : 1805;
        if (b == 8) offset = 340;
        return offset + ch / 5.0;
    }
    if (band >= 200 && band < 300) {
        if (band == 200) return (uplink ? 825.0 : 870.0) + 0.03 * ch;
        if (band == 201) return (uplink ? 1850.0 : 1930.0) + 0.05 * ch;
        return 0;
    }
    if (band >= 900 && band < 1000) {
        for (const lte_band_t *b = lte_bands; b->band; b++)
            if (b->band == band - 899)
                return uplink ? b->ul_low + 0.1 * ((int)ch - b->ul_offs) : b->dl_low + 0.1 * ((int)ch - b->dl_offs);
        return 0;
    }
    if (band >= 1000 && band < 1100)
        return ch / 5.0;
    return 0;
}

double QLIB_Band_Helper_CalculateULFrequency(unsigned short band, unsigned int channel) { return channel_mhz(band, channel, 1); }
double QLIB_Band_Helper_CalculateDLFrequency(unsigned short band, unsigned int channel) { return channel_mhz(band, channel, 0); }

#define PHONE(h) phone_t *p = (phone_t *)(h); if (!p) return 0

unsigned char QLIB_FTM_SET_MODE_ID(void *h, short mode)
{
    PHONE(h);
    if (p->mode != 3)
        return 0; /* FTM commands need FTM mode */
    p->ftm_mode = mode;
    return 1;
}

/* ---- GSM BER: E_Band ids 10 EGSM, 11 DCS, 12 PCS, 18 GSM850 */
static int gsm_band(unsigned char band)
{
    return band == 10 ? 0 : band == 11 ? 2 : band == 12 ? 3 : band == 18 ? 4 : -1;
}

unsigned char QLIB_FTM_GSM_BER_StartSession(void *h, unsigned long long timeout_ms)
{
    PHONE(h);
    p->session = p->ftm_mode == 13;
    return p->session;
}

unsigned char QLIB_FTM_GSM_BER_StopSession(void *h)
{
    PHONE(h);
    p->session = p->synced = 0;
    air.tx_on = 0;
    return 1;
}

/* Syncs to the BCCH: the generator has to send on the channel's downlink. */
unsigned char QLIB_FTM_GSM_BER_AssignBCCH(void *h, unsigned short channel, unsigned char band)
{
    PHONE(h);
    if (!p->session || gsm_band(band) < 0)
        return 0;
    p->dl_mhz = channel_mhz(gsm_band(band), channel, 0);
    p->synced = received_dbm(p->dl_mhz) > -110;
    return p->synced;
}

unsigned char QLIB_FTM_GSM_ConfigLoopbackType(void *h, unsigned short type)
{
    PHONE(h);
    return p->session && type <= 3;
}

/* Moves to the traffic channel and transmits at the power of the power control level. */
unsigned char QLIB_FTM_GSM_BER_Handover_NoLoopbackConfig(void *h, unsigned short channel, unsigned char band,
    unsigned char tsc, unsigned char slot, unsigned char mode, unsigned char pcl)
{
    PHONE(h);
    int b = gsm_band(band);
    if (!p->synced || b < 0)
        return 0;
    p->dl_mhz = channel_mhz(b, channel, 0);
    double dbm = (b == 2 || b == 3) ? 30 - 2.0 * (pcl > 15 ? 15 : pcl) : 43 - 2.0 * (pcl < 5 ? 5 : pcl > 19 ? 19 : pcl);
    transmit(channel_mhz(b, channel, 1), dbm);
    return 1;
}

unsigned char QLIB_FTM_GSM_BER_RX_LEVEL_REQ(void *h, unsigned short *status, unsigned int *rssi, short *rx_dbm10)
{
    PHONE(h);
    double dbm = received_dbm(p->dl_mhz);
    *status = p->synced ? 0 : 1;
    *rx_dbm10 = (short)lround((dbm < -120 ? -120 : dbm) * 10);
    *rssi = (unsigned int)lround(pow(10, (dbm + 120) / 20));
    return 1;
}

/* ---- WCDMA non-signalling */
unsigned char QLIB_FTM_SECOND_CHAIN_TEST_CALL(void *h, unsigned char mode)
{
    PHONE(h);
    return p->ftm_mode == 1 || p->ftm_mode == 21;
}

unsigned char QLIB_FTM_WCDMA_BER_RMC_DCH_TFCS_CONFIG_REQ(void *h, unsigned char select, const unsigned char *tfcs)
{
    PHONE(h);
    return (p->ftm_mode == 1 || p->ftm_mode == 21) && select <= 1;
}

/* Hands over to the downlink UARFCN and transmits on its uplink at the maximum power. */
unsigned char QLIB_FTM_WCDMA_BER_Handover(void *h, unsigned char rmc, unsigned char ul_max_dbm, unsigned int scr_code,
    unsigned char pca, unsigned char tpc_step, unsigned short pcpich, unsigned short chan_code,
    unsigned char beta_c, unsigned char beta_d, unsigned short dl_channel)
{
    PHONE(h);
    static const struct { int band, dl_first, dl_last, duplex; } bands[] = {
        {1, 10562, 10838, 950}, {2, 9662, 9938, 400}, {4, 1537, 1738, 225}, {5, 4357, 4458, 225},
        {8, 2937, 3088, 225}, {0, 0, 0, 0}};
    for (int i = 0; bands[i].band; i++)
        if (dl_channel >= bands[i].dl_first && dl_channel <= bands[i].dl_last) {
            unsigned short id = 99 + bands[i].band;
            p->dl_mhz = channel_mhz(id, dl_channel, 0);
            if (received_dbm(p->dl_mhz) <= -120)
                return 0; /* no pilot */
            p->synced = 1;
            transmit(channel_mhz(id, dl_channel - bands[i].duplex, 1), ul_max_dbm);
            return 1;
        }
    return 0;
}

unsigned char QLIB_FTM_WCDMA_BER_SET_UL_POWER(void *h, unsigned char override, short dbm10, unsigned short *status)
{
    PHONE(h);
    *status = air.tx_on ? 0 : 1;
    if (air.tx_on && override)
        air.tx_dbm = dbm10 / 10.0;
    return 1;
}

/* In FTM mode 21 (WCDMA diversity) it hears on the diversity antenna, whose fixture path loses
 * RF_DIV_PATH_LOSS dB (RF_PATH_LOSS when unset). */
unsigned char QLIB_FTM_WCDMA_BER_RX_LEVEL_REQ(void *h, unsigned char chain, unsigned short *status, short *agc, short *dbm)
{
    PHONE(h);
    const char *div = getenv("RF_DIV_PATH_LOSS");
    double level = received_dbm(p->dl_mhz) + (p->ftm_mode == 21 && div ? path_loss() - atof(div) : 0);
    *status = p->synced ? 0 : 1;
    *dbm = (short)lround(level < -120 ? -120 : level);
    *agc = (short)lround((level + 106) * 10);
    return 1;
}

/* ---- LTE non-signalling: status 0 done, 2 nothing to stop, 13 already started, 1 failed */
unsigned char QLIB_FTM_LTE_NS_START(void *h, unsigned int *status)
{
    PHONE(h);
    *status = p->mode != 3 ? 1 : p->session ? 13 : 0;
    if (p->mode == 3)
        p->session = 1;
    return 1;
}

unsigned char QLIB_FTM_LTE_NS_STOP(void *h, unsigned int *status)
{
    PHONE(h);
    *status = p->session ? 0 : 2;
    p->session = p->synced = p->data_path = 0;
    air.tx_on = 0;
    return 1;
}

static void lte_listen(phone_t *p, unsigned char band0, unsigned short earfcn)
{
    p->band = 900 + band0;
    p->dl_channel = earfcn;
    p->dl_mhz = channel_mhz(p->band, earfcn, 0);
    p->synced = p->dl_mhz > 0 && received_dbm(p->dl_mhz) > -125;
}

/* The uplink of an FDD band is 18000 EARFCNs above its downlink; TDD bands share one. */
static void lte_transmit(phone_t *p, double dbm)
{
    unsigned int ul = p->dl_channel + (p->band - 899 < 33 ? 18000 : 0);
    transmit(channel_mhz(p->band, ul, 1), dbm);
}

unsigned char QLIB_FTM_LTE_NS_ACQ(void *h, unsigned char band0, unsigned short earfcn, unsigned int *status)
{
    PHONE(h);
    if (p->session)
        lte_listen(p, band0, earfcn);
    *status = p->session && p->synced ? 0 : 1;
    return 1;
}

unsigned char QLIB_FTM_LTE_NS_TDD_CONFIG(void *h, unsigned char subframes, unsigned char special, unsigned int *status)
{
    PHONE(h);
    *status = p->synced && subframes <= 6 && special <= 9 ? 0 : 1;
    return 1;
}

/* Starts the data path: the phone transmits on its uplink at bs_max_power, 23 dBm at most. */
unsigned char QLIB_FTM_LTE_NS_START_DP(void *h, unsigned short crnti, unsigned char ns, signed char bs_max_power,
    unsigned char dl_lcid, unsigned char ul_lcid, unsigned int *status)
{
    PHONE(h);
    *status = p->synced ? 0 : 1;
    p->data_path = p->synced;
    if (p->data_path)
        lte_transmit(p, bs_max_power > 23 ? 23 : bs_max_power);
    return 1;
}

unsigned char QLIB_FTM_LTE_NS_CONFIG_UL_WAVEFORM(void *h, unsigned char override, unsigned char chain,
    unsigned char start_rb, unsigned char num_rb, unsigned char mcs, unsigned int *status)
{
    PHONE(h);
    *status = p->data_path && start_rb + num_rb <= 100 ? 0 : 1;
    return 1;
}

unsigned char QLIB_FTM_LTE_NS_IS_CONNECTED(void *h, unsigned int *status)
{
    PHONE(h);
    *status = p->data_path ? 0 : 1;
    return 1;
}

unsigned char QLIB_DIAG_LTE_RX_TOOL_CHAIN_COMMAND(void *h, unsigned char chain)
{
    PHONE(h);
    return p->session && chain <= 7;
}

unsigned char QLIB_FTM_LTE_NS_HANDOVER(void *h, unsigned char band0, unsigned short earfcn, unsigned int *status)
{
    PHONE(h);
    if (p->data_path)
        lte_listen(p, band0, earfcn);
    *status = p->data_path && p->synced ? 0 : 1;
    if (*status == 0)
        lte_transmit(p, air.tx_dbm);
    return 1;
}

/* Mode 2 sets a fixed level in dBm; the others leave the closed loop at its maximum. */
unsigned char QLIB_FTM_LTE_NS_CONFIG_UL_POWER(void *h, unsigned char chain, unsigned char mode, short level, unsigned int *status)
{
    PHONE(h);
    *status = p->data_path ? 0 : 1;
    if (p->data_path)
        air.tx_dbm = mode == 2 ? level : 23;
    return 1;
}

unsigned char QLIB_FTM_LTE_NS_GET_DL_LEVEL(void *h, unsigned char chain, short *agc, short *dbm10, unsigned int *status)
{
    PHONE(h);
    double level = received_dbm(p->dl_mhz);
    *status = p->synced ? 0 : 1;
    *dbm10 = (short)lround((level < -140 ? -140 : level) * 10);
    *agc = (short)lround(level + 140);
    return 1;
}

/* ---- GPS: the receiver listens on L1, 1575.42 MHz; C/No from the received level over the
 * thermal noise (-174 dBm/Hz) and a 2 dB noise figure; the offset is the tone's distance from L1. */
unsigned char QLIB_DIAG_GPS_SA_RF_VERIF_MODE_SWITCH_WithWait(void *h, unsigned char enter_exit, unsigned char *status)
{
    PHONE(h);
    p->gps = enter_exit == 0;
    *status = 0;
    return 1;
}

unsigned char QLIB_GPS_GEN8_PRx_Mode_Config(void *h, void *mode)
{
    PHONE(h);
    return p->gps;
}

unsigned char QLIB_DIAG_GEN8_GET_EMBEDDED_CALCULATED_CTON(void *h, unsigned char collect, unsigned short samples,
    unsigned char integrations, double *cno, unsigned int *offset_hz)
{
    PHONE(h);
    if (!p->gps)
        return 0;
    double offset = (air.gen_mhz - 1575.42) * 1e6;
    if (air.gen_dbm < -150 || fabs(offset) > 1e6) {
        *cno = 0;
        *offset_hz = 0;
        return 1;
    }
    *cno = (air.gen_dbm - path_loss()) + 174 - 2;
    *offset_hz = (unsigned int)lround(fabs(offset));
    return 1;
}

/* ---- WLAN: channel n of 2.4 GHz is 2407 + 5n MHz */
unsigned char QLIB_FTM_WLAN_GEN6_START(void *h, int wlan_id)
{
    PHONE(h);
    p->wlan = p->mode == 3;
    return p->wlan;
}

unsigned char QLIB_FTM_WLAN_GEN6_SET_CHANNEL(void *h, unsigned int channel)
{
    PHONE(h);
    if (!p->wlan || channel < 1 || channel > 14)
        return 0;
    p->wlan_channel = channel;
    return 1;
}

unsigned char QLIB_FTM_WLAN_GEN6_ENABLE_CHAINS(void *h, unsigned int chains)
{
    PHONE(h);
    return p->wlan && chains != 0;
}

unsigned char QLIB_FTM_WLAN_GEN6_SET_TX_FRAME(void *h, unsigned long long frames, unsigned short payload,
    unsigned long long spacing, unsigned char fcs, unsigned long long rate, unsigned long long preamble)
{
    PHONE(h);
    p->wlan_framed = p->wlan && payload > 0;
    return p->wlan_framed;
}

unsigned char QLIB_FTM_WLAN_GEN6_SET_TX_FRAME_V2(void *h, unsigned long long frames, unsigned short payload, unsigned char type,
    unsigned char fill, unsigned long long spacing, unsigned char fcs, unsigned long long rate, unsigned long long preamble)
{
    return QLIB_FTM_WLAN_GEN6_SET_TX_FRAME(h, frames, payload, spacing, fcs, rate, preamble);
}

unsigned char QLIB_FTM_WLAN_GEN6_CLOSE_TPC_LOOP_V2(void *h, unsigned char mode)
{
    PHONE(h);
    return p->wlan && mode <= 2;
}

unsigned char QLIB_FTM_WLAN_GEN6_SET_CLOSED_LOOP_POWER(void *h, double dbm)
{
    PHONE(h);
    if (!p->wlan || dbm > 24)
        return 0;
    p->wlan_dbm = dbm;
    return 1;
}

unsigned char QLIB_FTM_WLAN_GEN6_TX_PKT_START_STOP(void *h, unsigned char start)
{
    PHONE(h);
    if (!p->wlan || (start && (!p->wlan_channel || !p->wlan_framed)))
        return 0;
    if (start)
        transmit(2407 + 5.0 * p->wlan_channel, p->wlan_dbm);
    else
        air.tx_on = 0;
    return 1;
}

/* ---- Bluetooth: channel n is 2402 + n MHz; the power level is in dBm */
unsigned char QLIB_FTM_BT_HCI_Reset(void *h)
{
    PHONE(h);
    if (p->bt)
        air.tx_on = 0;
    return 1;
}

unsigned char QLIB_FTM_BT_SET_LegacyLoggingMode(void *h, int enable)
{
    PHONE(h);
    return p->mode == 3;
}

unsigned char QLIB_FTM_BT_Enable_Bluetooth(void *h)
{
    PHONE(h);
    p->bt = p->mode == 3;
    return p->bt;
}

unsigned char QLIB_FTM_BT_SET_CHIP_ID(void *h, int chip)
{
    PHONE(h);
    return p->bt;
}

unsigned char QLIB_FTM_BT_PROD_TEST_SUBCOMMAND_TEST_TX(void *h, const unsigned char *hop_channels, unsigned char pattern,
    unsigned char packet_type, unsigned char whitening, unsigned char power, unsigned char high_gain,
    const unsigned char *address, unsigned char hopping, unsigned short payload, unsigned char lt_address)
{
    PHONE(h);
    if (!p->bt || hop_channels[0] > 78 || pattern > 4 || packet_type > 15)
        return 0;
    transmit(2402 + hop_channels[0], power > 10 ? 10 : power);
    return 1;
}

unsigned char QLIB_FTM_BT_PROD_TEST_SUBCOMMAND_TEST_STOP(void *h)
{
    PHONE(h);
    air.tx_on = 0;
    return p->bt;
}

/* ---- FTM RF: a mode id (band) and a channel, then the transmitter at the band's maximum:
 * GSM 33 dBm low bands, 30 dBm high bands, in bursts; the others 23 dBm. */
typedef struct { int mode; unsigned short band; } rf_mode_t;
static const rf_mode_t rf_modes[] = {
    {18, 4}, {10, 0}, {11, 2}, {12, 3},                                      /* GSM */
    {9, 100}, {16, 101}, {28, 103}, {22, 104}, {29, 107},                    /* WCDMA */
    {34, 900}, {43, 901}, {44, 902}, {42, 903}, {45, 904}, {35, 906}, {47, 907}, {50, 911},
    {36, 912}, {37, 916}, {55, 918}, {56, 919}, {38, 937}, {74, 938}, {39, 939}, {76, 940}, /* LTE */
    {5, 200}, {6, 201},                                                     /* CDMA */
    {90, 1001}, {91, 1006},                                                 /* TD-SCDMA */
    {0, 0}};

unsigned char QLIB_FTM_SET_MODE(void *h, short mode)
{
    PHONE(h);
    for (int i = 0; rf_modes[i].mode; i++)
        if (rf_modes[i].mode == mode && p->mode == 3) {
            p->rf_mode = mode;
            return 1;
        }
    return 0;
}

unsigned char QLIB_FTM_SET_CHAN(void *h, unsigned short channel)
{
    PHONE(h);
    p->rf_channel = channel;
    return p->rf_mode != 0;
}

unsigned char QLIB_FTM_SET_TX_ON(void *h)
{
    PHONE(h);
    for (int i = 0; rf_modes[i].mode; i++)
        if (rf_modes[i].mode == p->rf_mode) {
            unsigned short band = rf_modes[i].band;
            double mhz = channel_mhz(band, p->rf_channel, 1);
            if (mhz <= 0)
                return 0;
            transmit(mhz, band <= 4 ? (band == 2 || band == 3 ? 30 : 33) : 23);
            if (band <= 4)
                air.tx_duty = 1.0 / 8;
            return 1;
        }
    return 0;
}

unsigned char QLIB_FTM_SET_TX_OFF(void *h)
{
    PHONE(h);
    air.tx_on = 0;
    return 1;
}
