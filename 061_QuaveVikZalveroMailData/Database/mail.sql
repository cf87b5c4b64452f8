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
CREATE TABLE AgencyOrganization (AgencyCode text, System text, OrganizationID text);

CREATE FUNCTION usp_OrgByAgency_SEL("AgencyCode" text, "System" text) RETURNS TABLE ("OrganizationID" text) AS $$
    SELECT a.OrganizationID FROM AgencyOrganization a WHERE upper(a.AgencyCode) = upper($1) AND upper(a.System) = upper($2)
$$ LANGUAGE sql;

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

-- personnel (FFCODES); 067 looks an officer up by "ID" and reads his LogOnID and Troop (his agency)
CREATE TABLE FFCodes ("ID" text PRIMARY KEY, LogonID text, WorkStatus text DEFAULT 'A', FirstName text, LastName text, Troop text);

CREATE FUNCTION usp_GetFFCodesFromLoginId("LogOnId" text)
RETURNS TABLE ("ID" text, "WorkStatus" text, "FirstName" text, "LastName" text) AS $$
    SELECT f."ID", f.WorkStatus, f.FirstName, f.LastName FROM FFCodes f WHERE upper(f.LogonID) = upper($1)
$$ LANGUAGE sql;

-- security (SECURITY): the mail rights, in the column order ZalveroSecurity reads
CREATE TABLE MailSecurity (OfficerId text PRIMARY KEY, UtilizeEmailYN text, ViewEmailRecipYN text, PurgeMailYN text,
    MailGroupsYN text, MailFoldersYN text, IncludeOriginalMsg text, AddWordToDictionaryYN text, AgencyCode text);

CREATE FUNCTION usp_GetMailSecurity("OfficerId" text) RETURNS SETOF MailSecurity AS $$
    SELECT * FROM MailSecurity s WHERE s.OfficerId = $1
$$ LANGUAGE sql;

-- mail: users and organizations
CREATE TABLE Organization (OrganizationID uuid PRIMARY KEY, DisplayNameShort text, DisplayNameLong text, Status integer DEFAULT 1);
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

-- mail: mailboxes, their addresses and folders (FolderType: 1 Inbox, 2 Outbox/sent items, 3 Drafts, 4 Trash)
CREATE TABLE Mailbox (MailboxID uuid PRIMARY KEY, OrganizationID uuid, UserID uuid, DisplayNameShort text,
    DisplayNameLong text, Status integer DEFAULT 1);
CREATE TABLE AddressURL (AddressURLID uuid PRIMARY KEY DEFAULT gen_random_uuid(), AddressURL text, AddressDescription text,
    URLScheme text, URLUser text, URLDomain text, Status integer DEFAULT 1, ModifiedTimeUTC timestamp, ModifiedUserID uuid);
CREATE TABLE MailboxAddressURL (MailboxAddressURLID uuid PRIMARY KEY DEFAULT gen_random_uuid(), AddressURLID uuid,
    MailboxID uuid, DeliveryType integer DEFAULT 0, RoutingType integer DEFAULT 0, Status integer DEFAULT 1,
    ModifiedTimeUTC timestamp, ModifiedUserID uuid);
CREATE TABLE MbFolder (MbFolderID uuid PRIMARY KEY, MbFolderID_Master uuid, OrganizationID uuid, MailboxID uuid,
    MbFolderID_Parent uuid, DisplayNameShort text, DisplayNameLong text, SiblingPosition integer DEFAULT 0,
    FolderType integer, Status integer DEFAULT 1, ModifiedTimeUTC timestamp, ModifiedUserID uuid);

CREATE FUNCTION USP_UserMb_SEL("UserID" uuid) RETURNS SETOF Mailbox AS $$
    SELECT * FROM Mailbox m WHERE m.UserID = $1
$$ LANGUAGE sql;

CREATE FUNCTION USP_Mailbox_SEL("MailboxID" uuid, "OrganizationID" uuid, "Status" integer) RETURNS SETOF Mailbox AS $$
    SELECT * FROM Mailbox m WHERE m.MailboxID = $1 AND ($2 IS NULL OR m.OrganizationID = $2) AND ($3 IS NULL OR m.Status = $3)
$$ LANGUAGE sql;

CREATE FUNCTION USP_Mb_AddrURL_SEL("AddressURL" text) RETURNS SETOF Mailbox AS $$
    SELECT m.* FROM Mailbox m JOIN MailboxAddressURL ma ON ma.MailboxID = m.MailboxID
        JOIN AddressURL a ON a.AddressURLID = ma.AddressURLID WHERE upper(a.AddressURL) = upper($1)
$$ LANGUAGE sql;

CREATE FUNCTION USP_AddressURL_SEL("AddressURLID" uuid, "AddressURL" text, "Status" integer) RETURNS SETOF AddressURL AS $$
    SELECT * FROM AddressURL a WHERE ($1 IS NULL OR a.AddressURLID = $1) AND ($2 IS NULL OR upper(a.AddressURL) = upper($2))
        AND ($3 IS NULL OR a.Status = $3)
$$ LANGUAGE sql;

CREATE FUNCTION USP_MailboxAddressURL_SEL("MailboxAddressURLID" uuid, "AddressURLID" uuid, "MailboxID" uuid, "Status" integer)
RETURNS SETOF MailboxAddressURL AS $$
    SELECT * FROM MailboxAddressURL ma WHERE ($1 IS NULL OR ma.MailboxAddressURLID = $1) AND ($2 IS NULL OR ma.AddressURLID = $2)
        AND ($3 IS NULL OR ma.MailboxID = $3) AND ($4 IS NULL OR ma.Status = $4)
$$ LANGUAGE sql;

-- a null filter matches all; FolderType -1 is any type
CREATE FUNCTION USP_MbFolder_SEL("MbFolderID" uuid, "MbFolderID_Master" uuid, "OrganizationID" uuid, "MailboxID" uuid,
    "MbFolderID_Parent" uuid, "FolderType" integer, "Status" integer) RETURNS SETOF MbFolder AS $$
    SELECT * FROM MbFolder f WHERE ($1 IS NULL OR f.MbFolderID = $1) AND ($2 IS NULL OR f.MbFolderID_Master = $2)
        AND ($3 IS NULL OR f.OrganizationID = $3) AND ($4 IS NULL OR f.MailboxID = $4) AND ($5 IS NULL OR f.MbFolderID_Parent = $5)
        AND ($6 IS NULL OR $6 = -1 OR f.FolderType = $6) AND ($7 IS NULL OR f.Status = $7)
    ORDER BY f.SiblingPosition, f.DisplayNameShort
