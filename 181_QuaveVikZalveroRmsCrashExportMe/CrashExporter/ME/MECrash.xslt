<?xml version="1.0" encoding="utf-8"?>
<!-- Maine crash export (plainest form): the CrashExportReport that Main serialises, as a MaineCrashReport document. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" indent="yes"/>
  <xsl:template match="/*">
    <MaineCrashReport>
      <CrashReportNumber><xsl:value-of select="CrashReport/CaseNumber"/></CrashReportNumber>
      <AgencyORI><xsl:value-of select="AgencyORI"/></AgencyORI>
      <AgencyName><xsl:value-of select="AgencyName"/></AgencyName>
      <CrashDate><xsl:value-of select="CrashReport/CrashDate"/></CrashDate>
      <CrashTime><xsl:value-of select="CrashReport/CrashTime"/></CrashTime>
      <Units>
        <xsl:for-each select="CrashReport/Units/*">
          <Unit>
            <UnitNumber><xsl:value-of select="StateFormUnitNumber"/></UnitNumber>
            <UnitType><xsl:value-of select="UnitType"/></UnitType>
            <xsl:for-each select="Person[LastName != '']">
              <Person>
                <LastName><xsl:value-of select="LastName"/></LastName>
                <FirstName><xsl:value-of select="FirstName"/></FirstName>
              </Person>
            </xsl:for-each>
          </Unit>
        </xsl:for-each>
      </Units>
    </MaineCrashReport>
  </xsl:template>
</xsl:stylesheet>
