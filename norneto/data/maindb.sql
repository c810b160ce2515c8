-- The display program's database. The build makes data/maindb.mdb (an SQLite file) from it.
CREATE TABLE 叫班计划表 (车次 text, 机车号 text, 司机 text, 叫班时间 datetime, 出勤时间 datetime, 备注 text);
INSERT INTO 叫班计划表 VALUES ('K1234', 'DF4-3021', '张建国', '2026-12-18 06:10:00', '2026-12-18 06:40:00', '');
INSERT INTO 叫班计划表 VALUES ('T57', 'SS9-0112', '李明', '2026-12-18 07:25:00', '2026-12-18 07:55:00', '担当');
INSERT INTO 叫班计划表 VALUES ('Z89', 'HXD3-1456', '王强', '2026-12-18 09:00:00', '2026-12-18 09:30:00', '');
INSERT INTO 叫班计划表 VALUES ('K688', 'DF11-0307', '赵卫东', '2026-12-18 12:40:00', '2026-12-18 13:10:00', '添乘');
INSERT INTO 叫班计划表 VALUES ('2145', 'SS4-0526', '刘洋', '2026-12-18 15:05:00', '2026-12-18 15:35:00', '');
CREATE TABLE 行车安全 (编号 integer PRIMARY KEY, 起始日期 datetime, 安全天 text);
INSERT INTO 行车安全 VALUES (1, '2019-03-01 00:00:00', '');
INSERT INTO 行车安全 VALUES (2, '2021-07-15 00:00:00', '');
INSERT INTO 行车安全 VALUES (3, '2024-01-08 00:00:00', '');
CREATE TABLE 劳动安全 (编号 integer PRIMARY KEY, 起始日期 datetime, 安全天 text);
INSERT INTO 劳动安全 VALUES (1, '2018-10-20 00:00:00', '');
INSERT INTO 劳动安全 VALUES (2, '2022-05-03 00:00:00', '');