$$ LANGUAGE sql;

CREATE FUNCTION USP_MbFolder_GET("MbFolderID" uuid) RETURNS SETOF MbFolder AS $$
    SELECT * FROM MbFolder f WHERE f.MbFolderID = $1
$$ LANGUAGE sql;

-- messages, their addressees and actions; a copy in each mailbox (MbMessage) filed in one folder
CREATE TABLE Message (MessageID uuid PRIMARY KEY, MessageID_Parent uuid, AddressURLID_Sender uuid, MessageType integer,
    PriorityType integer, SubjectText text, BodyText text, BodyPlainText text, BodyFormatType integer, CanBeLinked boolean,
    CanBePrinted boolean, CanBeForwarded boolean, CanBeRepliedTo boolean, SendTimeUTC timestamp, SentAction integer,
    Status integer, RecalledTimeUTC timestamp, ModifiedTimeUTC timestamp, ModifiedUserID uuid);
CREATE TABLE MessageAddressee (MessageAddresseeID uuid PRIMARY KEY, MessageID uuid, AddressURLID uuid, AddresseeType integer,
    Status integer, ModifiedTimeUTC timestamp, ModifiedUserID uuid);
CREATE TABLE MessageAction (MessageActionID uuid PRIMARY KEY, MessageID uuid, MessageID_Child uuid, MessageActionType integer,
    MessageActionTimeUTC timestamp, Status integer, ModifiedTimeUTC timestamp, ModifiedUserID uuid);
CREATE TABLE MbMessage (MbMessageID uuid PRIMARY KEY, MessageID uuid, AddressURLID uuid, AddressType integer, DeliveryType integer,
    RoutingType integer, ShowAsRead boolean, IsFollowUp boolean, IsDeleted boolean, Status integer, ModifiedTimeUTC timestamp,
    ModifiedUserID uuid);
CREATE TABLE MbMessageMbFolder (MbMessageMbFolderID uuid PRIMARY KEY, MbMessageID uuid, MbFolderID uuid, Status integer,
    ModifiedTimeUTC timestamp, ModifiedUserID uuid);

CREATE FUNCTION USP_Message_SAV("MessageID" uuid, "MessageID_Parent" uuid, "AddressURLID_Sender" uuid, "MessageType" integer,
    "PriorityType" integer, "SubjectText" text, "BodyText" text, "BodyPlainText" text, "BodyFormatType" integer,
    "CanBeLinked" boolean, "CanBePrinted" boolean, "CanBeForwarded" boolean, "CanBeRepliedTo" boolean, "SendTimeUTC" timestamp,
    "SentAction" integer, "Status" integer, "ModifiedTimeUTC" timestamp, "ModifiedUserID" uuid) RETURNS text AS $$
    INSERT INTO Message VALUES (coalesce($1, gen_random_uuid()), $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, NULL, $17, $18)
    ON CONFLICT (MessageID) DO UPDATE SET MessageID_Parent = $2, AddressURLID_Sender = $3, MessageType = $4, PriorityType = $5,
        SubjectText = $6, BodyText = $7, BodyPlainText = $8, BodyFormatType = $9, CanBeLinked = $10, CanBePrinted = $11,
        CanBeForwarded = $12, CanBeRepliedTo = $13, SendTimeUTC = $14, SentAction = $15, Status = $16, ModifiedTimeUTC = $17, ModifiedUserID = $18
    RETURNING MessageID::text
$$ LANGUAGE sql;

CREATE FUNCTION USP_MessageAddressee_SAV("MessageAddresseeID" uuid, "MessageID" uuid, "AddressURLID" uuid, "AddresseeType" integer,
    "Status" integer, "ModifiedTimeUTC" timestamp, "ModifiedUserID" uuid) RETURNS uuid AS $$
    INSERT INTO MessageAddressee VALUES (coalesce($1, gen_random_uuid()), $2, $3, $4, $5, $6, $7)
    ON CONFLICT (MessageAddresseeID) DO UPDATE SET MessageID = $2, AddressURLID = $3, AddresseeType = $4, Status = $5,
        ModifiedTimeUTC = $6, ModifiedUserID = $7
    RETURNING MessageAddresseeID
$$ LANGUAGE sql;

CREATE FUNCTION USP_MessageAction_SAV("MessageActionID" uuid, "MessageID" uuid, "MessageID_Child" uuid, "MessageActionType" integer,
    "MessageActionTimeUTC" timestamp, "Status" integer, "ModifiedTimeUTC" timestamp, "ModifiedUserID" uuid) RETURNS uuid AS $$
    INSERT INTO MessageAction VALUES (coalesce($1, gen_random_uuid()), $2, $3, $4, $5, $6, $7, $8)
    ON CONFLICT (MessageActionID) DO UPDATE SET MessageID = $2, MessageID_Child = $3, MessageActionType = $4,
        MessageActionTimeUTC = $5, Status = $6, ModifiedTimeUTC = $7, ModifiedUserID = $8
    RETURNING MessageActionID
$$ LANGUAGE sql;

CREATE FUNCTION USP_MessageAction_SEL("MessageID" uuid) RETURNS SETOF MessageAction AS $$
    SELECT * FROM MessageAction a WHERE a.MessageID = $1 ORDER BY a.MessageActionTimeUTC
$$ LANGUAGE sql;

CREATE FUNCTION USP_MbMessage_SAV("MbMessageID" uuid, "MessageID" uuid, "AddressURLID" uuid, "AddressType" integer,
    "DeliveryType" integer, "RoutingType" integer, "ShowAsRead" boolean, "IsFollowUp" boolean, "IsDeleted" boolean,
    "Status" integer, "ModifiedTimeUTC" timestamp, "ModifiedUserID" uuid) RETURNS uuid AS $$
    INSERT INTO MbMessage VALUES (coalesce($1, gen_random_uuid()), $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12)
    ON CONFLICT (MbMessageID) DO UPDATE SET MessageID = $2, AddressURLID = $3, AddressType = $4, DeliveryType = $5,
        RoutingType = $6, ShowAsRead = $7, IsFollowUp = $8, IsDeleted = $9, Status = $10, ModifiedTimeUTC = $11, ModifiedUserID = $12
    RETURNING MbMessageID
