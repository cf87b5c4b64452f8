<?xml version="1.0" encoding="UTF-8"?>
<!-- PELDEVEX (J-One) eCitation message, plainest form: the ZALVERO citation export (CitationExportReport) mapped to
     the J1Message that J1Message.xsd checks. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns="http://www.justice.example/rms/1.0">
  <xsl:output method="xml" omit-xml-declaration="yes" indent="yes"/>
  <xsl:template match="/">
    <xsl:for-each select="CitationExportReport/CitationReport">
      <J1Message>
        <MessageType>eCitation</MessageType>
        <CaseNumber><xsl:value-of select="CaseNumber"/></CaseNumber>
        <Agency><xsl:value-of select="concat(Troop, Barracks)"/></Agency>
        <Date><xsl:value-of select="CitationDate"/></Date>
        <xsl:for-each select="Offenses/Offense">
          <Charge><xsl:value-of select="SmartCode"/></Charge>
        </xsl:for-each>
      </J1Message>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
