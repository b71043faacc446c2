/* Stand-in for the MES client library \dll\SqlServerDll.dll: the factory's MES server can't be
 * had here. Its database is an SQLite file on this machine, MES_DIR/<database>.db (MES_DIR
 * defaults to the current folder), made from mes.sql and seed.sql; only a server name that is
 * this machine reaches it. Only the calls that DbHerlpClass makes are exported, with the record
 * layouts of DataBaseHelper (mes_structs.h). Calls return 0 (or true) on success. */
#define _GNU_SOURCE
#include <sqlite3.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include "mes_structs.h"

/* ONLINE_STATION values of DataBaseHelper */
enum { GSMTEST = 5, TDTEST = 6, WCDMATEST = 7, LTETEST = 8, LTEFDDTEST = 9, COUPLING = 19, WCDMACOUPLING = 21,
       CURRENTTEST = 24, GPSTEST = 27 };

static sqlite3 *db;
static sqlite3_stmt *orders; /* the order list being walked */
static char work_order[64];  /* the order last read: the one results belong to */

static void copy(char *target, size_t size, const unsigned char *text)
{
    snprintf(target, size, "%s", text ? (const char *)text : "");
}

static void host_name(char *name, size_t size)
{
    if (gethostname(name, size) != 0)
        name[0] = 0;
}

static int is_this_machine(const char *server)
{
    char host[256];
    host_name(host, sizeof host);
    return !strcmp(server, "localhost") || !strcmp(server, "127.0.0.1") || !strcmp(server, ".")
        || !strcmp(server, "(local)") || !strcmp(server, host);
}

static sqlite3_stmt *query(const char *sql)
{
    sqlite3_stmt *statement = NULL;
    if (!db || sqlite3_prepare_v2(db, sql, -1, &statement, NULL) != SQLITE_OK)
        return NULL;
    return statement;
}

/* Logs in with a user of the users table. */
int SqlConnect(const char *user, const char *password, const char *server, const char *database)
{
    char path[4096];
    const char *dir = getenv("MES_DIR");
    if (db || !is_this_machine(server) || strchr(database, '/'))
        return db != NULL;
    snprintf(path, sizeof path, "%s/%s.db", dir ? dir : ".", database);
    if (sqlite3_open_v2(path, &db, SQLITE_OPEN_READWRITE, NULL) != SQLITE_OK) {
        sqlite3_close(db);
        db = NULL;
        return 0;
    }
    sqlite3_stmt *login = query("select 1 from users where name = ? and password = ?");
    int ok = 0;
    if (login) {
        sqlite3_bind_text(login, 1, user, -1, SQLITE_STATIC);
        sqlite3_bind_text(login, 2, password, -1, SQLITE_STATIC);
        ok = sqlite3_step(login) == SQLITE_ROW;
        sqlite3_finalize(login);
    }
    if (!ok) {
        sqlite3_close(db);
        db = NULL;
    }
    return ok;
}

int SqlReleaseConnect(void)
{
    sqlite3_finalize(orders);
    orders = NULL;
    sqlite3_close(db);
    db = NULL;
    return 1;
}

int GetHostName(char *name)
{
    host_name(name, 128);
    return name[0] != 0;
}

/* The line (and station) that the hosts table gives this machine or pchost. */
int SqlGetLineInfo(const char *pchost, char *station, char *line, int *id)
{
    sqlite3_stmt *s = query("select station, line, rowid from hosts where host = ?");
    int found = 0;
    if (!s)
        return -1;
    sqlite3_bind_text(s, 1, pchost, -1, SQLITE_STATIC);
    if (sqlite3_step(s) == SQLITE_ROW) {
        copy(station, 128, sqlite3_column_text(s, 0));
        copy(line, 128, sqlite3_column_text(s, 1));
        *id = sqlite3_column_int(s, 2);
        found = 1;
    }
    sqlite3_finalize(s);
    return found ? 0 : -1;
}