$$ LANGUAGE sql;

CREATE FUNCTION USP_MbMessage_GET("MbMessageID" uuid) RETURNS SETOF MbMessage AS $$
    SELECT * FROM MbMessage mm WHERE mm.MbMessageID = $1
$$ LANGUAGE sql;

CREATE FUNCTION USP_MbMessageMbFolder_SAV("MbMessageMbFolderID" uuid, "MbMessageID" uuid, "MbFolderID" uuid, "Status" integer,
    "ModifiedTimeUTC" timestamp, "ModifiedUserID" uuid) RETURNS uuid AS $$
    INSERT INTO MbMessageMbFolder VALUES (coalesce($1, gen_random_uuid()), $2, $3, $4, $5, $6)
    ON CONFLICT (MbMessageMbFolderID) DO UPDATE SET MbMessageID = $2, MbFolderID = $3, Status = $4, ModifiedTimeUTC = $5, ModifiedUserID = $6
    RETURNING MbMessageMbFolderID
$$ LANGUAGE sql;

CREATE FUNCTION USP_MbMessage_Read("MbMessageID" uuid, "IsRead" boolean, "ModifiedUserID" uuid, "ModifiedTimeUTC" timestamp)
RETURNS uuid AS $$
    UPDATE MbMessage SET ShowAsRead = $2, ModifiedUserID = $3, ModifiedTimeUTC = $4 WHERE MbMessageID = $1 RETURNING MbMessageID
$$ LANGUAGE sql;

CREATE FUNCTION USP_MbMessage_Status("MbMessageID" uuid, "MbMessageStatus" integer, "ModifiedUserID" uuid, "ModifiedTimeUTC" text)
RETURNS void AS $$
    UPDATE MbMessage SET Status = $2, IsDeleted = (IsDeleted OR $2 = 3), ModifiedUserID = $3, ModifiedTimeUTC = $4::timestamp
    WHERE MbMessageID = $1
$$ LANGUAGE sql;

-- 0 when the message was moved
CREATE FUNCTION USP_MbMessageMove_UPD("MbMessageID" uuid, "MbFolderID" uuid, "ModifiedUserID" uuid) RETURNS integer AS $$
    WITH moved AS (UPDATE MbMessageMbFolder SET MbFolderID = $2, ModifiedUserID = $3, ModifiedTimeUTC = now() AT TIME ZONE 'utc'
        WHERE MbMessageID = $1 RETURNING 1)
    SELECT CASE WHEN EXISTS (SELECT 1 FROM moved) THEN 0 ELSE 1 END
$$ LANGUAGE sql;

CREATE FUNCTION USP_MbMsgMailbox_GET("MbMessageID" uuid) RETURNS text AS $$
    SELECT f.MailboxID::text FROM MbMessageMbFolder x JOIN MbFolder f ON f.MbFolderID = x.MbFolderID WHERE x.MbMessageID = $1
$$ LANGUAGE sql;

-- a mailbox message as the lists show it, once per addressee of the message
CREATE VIEW MbMessageItem AS
    SELECT mm.MbMessageID, mm.MessageID, s.AddressURL AS AddressURL_Sender, s.AddressDescription AS AddressDescription_Sender,
        m.SubjectText, m.SendTimeUTC, mm.ShowAsRead,
        CASE WHEN EXISTS (SELECT 1 FROM MessageAction a WHERE a.MessageID = m.MessageID AND a.MessageActionType = 5) THEN 1 ELSE 0 END AS IsForwarded,
        CASE WHEN EXISTS (SELECT 1 FROM MessageAction a WHERE a.MessageID = m.MessageID AND a.MessageActionType = 4) THEN 1 ELSE 0 END AS IsReplied,
        f.MbFolderID, f.MailboxID, f.DisplayNameLong AS Folder_DisplayNameLong, mm.Status AS MessageStatus,
        ma.AddresseeType AS RecipientAddresseeType, r.AddressURL AS RecipientAddressURL, r.AddressDescription AS RecipientAddressDescription
    FROM MbMessage mm JOIN Message m ON m.MessageID = mm.MessageID
        JOIN MbMessageMbFolder x ON x.MbMessageID = mm.MbMessageID JOIN MbFolder f ON f.MbFolderID = x.MbFolderID
        LEFT JOIN AddressURL s ON s.AddressURLID = m.AddressURLID_Sender
        LEFT JOIN MessageAddressee ma ON ma.MessageID = m.MessageID LEFT JOIN AddressURL r ON r.AddressURLID = ma.AddressURLID;

CREATE FUNCTION USP_MbMessageListItem_GET("MbMessageID" uuid) RETURNS SETOF MbMessageItem AS $$
    SELECT * FROM MbMessageItem i WHERE i.MbMessageID = $1
$$ LANGUAGE sql;

-- the folder's messages sent up to PriorTo, newest first, one row each; deleted ones are left out
CREATE FUNCTION USP_MbMailbox_List_SEL("MbFolderID" uuid, "PriorTo" timestamp) RETURNS SETOF MbMessageItem AS $$
    SELECT DISTINCT ON (i.SendTimeUTC, i.MbMessageID) * FROM MbMessageItem i
    WHERE i.MbFolderID = $1 AND i.SendTimeUTC <= $2 AND i.MessageStatus <> 3 ORDER BY i.SendTimeUTC DESC, i.MbMessageID
$$ LANGUAGE sql;

CREATE FUNCTION USP_MbUnreadMailbox_List_SEL("MbFolderID" uuid, "PriorTo" timestamp) RETURNS SETOF MbMessageItem AS $$
    SELECT * FROM USP_MbMailbox_List_SEL($1, $2) i WHERE NOT i.ShowAsRead
$$ LANGUAGE sql;

