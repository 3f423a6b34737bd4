-- Schema and sample rows of lorrolor.db, which is created from this file the first time.
CREATE TABLE fund (fund_id TEXT PRIMARY KEY, fund_no TEXT, fund_name TEXT);
CREATE TABLE fund_grant (plugin_id TEXT, fund_id TEXT, type INTEGER);
CREATE TABLE nav (fund_id TEXT, nav_date TEXT, seq INTEGER, item TEXT, amount REAL);
CREATE TABLE report_param (report_code TEXT, fund_id TEXT, key TEXT, value TEXT,
    PRIMARY KEY (report_code, fund_id, key));

INSERT INTO fund VALUES ('1', '001', '稳健成长基金'), ('2', '002', '货币市场基金'), ('3', '003', '指数增强基金');
INSERT INTO fund_grant VALUES ('MutiFundReport', '1', 0), ('MutiFundReport', '2', 0), ('OtherReport', '3', 0);
INSERT INTO nav VALUES
    ('1', '2026-11-30', 1, '资产合计', 125000000), ('1', '2026-11-30', 2, '负债合计', 5000000),
    ('1', '2026-11-30', 3, '资产净值', 120000000),
    ('2', '2026-11-30', 1, '资产合计', 80000000), ('2', '2026-11-30', 2, '负债合计', 2000000),
    ('2', '2026-11-30', 3, '资产净值', 78000000),
    ('1', '2026-12-01', 1, '资产合计', 126000000), ('1', '2026-12-01', 2, '负债合计', 4000000),
    ('1', '2026-12-01', 3, '资产净值', 122000000);