int SqlGetLine(char *line)
{
    char host[128], station[128];
    int id;
    host_name(host, sizeof host);
    return SqlGetLineInfo(host, station, line, &id);
}

/* Each call gives the next order of that state; -1 once they are all given. */
static int next_order(const char *table, char *name, int state)
{
    if (!orders) {
        char sql[128];
        snprintf(sql, sizeof sql, "select name from %s where state = ? order by name", table);
        if (!(orders = query(sql)))
            return -1;
        sqlite3_bind_int(orders, 1, state);
    }
    if (sqlite3_step(orders) == SQLITE_ROW) {
        copy(name, 40, sqlite3_column_text(orders, 0));
        return 0;
    }
    sqlite3_finalize(orders);
    orders = NULL;
    return -1;
}

int SqlGetNextWOName(char *name, int state) { return next_order("work_orders", name, state); }
int SqlGetNextFpWOName(char *name, int state) { return next_order("fp_work_orders", name, state); }

static int read_order(const char *table, const char *name, char *id, char *number, size_t number_size, char *model,
                      char *hw, char *sw, char *quantity)
{
    char sql[160];
    snprintf(sql, sizeof sql, "select rowid, name, model, hw_version, sw_version, quantity from %s where name = ?", table);
    sqlite3_stmt *s = query(sql);
    int found = 0;
    if (!s)
        return -1;
    sqlite3_bind_text(s, 1, name, -1, SQLITE_STATIC);
    if (sqlite3_step(s) == SQLITE_ROW) {
        copy(id, 10, sqlite3_column_text(s, 0));
        copy(number, number_size, sqlite3_column_text(s, 1));
        copy(model, 20, sqlite3_column_text(s, 2));
        copy(hw, 20, sqlite3_column_text(s, 3));
        copy(sw, 100, sqlite3_column_text(s, 4));
        copy(quantity, 10, sqlite3_column_text(s, 5));
        copy(work_order, sizeof work_order, sqlite3_column_text(s, 1));
        found = 1;
    }
    sqlite3_finalize(s);
    return found ? 0 : -1;
}

int SqlReadWOItems(const char *name, WO_STRUCT *wo)
{
    return read_order("work_orders", name, wo->szID, wo->OrderNumber, sizeof wo->OrderNumber, wo->Model, wo->HwVersion,
                      wo->SwVersion, wo->OrderQuantity);
}

int SqlReadFpWOItems(const char *name, FPWO_STRUCT *wo)
{
    return read_order("fp_work_orders", name, wo->szID, wo->FpOrderNumber, sizeof wo->FpOrderNumber, wo->Model,
                      wo->HwVersion, wo->SwVersion, wo->OrderQuantity);
}

/* A record of sn at station: into results, or into statistics for the statistic calls. */
static int record(const char *table, const char *sn, int station, const char *passfail, const char *error_code,
                  const char *detail, const char *line)
{
    char sql[200], host[128];
    if (!passfail[0])
        return 0;
    host_name(host, sizeof host);
    snprintf(sql, sizeof sql, "insert into %s (sn, station, passfail, error_code, detail, line, host, work_order)"
             " values (?, ?, ?, ?, ?, ?, ?, ?)", table);
    sqlite3_stmt *s = query(sql);
    if (!s)
        return -1;
    const char *values[] = { sn, NULL, passfail, error_code, detail, line, host, work_order };
    for (int i = 0; i < 8; i++)
        if (i == 1)
            sqlite3_bind_int(s, 2, station);
        else
            sqlite3_bind_text(s, i + 1, values[i], -1, SQLITE_STATIC);
    int done = sqlite3_step(s) == SQLITE_DONE;
    sqlite3_finalize(s);
    return done ? 0 : -1;
}