CREATE FUNCTION USP_FirstRecipient_GET("MessageID" uuid)
RETURNS TABLE (RecipientType integer, RecipientAddressURL text, RecipientAddressDescription text) AS $$
    SELECT ma.AddresseeType, r.AddressURL, r.AddressDescription FROM MessageAddressee ma JOIN AddressURL r ON r.AddressURLID = ma.AddressURLID
    WHERE ma.MessageID = $1 ORDER BY ma.AddresseeType, ma.ModifiedTimeUTC LIMIT 1
$$ LANGUAGE sql;

CREATE FUNCTION USP_MessageRecipient_SEL("MessageID" uuid)
RETURNS TABLE (AddressURL text, AddressDescription text, AddresseeType integer) AS $$
    SELECT r.AddressURL, r.AddressDescription, ma.AddresseeType FROM MessageAddressee ma JOIN AddressURL r ON r.AddressURLID = ma.AddressURLID
    WHERE ma.MessageID = $1 ORDER BY ma.AddresseeType
$$ LANGUAGE sql;

CREATE FUNCTION USP_Message_GET("MbMessageID" uuid)
RETURNS TABLE (MbMessageID uuid, MessageID uuid, BodyText text, SubjectText text, SendTimeUTC timestamp, CanBeForwarded boolean,
    CanBeLinked boolean, CanBeRepliedTo boolean, CanBePrinted boolean, BodyFormatType integer, PriorityType integer,
    MessageStatus integer, MbMessageStatus integer, RecalledTimeUTC timestamp, MessageID_Parent uuid, SentAction integer,
    AddressURL_Sender text, AddressDescription_Sender text, ShowAsRead boolean) AS $$
    SELECT mm.MbMessageID, m.MessageID, m.BodyText, m.SubjectText, m.SendTimeUTC, m.CanBeForwarded, m.CanBeLinked, m.CanBeRepliedTo,
        m.CanBePrinted, m.BodyFormatType, m.PriorityType, m.Status, mm.Status, m.RecalledTimeUTC, m.MessageID_Parent, m.SentAction,
        s.AddressURL, s.AddressDescription, mm.ShowAsRead
    FROM MbMessage mm JOIN Message m ON m.MessageID = mm.MessageID LEFT JOIN AddressURL s ON s.AddressURLID = m.AddressURLID_Sender
    WHERE mm.MbMessageID = $1
$$ LANGUAGE sql;

-- all messages and the unread ones of a folder
CREATE FUNCTION USP_GetFolderCounts_SEL("MbFolderID" uuid) RETURNS TABLE (MessageCount integer, UnReadCount integer) AS $$
    SELECT count(*)::integer, count(*) FILTER (WHERE NOT mm.ShowAsRead)::integer
    FROM MbMessageMbFolder x JOIN MbMessage mm ON mm.MbMessageID = x.MbMessageID WHERE x.MbFolderID = $1 AND mm.Status <> 3
$$ LANGUAGE sql;

-- unread messages in the mailbox
CREATE FUNCTION USP_NewMailExists_SEL("MailboxID" uuid) RETURNS integer AS $$
    SELECT count(*)::integer FROM MbMessageMbFolder x JOIN MbFolder f ON f.MbFolderID = x.MbFolderID
        JOIN MbMessage mm ON mm.MbMessageID = x.MbMessageID WHERE f.MailboxID = $1 AND NOT mm.ShowAsRead AND mm.Status <> 3
$$ LANGUAGE sql;

-- true when the folder of the user's mailbox holds an unread message that is not deleted
CREATE FUNCTION USP_AnyMessageInMailbox("MbFolderID" uuid, "UserID" uuid) RETURNS boolean AS $$
    SELECT EXISTS (SELECT 1 FROM MbMessageMbFolder x JOIN MbFolder f ON f.MbFolderID = x.MbFolderID
        JOIN Mailbox b ON b.MailboxID = f.MailboxID JOIN MbMessage mm ON mm.MbMessageID = x.MbMessageID
        WHERE x.MbFolderID = $1 AND b.UserID = $2 AND NOT mm.ShowAsRead AND mm.Status <> 3)
$$ LANGUAGE sql;

-- address book: contacts and their addresses (IsPrimaryAddress 1/0 as the given SQL compares it), groups of
-- contacts (ItemType 1) and groups (ItemType 2)
CREATE TABLE Contact (ContactID uuid PRIMARY KEY, UserID uuid, OrganizationID uuid, DisplayName text, LastName text, FirstName text,
    MiddleName text, NamePrefix text, NameSuffix text, Status integer DEFAULT 1, ModifiedTimeUTC timestamp, ModifiedUserID uuid);
CREATE TABLE ContactAddress (ContactAddressID uuid PRIMARY KEY DEFAULT gen_random_uuid(), ContactID uuid, AddressURL text,
    Description text, AddressType integer DEFAULT 1, IsPrimaryAddress integer DEFAULT 1, Status integer DEFAULT 1);
CREATE TABLE MailGroup (MailGroupID uuid PRIMARY KEY, Description text, OrganizationID uuid, Status integer DEFAULT 1,
    ModifiedTimeUTC timestamp, ModifiedUserID uuid);
CREATE TABLE MailGroupList (MailGroupID uuid, ItemID uuid, ItemType integer, OrganizationID uuid, Status integer DEFAULT 1,
    ModifiedUserID uuid);

CREATE VIEW ContactListItem AS
    SELECT c.ContactID, c.DisplayName, c.OrganizationID, ca.ContactAddressID, ca.AddressURL, ca.Description AS AddressURLDescription
    FROM Contact c LEFT JOIN ContactAddress ca ON ca.ContactID = c.ContactID AND ca.IsPrimaryAddress = 1 AND ca.Status = 1
    WHERE c.Status = 1;

CREATE FUNCTION USP_ContactList_SEL("MailGroupID" uuid, "OrganizationID" uuid) RETURNS SETOF ContactListItem AS $$
    SELECT * FROM ContactListItem c WHERE ($2 IS NULL OR c.OrganizationID = $2)
        AND ($1 IS NULL OR c.ContactID IN (SELECT g.ItemID FROM MailGroupList g WHERE g.MailGroupID = $1 AND g.ItemType = 1 AND g.Status = 1))
    ORDER BY c.DisplayName
$$ LANGUAGE sql;

