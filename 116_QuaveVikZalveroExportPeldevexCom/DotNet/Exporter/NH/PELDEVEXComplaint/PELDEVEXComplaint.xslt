<?xml version="1.0" encoding="UTF-8"?>
<!-- PELDEVEX (J-One) complaint message, plainest form: the ZALVERO arrest export (ArrestExportReport, kept to the
     SIN's offense) mapped to the J1Message that J1Message.xsd checks. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns="http://www.nh.gov/rms/1.0">
  <xsl:output method="xml" omit-xml-declaration="yes" indent="yes"/>
  <xsl:template match="/">
    <xsl:for-each select="ArrestExportReport/ArrestReport">
      <J1Message>
        <MessageType>Complaint</MessageType>
        <CaseNumber><xsl:value-of select="CaseNumber"/></CaseNumber>
        <Agency><xsl:value-of select="concat(Troop, Barracks)"/></Agency>
        <Date><xsl:value-of select="ArrestDate"/></Date>
        <xsl:for-each select="Offenses/Offense">
          <Complaint><xsl:value-of select="SIN"/></Complaint>
          <Charge><xsl:value-of select="SmartCode"/></Charge>
        </xsl:for-each>
      </J1Message>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
