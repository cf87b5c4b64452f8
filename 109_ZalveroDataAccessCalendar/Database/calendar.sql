-- Calendar database in its plainest working form for PostgreSQL, which stands in for the Pervasive
-- PSQL server (stubs/PervasiveDataSqlClient). It holds what CalendarDAL reads for the complaints
-- reported in a date range: the procedure of that name as a function, and the complaint type view;
-- and a user's calendar rights ("0" none, "1" view, "2" edit per entry sub group) for the calendar definition.
-- Parameter names are quoted: Npgsql calls a procedure with its callers' names ("AgencyCode" => $3).
-- Dates come as 'yyyy-MM-dd' text; the end day is included.
-- Load: psql -d <database> -f calendar.sql

CREATE TABLE FireComplntTypes (ComplaintType text PRIMARY KEY, Description text NOT NULL);
CREATE VIEW vw_FireComplntTypes AS SELECT ComplaintType, Description FROM FireComplntTypes;

CREATE TABLE FireComplaint (ComplaintNum text PRIMARY KEY, ComplaintType text NOT NULL, CallNumber text DEFAULT '',
    Status text DEFAULT '', OfficerId text DEFAULT '', ReportedTime timestamp, SiteNum text DEFAULT '',
    Location text DEFAULT '', StreetAddress text DEFAULT '', Jurisdiction text DEFAULT '', District text DEFAULT '',
    AgencyCode text NOT NULL);

CREATE FUNCTION usp_GetComplaintsReported("pstartdate" text, "penddate" text, "AgencyCode" text)
RETURNS TABLE ("ComplaintNum" text, "ComplaintType" text, "CallNumber" text, "Status" text, "OfficerId" text,
    "ReportedTime" timestamp, "Description" text, "SiteNum" text, "Location" text, "StreetAddress" text,
    "Jurisdiction" text, "District" text) AS $$
    SELECT c.ComplaintNum, c.ComplaintType, c.CallNumber, c.Status, c.OfficerId, c.ReportedTime,
        coalesce(t.Description, ''), c.SiteNum, c.Location, c.StreetAddress, c.Jurisdiction, c.District
    FROM FireComplaint c LEFT JOIN FireComplntTypes t ON t.ComplaintType = c.ComplaintType
    WHERE c.AgencyCode = $3 AND c.ReportedTime >= $1::date AND c.ReportedTime < $2::date + 1
    ORDER BY c.ReportedTime
$$ LANGUAGE sql;

CREATE TABLE FireJournalSecurity (UserID text NOT NULL, SecurityID text NOT NULL, Access text NOT NULL,
    PRIMARY KEY (UserID, SecurityID));

CREATE FUNCTION usp_GetFireJournalSecurity("UserID" text) RETURNS TABLE ("SecurityID" text, "Access" text) AS $$
    SELECT SecurityID, Access FROM FireJournalSecurity WHERE UserID = $1 ORDER BY SecurityID
$$ LANGUAGE sql;