CREATE FUNCTION USP_Contact_GET("ContactID" uuid, "UserID" uuid, "OrganizationId" uuid) RETURNS SETOF Contact AS $$
    SELECT * FROM Contact c WHERE ($1 IS NULL OR c.ContactID = $1) AND ($2 IS NULL OR c.UserID = $2)
        AND ($3 IS NULL OR c.OrganizationID = $3) AND ($1 IS NOT NULL OR $2 IS NOT NULL)
$$ LANGUAGE sql;

CREATE FUNCTION USP_ContactAddress_SEL("ContactID" uuid)
RETURNS TABLE (ContactAddressID uuid, ContactID uuid, AddressURL text, Description text, IsPrimaryAddress boolean) AS $$
    SELECT ca.ContactAddressID, ca.ContactID, ca.AddressURL, ca.Description, ca.IsPrimaryAddress <> 0
    FROM ContactAddress ca WHERE ca.ContactID = $1 AND ca.Status = 1
$$ LANGUAGE sql;

CREATE FUNCTION USP_GetContactID_SEL("AddressURL" text) RETURNS TABLE (ContactID uuid) AS $$
    SELECT ca.ContactID FROM ContactAddress ca WHERE upper(ca.AddressURL) = upper($1) AND ca.Status = 1
$$ LANGUAGE sql;

CREATE FUNCTION USP_GetAddressList_SEL() RETURNS TABLE (ContactID uuid, Description text, AddressURL text) AS $$
    SELECT c.ContactID, c.AddressURLDescription, c.AddressURL FROM ContactListItem c WHERE c.AddressURL IS NOT NULL ORDER BY 2
$$ LANGUAGE sql;

CREATE FUNCTION USP_MailGroupList_SEL("OrganizationId" uuid) RETURNS SETOF MailGroup AS $$
    SELECT * FROM MailGroup g WHERE g.OrganizationID = $1 AND g.Status = 1 ORDER BY g.Description
$$ LANGUAGE sql;

CREATE FUNCTION USP_GroupListGroups_SEL("MailGroupID" uuid) RETURNS TABLE (MailGroupID uuid, DisplayName text) AS $$
    SELECT g.MailGroupID, g.Description FROM MailGroupList l JOIN MailGroup g ON g.MailGroupID = l.ItemID
    WHERE l.MailGroupID = $1 AND l.ItemType = 2 AND l.Status = 1
$$ LANGUAGE sql;

CREATE FUNCTION USP_MailGroup_GET("MailGroupID" uuid, "MailGroupName" text, "OrganizationId" uuid) RETURNS SETOF MailGroup AS $$
    SELECT * FROM MailGroup g WHERE ($1 IS NULL OR g.MailGroupID = $1) AND ($2 IS NULL OR upper(g.Description) = upper($2))
        AND ($3 IS NULL OR g.OrganizationID = $3)
$$ LANGUAGE sql;

CREATE FUNCTION USP_MailGroup_SAV("MailGroupID" uuid, "Description" text, "OrganizationID" uuid, "Status" integer,
    "ModifiedTimeUTC" timestamp, "ModifiedUserID" uuid) RETURNS text AS $$
    INSERT INTO MailGroup VALUES (coalesce($1, gen_random_uuid()), $2, $3, $4, $5, $6)
    ON CONFLICT (MailGroupID) DO UPDATE SET Description = $2, OrganizationID = $3, Status = $4, ModifiedTimeUTC = $5, ModifiedUserID = $6
    RETURNING MailGroupID::text
$$ LANGUAGE sql;

CREATE FUNCTION USP_MailGroupList_ADD("MailGroupID" uuid, "ItemID" uuid, "ItemType" integer, "OrganizationID" uuid,
    "ModifiedUserID" uuid) RETURNS text AS $$
    INSERT INTO MailGroupList VALUES ($1, $2, $3, $4, 1, $5) RETURNING MailGroupID::text
$$ LANGUAGE sql;

CREATE FUNCTION USP_MailGroupListRemove_UPD("MailGroupID" uuid, "ItemID" uuid, "ModifiedUserID" uuid) RETURNS void AS $$
    UPDATE MailGroupList SET Status = 2, ModifiedUserID = $3 WHERE MailGroupID = $1 AND ItemID = $2
$$ LANGUAGE sql;

-- search: the filter lists are staged under a SearchID each; a null link filters nothing. Only the messages of
-- the searching user's mailboxes are found; SearchBody 1 matches the text in the subject or the body.
CREATE TABLE SearchMessage (SearchID uuid, ValueID uuid, ModifiedUserID uuid);
CREATE TABLE SearchAddress (SearchID uuid, ValueID text, ModifiedUserID uuid);
CREATE TABLE SearchMsgAction (SearchID uuid, ValueID integer, ModifiedUserID uuid);

CREATE FUNCTION USP_SearchMessage_INS("SearchID" uuid, "ValueID" uuid, "ModifiedUserID" uuid) RETURNS void AS $$
    INSERT INTO SearchMessage VALUES ($1, $2, $3)
$$ LANGUAGE sql;
CREATE FUNCTION USP_SearchAddress_INS("SearchID" uuid, "ValueID" text, "ModifiedUserID" uuid) RETURNS void AS $$
    INSERT INTO SearchAddress VALUES ($1, $2, $3)
$$ LANGUAGE sql;
CREATE FUNCTION USP_SearchMsgAction_INS("SearchID" uuid, "ValueID" integer, "ModifiedUserID" uuid) RETURNS void AS $$
    INSERT INTO SearchMsgAction VALUES ($1, $2, $3)
$$ LANGUAGE sql;
CREATE FUNCTION USP_SearchMessage_DEL("SearchID" uuid) RETURNS void AS $$
    DELETE FROM SearchMessage WHERE SearchID = $1
$$ LANGUAGE sql;
CREATE FUNCTION USP_SearchAddress_DEL("SearchID" uuid) RETURNS void AS $$
    DELETE FROM SearchAddress WHERE SearchID = $1
$$ LANGUAGE sql;
CREATE FUNCTION USP_SearchMsgAction_DEL("SearchID" uuid) RETURNS void AS $$
    DELETE FROM SearchMsgAction WHERE SearchID = $1
$$ LANGUAGE sql;

