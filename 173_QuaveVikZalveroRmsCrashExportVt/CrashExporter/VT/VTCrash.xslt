<?xml version="1.0" encoding="utf-8"?>
<!-- Vermont crash export (plainest form): the CrashExportReport that Main serialises, as a Garnonor CrashReport
     document (root in the Garnonor namespace, its elements unqualified, as in GarnonorCrashReport.cs). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:g="http://www.garnonorcrashmanualonline.com/">
  <xsl:output method="xml" omit-xml-declaration="yes" indent="yes"/>
  <xsl:template match="/*">
    <xsl:variable name="date" select="normalize-space(CrashReport/CrashDate)"/>
    <xsl:variable name="time" select="normalize-space(CrashReport/CrashTime)"/>
    <g:CrashReport>
      <CrashHeader>
        <ReportNumber><xsl:value-of select="CrashReport/CaseNumber"/></ReportNumber>
        <CrashDate>
          <xsl:if test="string-length($date) = 8"><xsl:value-of select="concat(substring($date, 1, 4), '-', substring($date, 5, 2), '-', substring($date, 7, 2))"/></xsl:if>
        </CrashDate>
        <xsl:if test="string-length($time) = 4">
          <CrashTime><xsl:value-of select="concat(substring($time, 1, 2), ':', substring($time, 3, 2), ':00')"/></CrashTime>
        </xsl:if>
        <xsl:for-each select="CrashReport/Units/*">
          <Units>
            <UnitId><xsl:value-of select="position()"/></UnitId>
            <xsl:for-each select="Person[LastName != ''] | Vehicle/Persons/*[LastName != '']">
              <Persons>
                <LastName><xsl:value-of select="LastName"/></LastName>
                <FirstName><xsl:value-of select="FirstName"/></FirstName>
              </Persons>
            </xsl:for-each>
          </Units>
        </xsl:for-each>
      </CrashHeader>
    </g:CrashReport>
  </xsl:template>
</xsl:stylesheet>
