/* Stand-in for the LitePoint IQmeasure library (\dll\IQmeasure.dll): the IQ2010 WLAN/BT/GPS
 * tester is a device that can't be had here. It answers at the address IQ_TESTER names (none
 * when unset). Its generator and analyzer work on the "air" of the phone stand-in (libqmsl):
 * a capture takes the phone's signal as it reaches the tester, and every measurement is computed
 * from that capture and the analyzer settings. Only the LP_* calls that IQ2010 makes are here;
 * return codes follow IQMEASURE_ERROR_CODES. */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <arpa/inet.h>

enum { ERR_OK = 0, ERR_NO_CONNECTION = 1, ERR_NOT_INITIALIZED = 2, ERR_CAPTURE_FAILED = 8, ERR_NO_CAPTURE_DATA = 9,
       ERR_NO_VALID_ANALYSIS = 12, ERR_INVALID_IP_ADDRESS = 20, ERR_INVALID_RF_PORT_SETTING = 65, ERR_GPS = 52 };
#define NA_NUMBER -99999.99

int AIR_PhoneSignal(double *mhz, double *dbm);
void AIR_Generator(double mhz, double dbm);

static int initialized, connected, gps_active;
static double vsa_mhz, vsa_ref_dbm;
static int captured;
static double cap_dbm, cap_offset_mhz, cap_snr;
static enum { NONE, WLAN_BAG, WLAN_N, BT } analysis;

int LP_Init(int type, int control)
{
    initialized = 1;
    return ERR_OK;
}

int LP_InitTester(const char *ip, int connection)
{
    struct in_addr addr;
    const char *tester = getenv("IQ_TESTER");
    if (!initialized)
        return ERR_NOT_INITIALIZED;
    if (inet_pton(AF_INET, ip, &addr) != 1)
        return ERR_INVALID_IP_ADDRESS;
    connected = tester && strcmp(tester, ip) == 0;
    return connected ? ERR_OK : ERR_NO_CONNECTION;
}

int LP_GetVersion(char *buffer, int size)
{
    if (!connected)
        return 0;
    snprintf(buffer, size, "IQmeasure stand-in 1.0, tester %s", getenv("IQ_TESTER"));
    return 1;
}

int LP_GPS_SetActivate(void)
{
    if (!connected)
        return ERR_NO_CONNECTION;
    gps_active = 1;
    return ERR_OK;
}

int LP_GPS_SetDeactivate(void)
{
    if (!connected)
        return ERR_NO_CONNECTION;
    gps_active = 0;
    AIR_Generator(0, -200);
    return ERR_OK;
}

/* A tone freq_offset kHz from L1 at power_dbm on the phone's side of a path_loss_db cable. */
int LP_GPS_ContinueWave(double power_dbm, double path_loss_db, int trigger, int freq_offset_khz)
{
    if (!gps_active)
        return ERR_GPS;
    AIR_Generator(1575.42 + freq_offset_khz / 1000.0, power_dbm + path_loss_db);
    return ERR_OK;
}

int LP_SetVsa(double freq_hz, double ampl_dbm, int port, double ext_atten_db, double trigger_db, double pre_time, double shift_hz)
{
    if (!connected)
        return ERR_NO_CONNECTION;
    if (port < 1 || port > 4)
        return ERR_INVALID_RF_PORT_SETTING;
    vsa_mhz = freq_hz / 1e6;
    vsa_ref_dbm = ampl_dbm;
    captured = 0;
    analysis = NONE;
    return ERR_OK;
}

int LP_SetVsaBluetooth(double freq_hz, double ampl_dbm, int port, double trigger_db, double pre_time)
{
    return LP_SetVsa(freq_hz, ampl_dbm, port, 0, trigger_db, pre_time, 0);
}

/* The phone's signal within 10 MHz of the analyzer frequency; 60 dB of range below the
 * reference level, clipping beyond 3 dB over it. */
int LP_VsaDataCapture(double seconds, int trigger_type, double sample_hz, int ht40, int non_blocking)
{
    double mhz, dbm;
    if (!connected)
        return ERR_NO_CONNECTION;
    captured = AIR_PhoneSignal(&mhz, &dbm) && fabs(mhz - vsa_mhz) <= 10;
    if (!captured)
        return ERR_CAPTURE_FAILED;
    cap_dbm = dbm;
    cap_offset_mhz = mhz - vsa_mhz;
    cap_snr = dbm > vsa_ref_dbm + 3 ? 20 - (dbm - vsa_ref_dbm) : dbm - (vsa_ref_dbm - 60);
    return ERR_OK;
}

static int analyze(int kind)
{
    if (!captured)
        return ERR_NO_CAPTURE_DATA;
    analysis = kind;
    return ERR_OK;
}

int LP_Analyze80211ag(int ph_corr, int ch_est, int sym_tim, int freq_sync, int ampl_track, double pre_start, double pre_stop) { return analyze(WLAN_BAG); }
int LP_Analyze80211b(int eq_taps, int dc_remove, int method, double pre_start, double pre_stop) { return analyze(WLAN_BAG); }
int LP_Analyze80211n(const char *type, const char *mode, int phase_corr, int sym_timing, int ampl_track, int decode,
                     int full_channel, const char *reference, int format, int freq_corr, double pre_start, double pre_stop) { return analyze(WLAN_N); }
int LP_AnalyzeBluetooth(double data_rate, const char *type) { return analyze(BT); }

/* The named result of the last analysis; NA_NUMBER for a name the analysis has not. */
double LP_GetScalarMeasurement(const char *name, int index)
{
    /* the phone's transmitter adds its own error 35 dB down */
    double evm = sqrt(pow(10, -cap_snr / 10) + pow(10, -3.5));
    double offset_hz = cap_offset_mhz * 1e6;
    if (analysis == WLAN_BAG || analysis == WLAN_N) {
        int n = analysis == WLAN_N;
        if (!strcmp(name, n ? "rxRmsPowerDb" : "rmsPowerNoGap")) return cap_dbm;
        if (!strcmp(name, n ? "IQImbal_amplDb" : "ampErr")) return 20 * log10(1 + evm / 2);
        if (!strcmp(name, n ? "freqErrorHz" : "freqErr")) return offset_hz;
        if (!strcmp(name, n ? "PhaseNoiseDeg_RmsAll" : "rmsPhaseNoise")) return evm / sqrt(2) * 180 / M_PI;
        if (!strcmp(name, n ? "evmAvgAll" : "evmAll")) return 20 * log10(evm);
        if (!strcmp(name, n ? "symClockErrorPpm" : "clockErr")) return offset_hz / (vsa_mhz + cap_offset_mhz);
    }
    if (analysis == BT) {
        /* GFSK with a modulation index of 0.32: 160 kHz deviation, narrowed by the error */
        double deviation = 160e3 * (1 - evm);
        if (!strcmp(name, "P_av_no_gap_all_dBm")) return cap_dbm;
        if (!strcmp(name, "freq_estHeader")) return offset_hz;
        if (!strcmp(name, "deltaF1Average")) return deviation;
        if (!strcmp(name, "deltaF2MaxAccess")) return 0.9 * deviation;
        if (!strcmp(name, "maxfreqDriftRate")) return fabs(offset_hz) / 10 + 1e3 * evm;
    }
    return NA_NUMBER;
}