CREATE FUNCTION USP_SearchMessage_SEL("StartDate" timestamp, "EndDate" timestamp, "SearchBody" integer, "SearchText" text,
    "FolderIdLink" uuid, "SenderIdLink" uuid, "RecipientIdLink" uuid, "MsgActionIdLink" uuid, "MessageSearchIdLink" uuid,
    "ModifiedUserID" uuid) RETURNS SETOF MbMessageItem AS $$
    SELECT DISTINCT ON (i.SendTimeUTC, i.MbMessageID) i.* FROM MbMessageItem i JOIN Message m ON m.MessageID = i.MessageID
        JOIN Mailbox b ON b.MailboxID = i.MailboxID
    WHERE b.UserID = $10 AND i.MessageStatus <> 3 AND ($1 IS NULL OR i.SendTimeUTC >= $1) AND ($2 IS NULL OR i.SendTimeUTC <= $2)
        AND ($4 IS NULL OR upper(m.SubjectText) LIKE $4 OR ($3 = 1 AND upper(coalesce(m.BodyPlainText, m.BodyText)) LIKE $4))
        AND ($5 IS NULL OR i.MbFolderID IN (SELECT ValueID FROM SearchMessage WHERE SearchID = $5))
        AND ($6 IS NULL OR upper(i.AddressURL_Sender) IN (SELECT upper(ValueID) FROM SearchAddress WHERE SearchID = $6))
        AND ($7 IS NULL OR upper(i.RecipientAddressURL) IN (SELECT upper(ValueID) FROM SearchAddress WHERE SearchID = $7))
        AND ($8 IS NULL OR m.SentAction IN (SELECT ValueID FROM SearchMsgAction WHERE SearchID = $8))
    ORDER BY i.SendTimeUTC DESC, i.MbMessageID
$$ LANGUAGE sql;

CREATE FUNCTION USP_MbFolder_SAV("MbFolderID" uuid, "MbFolderID_Master" uuid, "OrganizationID" uuid, "MailboxID" uuid,
    "MbFolderID_Parent" uuid, "DisplayNameShort" text, "DisplayNameLong" text, "SiblingPosition" integer, "FolderType" integer,
    "Status" integer, "ModifiedTimeUTC" timestamp, "ModifiedUserID" uuid) RETURNS text AS $$
    INSERT INTO MbFolder VALUES (coalesce($1, gen_random_uuid()), $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12)
    ON CONFLICT (MbFolderID) DO UPDATE SET MbFolderID_Master = $2, OrganizationID = $3, MailboxID = $4, MbFolderID_Parent = $5,
        DisplayNameShort = $6, DisplayNameLong = $7, SiblingPosition = $8, FolderType = $9, Status = $10, ModifiedTimeUTC = $11, ModifiedUserID = $12
    RETURNING MbFolderID::text
$$ LANGUAGE sql;

-- the folders below a folder, all levels down
CREATE FUNCTION USP_GetAllSubfolders("MbFolderID" uuid, "UserID" uuid) RETURNS TABLE ("MbFolderID" uuid) AS $$
    WITH RECURSIVE sub AS (SELECT f.MbFolderID FROM MbFolder f WHERE f.MbFolderID_Parent = $1
        UNION SELECT f.MbFolderID FROM MbFolder f JOIN sub s ON f.MbFolderID_Parent = s.MbFolderID)
    SELECT s.MbFolderID FROM sub s
$$ LANGUAGE sql;

-- the folder's messages are marked deleted (3); DeleteMbFolder 1 removes the folder too (the subfolders pass their id as text)
CREATE FUNCTION USP_MbFolder_Empty("MbFolderID" uuid, "DeleteMbFolder" integer, "ModifiedUserID" uuid) RETURNS void AS $$
    UPDATE MbMessage SET Status = 3, IsDeleted = true, ModifiedUserID = $3, ModifiedTimeUTC = now() AT TIME ZONE 'utc'
    WHERE MbMessageID IN (SELECT x.MbMessageID FROM MbMessageMbFolder x WHERE x.MbFolderID = $1);
    DELETE FROM MbFolder WHERE MbFolderID = $1 AND $2 = 1;
$$ LANGUAGE sql;
CREATE FUNCTION USP_MbFolder_Empty("MbFolderID" text, "DeleteMbFolder" integer, "ModifiedUserID" uuid) RETURNS void AS $$
    SELECT USP_MbFolder_Empty($1::uuid, $2, $3)
$$ LANGUAGE sql;

-- a user of the organization active (1) or inactive (2)
CREATE FUNCTION USP_UserStatus_UPD("UserID" uuid, "OrganizationId" uuid, "Status" integer, "ModifiedUserID" uuid) RETURNS void AS $$
    UPDATE Users SET Status = $3 WHERE UserID = $1 AND UserID IN (SELECT uo.UserID FROM UserOrganization uo WHERE uo.OrganizationID = $2)
$$ LANGUAGE sql;

-- legacy user upkeep (037 CreateMailUser / CreateInterfaceUser / UpdateLegacyUser): a user, its mailbox
-- <EmailUserID>@<organization's short name>.<agency>.mail (the address 031 looks an e-mail user id up by) with
-- Inbox, Sent Items and Trash, its contact, and its map entry
ALTER TABLE FFCodes ADD COLUMN EmailUserID text;
ALTER TABLE Users ADD COLUMN LastName text, ADD COLUMN FirstName text, ADD COLUMN MiddleName text,
    ADD COLUMN NamePrefix text, ADD COLUMN NameSuffix text;

CREATE FUNCTION usp_UserMailAccess("OfficerID" text) RETURNS TABLE ("UtilizeEmailYN" text) AS $$
    SELECT s.UtilizeEmailYN FROM MailSecurity s WHERE s.OfficerId = $1
$$ LANGUAGE sql;

CREATE FUNCTION usp_MapMailUser("UserId" text, "LogOnId" text, "OfficerId" text, "System" text, "OrganizationID" text)
RETURNS void AS $$
    DELETE FROM MailUserMap WHERE OfficerID = $3 AND System = $4;
    INSERT INTO MailUserMap SELECT $1, $2, $3, $4, $5, (SELECT min(a.AgencyCode) FROM AgencyOrganization a WHERE a.OrganizationID = $5);
$$ LANGUAGE sql;

