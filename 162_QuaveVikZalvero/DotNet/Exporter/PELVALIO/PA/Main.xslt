<?xml version="1.0" encoding="UTF-8"?>
<!-- Pelvalio LSS demographics (b.txt), plainest form, from the ZALVERO arrest (ArrestExportReport) or jail booking
     (JailExportReport) export: one FIELD=value line each for the case and its first subject. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="UTF-8"/>
  <xsl:template match="/">
    <xsl:for-each select="ArrestExportReport/ArrestReport | JailExportReport/JailReport">
      <xsl:value-of select="concat('KEY1=', CaseNumber, '&#10;', 'ORI=', AgencyORI, '&#10;',
        'DATE=', ArrestDate, BookingDate, '&#10;', 'SID=', StateTrackingNumber, '&#10;',
        'LAST=', Offenders/Offender[1]/LastName, '&#10;', 'FIRST=', Offenders/Offender[1]/FirstName, '&#10;')"/>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
