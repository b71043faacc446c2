-- The MES database of the SqlServerDll stand-in. Stations are ONLINE_STATION values; an order's
-- route lists them in their sequence.
CREATE TABLE users (name TEXT PRIMARY KEY, password TEXT, level INTEGER, note TEXT);
CREATE TABLE hosts (host TEXT PRIMARY KEY, station TEXT, line TEXT);
CREATE TABLE work_orders (name TEXT PRIMARY KEY, state INTEGER, model TEXT, hw_version TEXT, sw_version TEXT, quantity TEXT,
    route TEXT);
CREATE TABLE fp_work_orders (name TEXT PRIMARY KEY, state INTEGER, model TEXT, hw_version TEXT, sw_version TEXT, quantity TEXT,
    route TEXT);
CREATE TABLE results (id INTEGER PRIMARY KEY, sn TEXT, station INTEGER, passfail TEXT, error_code TEXT, detail TEXT,
    line TEXT, host TEXT, work_order TEXT, time TEXT DEFAULT (datetime('now', 'localtime')));
CREATE TABLE statistics (id INTEGER PRIMARY KEY, sn TEXT, station INTEGER, passfail TEXT, error_code TEXT, detail TEXT,
    line TEXT, host TEXT, work_order TEXT, time TEXT DEFAULT (datetime('now', 'localtime')));
