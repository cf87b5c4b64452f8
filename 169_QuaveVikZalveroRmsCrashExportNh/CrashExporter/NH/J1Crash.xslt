<?xml version="1.0" encoding="utf-8"?>
<!-- New Hampshire J1 crash export (plainest form): the CrashExportReport that Main serialises, as the J1
     PELDEVEXMessage that Main hands to the J1 crash report service (J1Header, J1Body/J1Crash), then, after "~~~~~",
     the crash diagram (the "Crash Diagram" image) as a second message with J1Body/J1CrashAttachment. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">
  <xsl:output method="xml" omit-xml-declaration="yes" indent="yes"/>
  <xsl:template match="/*">
    <xsl:apply-templates select="." mode="message"/>
    <xsl:for-each select="CrashReport/Images/*[Description = 'Crash Diagram' and normalize-space(ImageData) != ''][1]">
      <xsl:text>~~~~~</xsl:text>
      <xsl:apply-templates select="/*" mode="message">
        <xsl:with-param name="diagram" select="."/>
      </xsl:apply-templates>
    </xsl:for-each>
  </xsl:template>
  <xsl:template match="/*" mode="message">
    <xsl:param name="diagram"/>
    <PELDEVEXMessage xmlns="http://www.nh.gov/rms/1.0" xsi:noNamespaceSchemaLocation="http://www.nh.gov/rms/1.0 J1Message.xsd">
      <J1Header>
        <J1Destination>NH</J1Destination>
        <J1EventContentID><xsl:value-of select="CrashReport/CaseNumber"/></J1EventContentID>
        <J1OrganizationORI><xsl:value-of select="AgencyORI"/></J1OrganizationORI>
        <J1SourceApplicationName><xsl:value-of select="AgencyName"/></J1SourceApplicationName>
        <J1Action>New</J1Action>
      </J1Header>
      <J1Body>
        <xsl:if test="$diagram">
          <J1CrashAttachment>
            <CrashID/>
            <CrashAttachmentID/>
            <AttachmentFileName><xsl:value-of select="$diagram/FileName"/></AttachmentFileName>
            <AttachmentType><xsl:value-of select="$diagram/Description"/></AttachmentType>
            <AttachmentSize><xsl:value-of select="floor(string-length(normalize-space($diagram/ImageData)) * 3 div 4)"/></AttachmentSize>
            <AttachmentData><xsl:value-of select="normalize-space($diagram/ImageData)"/></AttachmentData>
          </J1CrashAttachment>
        </xsl:if>
        <xsl:if test="not($diagram)">
        <J1Crash>
          <CrashID/>
          <CaseNumber><xsl:value-of select="CrashReport/CaseNumber"/></CaseNumber>
          <NumberOfUnits><xsl:value-of select="count(CrashReport/Units/*)"/></NumberOfUnits>
          <CrashDateTime><xsl:if test="normalize-space(CrashReport/CrashDate) != ''"><xsl:value-of select="concat(CrashReport/CrashDate, CrashReport/CrashTime)"/></xsl:if></CrashDateTime>
        </J1Crash>
        </xsl:if>
      </J1Body>
    </PELDEVEXMessage>
  </xsl:template>
</xsl:stylesheet>
