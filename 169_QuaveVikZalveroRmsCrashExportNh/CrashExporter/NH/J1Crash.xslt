<?xml version="1.0" encoding="utf-8"?>
<!-- New Hampshire J1 crash export (plainest form): the CrashExportReport that Main serialises, as the J1
     PELDEVEXMessage that Main hands to the J1 crash report service (J1Header, J1Body/J1Crash). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">
  <xsl:output method="xml" omit-xml-declaration="yes" indent="yes"/>
  <xsl:template match="/*">
    <PELDEVEXMessage xmlns="http://www.nh.gov/rms/1.0" xsi:noNamespaceSchemaLocation="http://www.nh.gov/rms/1.0 J1Message.xsd">
      <J1Header>
        <J1Destination>NH</J1Destination>
        <J1EventContentID><xsl:value-of select="CrashReport/CaseNumber"/></J1EventContentID>
        <J1OrganizationORI><xsl:value-of select="AgencyORI"/></J1OrganizationORI>
        <J1SourceApplicationName><xsl:value-of select="AgencyName"/></J1SourceApplicationName>
        <J1Action>New</J1Action>
      </J1Header>
      <J1Body>
        <J1Crash>
          <CrashID/>
          <CaseNumber><xsl:value-of select="CrashReport/CaseNumber"/></CaseNumber>
          <NumberOfUnits><xsl:value-of select="count(CrashReport/Units/*)"/></NumberOfUnits>
          <CrashDateTime><xsl:if test="normalize-space(CrashReport/CrashDate) != ''"><xsl:value-of select="concat(CrashReport/CrashDate, CrashReport/CrashTime)"/></xsl:if></CrashDateTime>
        </J1Crash>
      </J1Body>
    </PELDEVEXMessage>
  </xsl:template>
</xsl:stylesheet>
