<?xml version="1.0" encoding="UTF-8"?>
<!-- Syvonia inmate record, plainest form: the ZALVERO inmate record (InmateRecord) as one "|"-separated line:
     booking (incident) number, agency, inmate number, last, first and middle name, birth date, sex, race, cell. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="UTF-8"/>
  <xsl:template match="/">
    <xsl:for-each select="InmateRecord">
      <xsl:value-of select="concat(IncidentNumber, '|', AgencyName, '|', Inmate/InmateNumber, '|', Inmate/LastName, '|', Inmate/FirstName, '|',
        Inmate/MiddleName, '|', Inmate/DOB, '|', Inmate/Sex, '|', Inmate/Race, '|', (.//CellNumber)[1], '&#13;&#10;')"/>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
