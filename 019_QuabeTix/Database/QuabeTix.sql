-- QuabeTix's working database (ConnectionString; the Pervasive provider stand-in hands it to PostgreSQL): per kind of
-- record, the source ID written for each key met (SourceIDText), whether it was met before in the current file
-- (Is_Repeated) and whether it is the first instance (Is_FirstInstance). The conversion empties and resets them.
CREATE TABLE Arrests (SourceIDText varchar(255), Arrest_Number varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE Warrants (SourceIDText varchar(255), Warrant_Number varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE Incidents (SourceIDText varchar(255), Incident_Number varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE FieldInterviews (SourceIDText varchar(255), Interview_Number varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE MasterNames (SourceIDText varchar(255), Name_ID varchar(255), Person_Type varchar(10), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE Suspect (SourceIDText varchar(255), Suspect_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE Victim (SourceIDText varchar(255), Victim_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE Witness (SourceIDText varchar(255), Witness_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE ArrestingOfficer (SourceIDText varchar(255), FFCode_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE AssistingOfficer (SourceIDText varchar(255), FFCode_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE ApprovingOfficer (SourceIDText varchar(255), FFCode_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE Images (SourceIDText varchar(255), Image_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE Locations (SourceIDText varchar(255), Location_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE Residence (SourceIDText varchar(255), Residence_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE ContactInformation (SourceIDText varchar(255), Contact_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE Organization (SourceIDText varchar(255), Organization_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE Documents (SourceIDText varchar(255), Document_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE DocumentAuthor (SourceIDText varchar(255), FFCode_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE Response (SourceIDText varchar(255), Response_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE MasterProperty (SourceIDText varchar(255), Property_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
CREATE TABLE MasterRegistration (SourceIDText varchar(255), Property_ID varchar(255), Is_Repeated integer NOT NULL DEFAULT 0, Is_FirstInstance integer NOT NULL DEFAULT 0);