static int cft(const char *table, const char *sn, const CFTRESULT_STRUCT *r, const char *line, int coupling)
{
    const struct { const char *passfail; int station, coupled; } items[] = {
        { r->gsmpassfail, GSMTEST, COUPLING }, { r->tdpassfail, TDTEST, -1 }, { r->wcdmapassfail, WCDMATEST, WCDMACOUPLING },
        { r->ltepassfail, LTETEST, -1 }, { r->ltefddpassfail, LTEFDDTEST, -1 } };
    int result = 0, any = 0;
    for (int i = 0; i < 5; i++) {
        char passfail[11];
        snprintf(passfail, sizeof passfail, "%.10s", items[i].passfail);
        if (!passfail[0] || (coupling && items[i].coupled < 0))
            continue;
        any = 1;
        result |= record(table, sn, coupling ? items[i].coupled : items[i].station, passfail, r->szErrorCode, r->szErrMessage, line);
    }
    return any ? result : -1;
}

int SqlWriteCftResult(const char *sn, CFTRESULT_STRUCT r, const char *line) { return cft("results", sn, &r, line, 0); }
int SqlWriteCftResultStatistic(const char *sn, CFTRESULT_STRUCT r, const char *line) { return cft("statistics", sn, &r, line, 0); }
int SqlWriteCouplingResult(const char *sn, CFTRESULT_STRUCT r, const char *line) { return cft("results", sn, &r, line, 1); }
int SqlWriteCouplingResultStatistic(const char *sn, CFTRESULT_STRUCT r, const char *line) { return cft("statistics", sn, &r, line, 1); }

int SqlWriteWBGFResult(const char *sn, WBGFRESULT_STRUCT r)
{
    char passfail[11], line[128] = "", station[128];
    int id;
    snprintf(passfail, sizeof passfail, "%.10s", r.gpspassfail);
    if (!passfail[0])
        return -1;
    host_name(station, sizeof station);
    SqlGetLineInfo(station, station, line, &id);
    return record("results", sn, GPSTEST, passfail, "", r.fgpstesttime, line);
}

static int current(const char *table, const char *sn, const char *flag, const CURRENTINFO_STRUCT *c, const char *line)
{
    char detail[200];
    snprintf(detail, sizeof detail, "PowerOn=%.11s;Talk=%.11s;Sleep=%.11s;Leak=%.11s;Charge=%.11s", c->szPowerOn, c->szTalk,
             c->szSleep, c->szLeak, c->szCharge);
    return record(table, sn, CURRENTTEST, flag, c->szErrorCode, detail, line);
}

int SqlWriteCurrentStruct(const char *sn, const char *flag, CURRENTINFO_STRUCT c, const char *line) { return current("results", sn, flag, &c, line); }
int SqlWriteCurrentStatistic(const char *sn, const char *flag, CURRENTINFO_STRUCT c, const char *line) { return current("statistics", sn, flag, &c, line); }

/* The station before nStation on the route of the current order (0 when none): the route is the
 * order's list of ONLINE_STATION values in their sequence. */
static int station_before(int station)
{
    sqlite3_stmt *s = query("select route from work_orders where name = ?1 union all select route from fp_work_orders where name = ?1");
    int before = 0;
    if (!s)
        return 0;
    sqlite3_bind_text(s, 1, work_order, -1, SQLITE_STATIC);
    if (sqlite3_step(s) == SQLITE_ROW && sqlite3_column_text(s, 0)) {
        char route[256], *saveptr = NULL;
        int previous = 0;
        copy(route, sizeof route, sqlite3_column_text(s, 0));
        for (char *item = strtok_r(route, ",", &saveptr); item; item = strtok_r(NULL, ",", &saveptr)) {
            if (atoi(item) == station) {
                before = previous;
                break;
            }
            previous = atoi(item);
        }
    }
    sqlite3_finalize(s);
    return before;
}

/* 0 (flag 1) when the unit (nByItem 0: by its serial) passed the station before nStation on the
 * order's route the last time it was there, or when nStation has none before it. */
