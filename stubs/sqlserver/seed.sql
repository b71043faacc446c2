-- A small MES: station users, orders of both kinds (state 1 open, 0 closed) with their routes
-- (WRITESN 4, GSMTEST 5, WCDMATEST 7, LTETEST 8, COUPLING 19, CURRENTTEST 24, GPSTEST 27), a
-- line for the host "station-pc" (the README adds this machine's own host name), and the
-- serial written for the sample phone of stubs/phone.
INSERT INTO users VALUES ('station', 'station', 1, 'test station'), ('admin', 'admin123', 9, 'engineer');
INSERT INTO hosts VALUES ('station-pc', 'GSM', 'L01');
INSERT INTO work_orders VALUES ('WO2026120001', 1, 'RALSARIA', 'V1.0', 'RALSARIA_SW_V1.2.3', '500', '4,5,7,8'),
    ('WO2026120002', 1, 'RALSARIA', 'V1.1', 'RALSARIA_SW_V1.2.4', '300', '4,5,7,8'),
    ('WO2026110009', 0, 'RALSARIA', 'V1.0', 'RALSARIA_SW_V1.1.0', '100', '4,5,7,8');
INSERT INTO fp_work_orders VALUES ('FP2026120001', 1, 'RALSARIA', 'V1.0', 'RALSARIA_SW_V1.2.3', '500', '24,19,27'),
    ('FP2026110007', 0, 'RALSARIA', 'V1.0', 'RALSARIA_SW_V1.1.0', '200', '24,19,27');
INSERT INTO results (sn, station, passfail, line, host, work_order) VALUES ('PSN20261213001', 4, 'pass', 'L01', 'station-pc', 'WO2026120001');