CREATE FUNCTION USP_FFcodesEmailUserID_UPD("LogOnId" text, "EmailUserID" text) RETURNS void AS $$
    UPDATE FFCodes SET EmailUserID = $2 WHERE upper(LogonID) = upper($1)
$$ LANGUAGE sql;

-- true while the e-mail user id is free
CREATE FUNCTION USP_EmailUserID_SEL("EmailUserID" text) RETURNS boolean AS $$
    SELECT NOT EXISTS (SELECT 1 FROM AddressURL u WHERE lower(split_part(u.AddressURL, '@', 1)) = lower($1))
$$ LANGUAGE sql;

CREATE FUNCTION USP_User_INS("UserName" text, "LastName" text, "FirstName" text, "MiddleName" text, "NamePrefix" text,
    "NameSuffix" text, "Status" text, "ModifiedUser" text) RETURNS text AS $$
    INSERT INTO Users VALUES (gen_random_uuid(), $3 || ' ' || $2, $7::integer, $2, $3, $4, $5, $6) RETURNING UserID::text
$$ LANGUAGE sql;

CREATE FUNCTION USP_MailUser_INS("UserId" text, "LastName" text, "FirstName" text, "MiddleName" text, "NamePrefix" text,
    "NameSuffix" text, "EmailUserID" text, "OrganizationId" text, "AgencyCode" text, "Status" text, "ModifiedUser" text)
RETURNS text AS $$
DECLARE box uuid := gen_random_uuid(); url uuid := gen_random_uuid(); contact uuid := gen_random_uuid();
    address text := lower($7 || '@' || (SELECT trim(o.DisplayNameShort) FROM Organization o WHERE o.OrganizationID = $8::uuid)
        || coalesce('.' || nullif(trim($9), ''), '') || '.mail'); name text := $3 || ' ' || $2;
BEGIN
    INSERT INTO UserOrganization VALUES ($1::uuid, $8::uuid);
    INSERT INTO Mailbox VALUES (box, $8::uuid, $1::uuid, $7, name, $10::integer);
    INSERT INTO AddressURL (AddressURLID, AddressURL, AddressDescription) VALUES (url, address, name);
    INSERT INTO MailboxAddressURL (AddressURLID, MailboxID) VALUES (url, box);
    INSERT INTO MbFolder (MbFolderID, OrganizationID, MailboxID, DisplayNameShort, DisplayNameLong, SiblingPosition, FolderType, ModifiedUserID)
        SELECT gen_random_uuid(), $8::uuid, box, n, n, t, t, $11::uuid FROM (VALUES ('Inbox', 1), ('Sent Items', 2), ('Trash', 4)) f (n, t);
    INSERT INTO Contact (ContactID, UserID, OrganizationID, DisplayName, LastName, FirstName, MiddleName, NamePrefix, NameSuffix)
        VALUES (contact, $1::uuid, $8::uuid, name, $2, $3, $4, $5, $6);
    INSERT INTO ContactAddress (ContactID, AddressURL, Description) VALUES (contact, address, name);
    RETURN box::text;
END $$ LANGUAGE plpgsql;

-- the organization's agency folders (mailbox-less folders); the callers pass 'null' for the filters they leave open
CREATE FUNCTION USP_MbFolderMaster_SEL("MbFolderMasterID" text, "OrganizationID" text, "MbFolderID_Parent" text,
    "FolderType" text, "Status" text) RETURNS TABLE (mbfolderid uuid, organizationid uuid, displaynameshort text) AS $$
    SELECT f.MbFolderID, f.OrganizationID, f.DisplayNameShort FROM MbFolder f WHERE f.MailboxID IS NULL AND f.OrganizationID::text = $2
$$ LANGUAGE sql;

-- the mailbox gets its own copy of the agency folder
CREATE FUNCTION USP_MailboxAgencyFld_UPD("MailboxId" text, "AgencyFolderID" text) RETURNS void AS $$
    INSERT INTO MbFolder (MbFolderID, MbFolderID_Master, OrganizationID, MailboxID, DisplayNameShort, DisplayNameLong, FolderType)
    SELECT gen_random_uuid(), f.MbFolderID, f.OrganizationID, $1::uuid, f.DisplayNameShort, f.DisplayNameLong, f.FolderType
    FROM MbFolder f WHERE f.MbFolderID = $2::uuid
$$ LANGUAGE sql;

CREATE FUNCTION USP_MailUser_SEL("UserId" text, "OrganizationId" text)
RETURNS TABLE (userid uuid, displayname text, lastname text, firstname text, middlename text, nameprefix text, namesuffix text,
    emailuserid text, organizationid uuid, status integer) AS $$
    SELECT u.UserID, u.DisplayName, u.LastName, u.FirstName, u.MiddleName, u.NamePrefix, u.NameSuffix,
        split_part(a.AddressURL, '@', 1), b.OrganizationID, u.Status
    FROM Users u JOIN Mailbox b ON b.UserID = u.UserID AND b.OrganizationID::text = $2
    LEFT JOIN MailboxAddressURL x ON x.MailboxID = b.MailboxID LEFT JOIN AddressURL a ON a.AddressURLID = x.AddressURLID
    WHERE u.UserID::text = $1 LIMIT 1
$$ LANGUAGE sql;

CREATE FUNCTION USP_MailUser_UPD("UserId" text, "LastName" text, "FirstName" text, "MiddleName" text, "NamePrefix" text,
    "NameSuffix" text, "EmailUserID" text, "OrganizationId" text, "AgencyCode" text, "Status" text, "ModifiedUserID" text)
RETURNS void AS $$
    UPDATE Users SET DisplayName = $3 || ' ' || $2, LastName = $2, FirstName = $3, MiddleName = $4, NamePrefix = $5,
        NameSuffix = $6, Status = $10::integer WHERE UserID::text = $1;
    UPDATE Mailbox SET DisplayNameLong = $3 || ' ' || $2, Status = $10::integer WHERE UserID::text = $1 AND OrganizationID::text = $8;
    UPDATE Contact SET DisplayName = $3 || ' ' || $2, LastName = $2, FirstName = $3 WHERE UserID::text = $1;
    UPDATE ContactAddress SET Description = $3 || ' ' || $2 WHERE ContactID IN (SELECT c.ContactID FROM Contact c WHERE c.UserID::text = $1);
    UPDATE AddressURL SET AddressDescription = $3 || ' ' || $2 WHERE AddressURLID IN (SELECT x.AddressURLID FROM MailboxAddressURL x
        JOIN Mailbox b ON b.MailboxID = x.MailboxID WHERE b.UserID::text = $1 AND b.OrganizationID::text = $8);
