-- Mail database in its plainest working form for PostgreSQL, which stands in for the Pervasive
-- PSQL server (stubs/PervasiveDataSqlClient). It holds the tables and the procedures that the
-- mail data layer (061) and LegacyAPI (037) call for a logon, as functions of the same names;
-- the common, personnel and security files that installation.config names live in it too.
-- Parameter names are quoted: Npgsql calls a procedure with its callers' names ("LogOnID" => $1).
-- Load: psql -d <database> -f mail.sql

-- Pervasive answers count(*) as INTEGER, which the callers unbox as Int32.
CREATE FUNCTION int_count_step(integer) RETURNS integer AS 'SELECT $1 + 1' LANGUAGE sql IMMUTABLE;
CREATE AGGREGATE public.count(*) (SFUNC = int_count_step, STYPE = integer, INITCOND = '0');
DO $$ BEGIN EXECUTE format('ALTER DATABASE %I SET search_path = public, pg_catalog', current_database()); END $$;

-- common (CMN): logons, settings, mail user map
CREATE TABLE Logon (LogonID text PRIMARY KEY, UserPassword text, ActiveYN text DEFAULT 'Y',
    EnabledYN text DEFAULT 'Y', AccountLockedYN text DEFAULT 'N', LastLogonDate text, LogonFailures integer DEFAULT 0);
CREATE TABLE LogonHistory (LogonID text, LogonType text, LogonDate text, LogonTime text, LogonSec text,
    NetworkID text, WorkstationID text, LogonStatus text, LogonError text);
CREATE TABLE Setting (AgencyCode text, UserID text, System text, SettingID text, SeqOrCode text, SettingValue text);
CREATE TABLE MailUserMap (UserGuid text, LogonID text, OfficerID text, System text, OrganizationID text, AgencyCode text);

CREATE FUNCTION usp_GetSetting("AgencyCode" text, "UserID" text, "System" text, "SettingID" text, "SeqOrCode" text)
RETURNS TABLE ("SettingValue" text) AS $$
    SELECT s.SettingValue FROM Setting s WHERE s.AgencyCode = $1 AND s.UserID = $2 AND s.System = $3
        AND s.SettingID = $4 AND s.SeqOrCode = $5
$$ LANGUAGE sql;

CREATE FUNCTION usp_ValidateLogin("LogonID" text)
RETURNS TABLE ("UserPassword" text, "ActiveYN" text, "EnabledYN" text, "AccountLockedYN" text) AS $$
    SELECT l.UserPassword, l.ActiveYN, l.EnabledYN, l.AccountLockedYN FROM Logon l WHERE upper(l.LogonID) = upper($1)
$$ LANGUAGE sql;

CREATE FUNCTION usp_LogonAttempt("LogOnId" text, "LogonType" text, "LogonDate" text, "LogonTime" text, "LogonSec" text,
    "NetworkID" text, "WorkstationId" text, "LogonStatus" text, "LogonError" text) RETURNS void AS $$
    INSERT INTO LogonHistory VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9);
    UPDATE Logon SET LogonFailures = CASE WHEN $8 = '0' THEN 0 ELSE LogonFailures + 1 END WHERE upper(LogonID) = upper($1);
$$ LANGUAGE sql;

CREATE FUNCTION usp_TrackLogon("LogonId" text, "LogonDate" text, "LogonFailures" integer) RETURNS void AS $$
    UPDATE Logon SET LastLogonDate = $2, LogonFailures = $3 WHERE upper(LogonID) = upper($1);
$$ LANGUAGE sql;

CREATE FUNCTION usp_GetMailUserId("LogOnID" text) RETURNS TABLE ("UserGuid" text) AS $$
    SELECT m.UserGuid FROM MailUserMap m WHERE upper(m.LogonID) = upper($1)
$$ LANGUAGE sql;

-- by logon id, else by officer id, within the system and agency
CREATE FUNCTION usp_GetMailUserMap("LogOnID" text, "OfficerId" text, "System" text, "AgencyCode" text)
RETURNS TABLE (userguid text, logonid text, officerid text, system text, organizationid text) AS $$
    SELECT m.UserGuid, m.LogonID, m.OfficerID, m.System, m.OrganizationID FROM MailUserMap m
    WHERE m.System = $3 AND m.AgencyCode = $4
      AND (upper(m.LogonID) = upper($1) OR ($1 = '' AND m.OfficerID = $2))
$$ LANGUAGE sql;

-- personnel (FFCODES)
CREATE TABLE FFCodes (ID text PRIMARY KEY, LogonID text, WorkStatus text DEFAULT 'A', FirstName text, LastName text);

CREATE FUNCTION usp_GetFFCodesFromLoginId("LogOnId" text)
RETURNS TABLE ("ID" text, "WorkStatus" text, "FirstName" text, "LastName" text) AS $$
    SELECT f.ID, f.WorkStatus, f.FirstName, f.LastName FROM FFCodes f WHERE upper(f.LogonID) = upper($1)
$$ LANGUAGE sql;

-- security (SECURITY): the mail rights, in the column order ZalveroSecurity reads
CREATE TABLE MailSecurity (OfficerId text PRIMARY KEY, UtilizeEmailYN text, ViewEmailRecipYN text, PurgeMailYN text,
    MailGroupsYN text, MailFoldersYN text, IncludeOriginalMsg text, AddWordToDictionaryYN text, AgencyCode text);

CREATE FUNCTION usp_GetMailSecurity("OfficerId" text) RETURNS SETOF MailSecurity AS $$
    SELECT * FROM MailSecurity s WHERE s.OfficerId = $1
$$ LANGUAGE sql;

-- mail: users and organizations
CREATE TABLE Organization (OrganizationID uuid PRIMARY KEY, DisplayNameShort text, DisplayNameLong text);
CREATE TABLE Users (UserID uuid PRIMARY KEY, DisplayName text, Status integer);
CREATE TABLE UserOrganization (UserID uuid, OrganizationID uuid);

CREATE FUNCTION USP_User_SEL("UserID" uuid, "DisplayName" text, "Status" integer)
RETURNS TABLE (userid uuid, displayname text, status integer) AS $$
    SELECT u.UserID, u.DisplayName, u.Status FROM Users u
    WHERE ($1 IS NULL OR u.UserID = $1) AND ($2 IS NULL OR u.DisplayName = $2) AND ($3 IS NULL OR u.Status = $3)
$$ LANGUAGE sql;

CREATE FUNCTION USP_UserOrganization_SEL("UserID" uuid)
RETURNS TABLE ("OrganizationID" uuid, "DisplayName" text) AS $$
    SELECT o.OrganizationID, o.DisplayNameLong FROM UserOrganization uo JOIN Organization o ON o.OrganizationID = uo.OrganizationID
    WHERE uo.UserID = $1
$$ LANGUAGE sql;

CREATE FUNCTION USP_Organization_SEL("OrganizationID" uuid)
RETURNS TABLE (organizationid uuid, "DisplayNameShort" text, "DisplayNameLong" text) AS $$
    SELECT o.OrganizationID, o.DisplayNameShort, o.DisplayNameLong FROM Organization o WHERE $1 IS NULL OR o.OrganizationID = $1
$$ LANGUAGE sql;
