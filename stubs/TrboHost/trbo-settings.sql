-- Settings of the TRBO module (ModuleID 16) for the SQL Server stand-in, run after GW.sql: one IP Site
-- Connect connection "Site 1" (Source 1) joining the master repeater stand-in (stubs/TrboRepeater) on
-- 127.0.0.1:50000 from local UDP port 50001 as peer/radio 100, system BEE00-1404, zone 1, site 1,
-- keep-alives every 6 s, no authentication key. The rows are the settings tree the module reads
-- (a "Connection" row and its children).
INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES (1600, 16, 0, 'Connection', 'Site 1');
INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES (1601, 16, 1600, 'Enabled', '1');
INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES (1602, 16, 1600, 'Source', '1');
INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES (1603, 16, 1600, 'IPAddress', '127.0.0.1');
INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES (1604, 16, 1600, 'Port', '50000');
INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES (1605, 16, 1600, 'LocalPort', '50001');
INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES (1606, 16, 1600, 'PeerID', '100');
INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES (1607, 16, 1600, 'RadioID', '100');
INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES (1608, 16, 1600, 'Authentication', '');
INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES (1609, 16, 1600, 'WACNID', 'BEE00');
INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES (1610, 16, 1600, 'SYSTEMID', '1404');
INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES (1611, 16, 1600, 'ZoneID', '1');
INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES (1612, 16, 1600, 'SiteID', '1');
INSERT INTO [Core.ModuleSettings] (ID, ModuleID, Parent, FieldName, FieldValue) VALUES (1613, 16, 1600, 'FirewallTimer', '6');