$$ LANGUAGE sql;

-- the mail system's own user, the modifier of records that no signed-on mail user changes
INSERT INTO Users (UserID, DisplayName, Status) VALUES (gen_random_uuid(), 'System', 1);
CREATE FUNCTION USP_SystemUser_SEL() RETURNS text AS $$
    SELECT min(u.UserID::text) FROM Users u WHERE u.DisplayName = 'System'
$$ LANGUAGE sql;

-- recall: the mailbox copies of a message with their status; a copy recalled (7), and its message's recall time
CREATE FUNCTION USP_MbMessageId_SEL("MessageID" uuid) RETURNS TABLE (MbMessageID uuid, Status integer) AS $$
    SELECT mm.MbMessageID, mm.Status FROM MbMessage mm WHERE mm.MessageID = $1
$$ LANGUAGE sql;

CREATE FUNCTION USP_RecallMbMessage_UPD("MbMessageId" uuid, "ModifiedUserId" uuid, "ModifiedTimeUTC" timestamp) RETURNS void AS $$
    UPDATE MbMessage SET Status = 7, ModifiedUserID = $2, ModifiedTimeUTC = coalesce($3, now() AT TIME ZONE 'utc') WHERE MbMessageID = $1;
    UPDATE Message SET RecalledTimeUTC = coalesce($3, now() AT TIME ZONE 'utc')
    WHERE MessageID = (SELECT mm.MessageID FROM MbMessage mm WHERE mm.MbMessageID = $1);
$$ LANGUAGE sql;

-- purge: mailbox copies are removed for good (the trash's ones filed there through PurgeDate, else those sent through
-- PurgeDate; or all of a mailbox), then the messages no mailbox holds any more; each purge is logged
CREATE TABLE PurgeMailLog (PurgeID uuid, PurgeDateTimeUTC timestamp, TypeOfPurge text, Details text, UserID uuid);

CREATE FUNCTION purge_mbmessages(uuid[]) RETURNS void AS $$
    DELETE FROM MbMessageMbFolder WHERE MbMessageID = ANY ($1);
    DELETE FROM MbMessage WHERE MbMessageID = ANY ($1);
    DELETE FROM MessageAddressee WHERE MessageID NOT IN (SELECT mm.MessageID FROM MbMessage mm);
    DELETE FROM MessageAction WHERE MessageID NOT IN (SELECT mm.MessageID FROM MbMessage mm);
    DELETE FROM Message WHERE MessageID NOT IN (SELECT mm.MessageID FROM MbMessage mm);
$$ LANGUAGE sql;

CREATE FUNCTION USP_Message_Purge("PurgeDate" timestamp, "PurgeTrashOnly" boolean, "ModifiedUserID" uuid) RETURNS void AS $$
    SELECT purge_mbmessages(array(SELECT x.MbMessageID FROM MbMessageMbFolder x JOIN MbFolder f ON f.MbFolderID = x.MbFolderID
        JOIN MbMessage mm ON mm.MbMessageID = x.MbMessageID JOIN Message m ON m.MessageID = mm.MessageID
        WHERE CASE WHEN $2 THEN f.FolderType = 4 AND x.ModifiedTimeUTC <= $1 ELSE m.SendTimeUTC <= $1 END))
$$ LANGUAGE sql;

CREATE FUNCTION USP_Mailbox_Purge("MailboxID" uuid, "ModifiedUserID" uuid) RETURNS boolean AS $$
    SELECT purge_mbmessages(array(SELECT x.MbMessageID FROM MbMessageMbFolder x JOIN MbFolder f ON f.MbFolderID = x.MbFolderID
        WHERE f.MailboxID = $1));
    SELECT true
$$ LANGUAGE sql;

-- mailboxes of users made inactive (2)
CREATE FUNCTION USP_InActiveMailbox_SEL("OrganizationID" uuid) RETURNS TABLE (MailboxID uuid) AS $$
    SELECT m.MailboxID FROM Mailbox m JOIN Users u ON u.UserID = m.UserID WHERE u.Status = 2 AND ($1 IS NULL OR m.OrganizationID = $1)
$$ LANGUAGE sql;

CREATE FUNCTION USP_PurgeMailLog_SAV("TypeOfPurge" text, "Details" text, "UserID" uuid, "PurgeID" uuid DEFAULT NULL,
    "PurgeDateTimeUTC" timestamp DEFAULT NULL) RETURNS void AS $$
    INSERT INTO PurgeMailLog VALUES (coalesce($4, gen_random_uuid()), coalesce($5, now() AT TIME ZONE 'utc'), $1, $2, $3)
$$ LANGUAGE sql;

-- the folder's messages sent from startDate through endDate (the unread ones only when asked), as USP_Message_GET gives one
CREATE FUNCTION USP_MbMessage_SEL("MbFolderID" uuid, "startDate" timestamp, "endDate" timestamp, "unReadOnly" boolean)
RETURNS TABLE (MbMessageID uuid, MessageID uuid, BodyText text, SubjectText text, SendTimeUTC timestamp, CanBeForwarded boolean,
    CanBeLinked boolean, CanBeRepliedTo boolean, CanBePrinted boolean, BodyFormatType integer, PriorityType integer,
    MessageStatus integer, MbMessageStatus integer, RecalledTimeUTC timestamp, MessageID_Parent uuid, SentAction integer,
    AddressURL_Sender text, AddressDescription_Sender text, ShowAsRead boolean) AS $$
    SELECT g.* FROM MbMessageMbFolder x, USP_Message_GET(x.MbMessageID) g
    WHERE x.MbFolderID = $1 AND g.SendTimeUTC BETWEEN $2 AND $3 AND g.MbMessageStatus <> 3 AND NOT ($4 AND g.ShowAsRead)
    ORDER BY g.SendTimeUTC DESC
$$ LANGUAGE sql;
