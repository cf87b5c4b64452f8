CREATE TABLE IF NOT EXISTS runcontext_map (TypeId TEXT PRIMARY KEY, RunContextJson TEXT);
CREATE TABLE IF NOT EXISTS interface_map (Id TEXT PRIMARY KEY, InterfaceId TEXT);
CREATE TABLE IF NOT EXISTS transition_type_map (ExternalId TEXT PRIMARY KEY, Type INTEGER);
CREATE TABLE IF NOT EXISTS transition_global_configuration_map (GlobalConfigurationExternalId TEXT, ExternalId TEXT, PRIMARY KEY (GlobalConfigurationExternalId, ExternalId));
CREATE TABLE IF NOT EXISTS incident_coordinate_map (ExternalId TEXT PRIMARY KEY, Lat REAL, Lng REAL);
PRAGMA user_version = 1;
