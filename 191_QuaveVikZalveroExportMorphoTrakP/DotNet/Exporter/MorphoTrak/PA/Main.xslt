<?xml version="1.0" encoding="UTF-8"?>
<!-- MorphoTrak livescan demographics, plainest form, from the ZALVERO arrest (ArrestExportReport) or jail booking
     (JailExportReport) export: one DATA record with the case, agency and first subject, and the names of the photos
     that are delivered beside it. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="UTF-8" indent="yes"/>
  <xsl:template match="/">
    <xsl:for-each select="ArrestExportReport/ArrestReport | JailExportReport/JailReport">
      <DATA>
        <CASE_NUMBER><xsl:value-of select="CaseNumber"/></CASE_NUMBER>
        <ORI><xsl:value-of select="../AgencyORI"/></ORI>
        <DATE><xsl:value-of select="concat(ArrestDate, BookingDate)"/></DATE>
        <SID><xsl:value-of select="StateTrackingNumber"/></SID>
        <LAST_NAME><xsl:value-of select="Offenders/Offender[1]/LastName"/></LAST_NAME>
        <FIRST_NAME><xsl:value-of select="Offenders/Offender[1]/FirstName"/></FIRST_NAME>
        <xsl:for-each select="Images/Image">
          <LS_REF_IMG_FILENAME><xsl:value-of select="FileName"/></LS_REF_IMG_FILENAME>
        </xsl:for-each>
      </DATA>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