int SqlCheckForeByItem(const char *number, int by_item, int station, int *flag)
{
    int before = station_before(station);
    *flag = before == 0;
    if (before == 0 || by_item != 0)
        return *flag ? 0 : -1;
    sqlite3_stmt *s = query("select passfail from results where sn = ? and station = ? order by id desc limit 1");
    if (!s)
        return -1;
    sqlite3_bind_text(s, 1, number, -1, SQLITE_STATIC);
    sqlite3_bind_int(s, 2, before);
    if (sqlite3_step(s) == SQLITE_ROW)
        *flag = !strcmp((const char *)sqlite3_column_text(s, 0), "pass");
    sqlite3_finalize(s);
    return *flag ? 0 : -1;
}

int SqlGetUser(const char *name, char *password, int *level, char *note)
{
    sqlite3_stmt *s = query("select password, level, note from users where name = ?");
    int found = 0;
    if (!s)
        return -1;
    sqlite3_bind_text(s, 1, name, -1, SQLITE_STATIC);
    if (sqlite3_step(s) == SQLITE_ROW) {
        copy(password, 30, sqlite3_column_text(s, 0));
        *level = sqlite3_column_int(s, 1);
        copy(note, 30, sqlite3_column_text(s, 2));
        found = 1;
    }
    sqlite3_finalize(s);
    return found ? 0 : -1;
}

/* Statistic records of host, line and order between the two times (as .NET writes them), of the
 * stations whose items are set: their count and how many passed. */
static int statistic(const char *host, const char *line, const char *order, const char *begin, const char *end,
                     const int *items, const int *stations, long long *total, long long *passed)
{
    char in[64] = "";
    for (int i = 0; i < 5; i++)
        if (items[i] && stations[i] >= 0)
            snprintf(in + strlen(in), sizeof in - strlen(in), "%s%d", in[0] ? "," : "", stations[i]);
    char sql[400];
    snprintf(sql, sizeof sql, "select count(*), coalesce(sum(passfail = 'pass'), 0) from statistics where host = ? and line = ?"
             " and work_order = ? and station in (%s) and time between ? and ?", in);
    sqlite3_stmt *s = query(sql);
    if (!s)
        return -1;
    const char *formats[] = { "%m/%d/%Y %I:%M:%S %p", "%m/%d/%Y %H:%M:%S", "%Y-%m-%d %H:%M:%S", "%Y/%m/%d %H:%M:%S" };
    const char *bounds[] = { begin, end };
    for (int b = 0; b < 2; b++) {
        struct tm tm;
        char text[32] = "";
        for (int f = 0; f < 4 && !text[0]; f++) {
            memset(&tm, 0, sizeof tm);
            const char *rest = strptime(bounds[b], formats[f], &tm);
            if (rest && !*rest)
                strftime(text, sizeof text, "%Y-%m-%d %H:%M:%S", &tm);
        }
        sqlite3_bind_text(s, 4 + b, text[0] ? text : (b ? "9999" : "0000"), -1, SQLITE_TRANSIENT);
    }
    sqlite3_bind_text(s, 1, host, -1, SQLITE_STATIC);
    sqlite3_bind_text(s, 2, line, -1, SQLITE_STATIC);
    sqlite3_bind_text(s, 3, order, -1, SQLITE_STATIC);
    int ok = sqlite3_step(s) == SQLITE_ROW;
    if (ok) {
        *total = sqlite3_column_int64(s, 0);
        *passed = sqlite3_column_int64(s, 1);
    }
    sqlite3_finalize(s);
    return ok ? 0 : -1;
}

int SqlGetCftStatistic(const char *host, const char *line, const char *order, const char *begin, const char *end,
                       const int *items, long long *total, long long *passed)
{
    const int stations[] = { GSMTEST, TDTEST, WCDMATEST, LTETEST, LTEFDDTEST };
    return statistic(host, line, order, begin, end, items, stations, total, passed);
}

int SqlGetCouplingStatistic(const char *host, const char *line, const char *order, const char *begin, const char *end,
                            const int *items, long long *total, long long *passed)
{
    const int stations[] = { COUPLING, -1, WCDMACOUPLING, -1, -1 };
    return statistic(host, line, order, begin, end, items, stations, total, passed);
}
