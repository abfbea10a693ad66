-- A GenGET database in its plainest working form: the SNMP agents table that Views.GenGet.Agents reads.
CREATE TABLE SnmpAgents (Address varchar(50), Name varchar(200));
