<?xml version="1.0" encoding="UTF-8"?>
<!-- Sagem Morpho livescan (.eft, ANSI/NIST) records, plainest form, from the ZALVERO arrest (ArrestExportReport) or
     jail booking (JailExportReport) export. The plug-in turns the tags into the binary separators (&#251;GS&#251; and
     the rest), puts the file content list in place of &#251;CNT&#251;, and prefixes each record (split at
     &#251;DELIMITER&#251;) with its length field: record 1 (transaction), then record 2 (subject). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="ISO-8859-1"/>
  <xsl:variable name="GS" select="'&#251;GS&#251;'"/>
  <xsl:template match="/">
    <xsl:for-each select="ArrestExportReport/ArrestReport | JailExportReport/JailReport">
      <xsl:value-of select="concat('1.02:0400', $GS, '&#251;CNT&#251;1.04:CAR', $GS, '1.05:', ArrestDate, BookingDate, $GS,
        '1.07:', ../AgencyORI, $GS, '1.08:', ../AgencyORI, $GS, '1.09:', CaseNumber, '&#251;FS&#251;')"/>
      <xsl:text>&#251;DELIMITER&#251;</xsl:text>
      <xsl:value-of select="concat('2.002:00', $GS, '2.015:', StateTrackingNumber, $GS, '2.018:', Offenders/Offender[1]/LastName, ',',
        Offenders/Offender[1]/FirstName, '&#251;FS&#251;')"/>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
