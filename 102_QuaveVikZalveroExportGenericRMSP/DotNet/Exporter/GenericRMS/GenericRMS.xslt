<?xml version="1.0" encoding="UTF-8"?>
<!-- Generic RMS export, plainest form: any ZALVERO case export (CrashExportReport, ArrestExportReport,
     CitationExportReport, FieldInterviewExportReport, IncidentExportReport, OrderExportReport, WarrantExportReport)
     as one RmsExport document of perform-rms-schema.xsd. The plug-in writes the XML declaration itself. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns="http://www.quavevik.com/Perform/rms/1.0/document">
  <xsl:output method="xml" encoding="UTF-8" omit-xml-declaration="yes" indent="yes"/>
  <xsl:template match="/*">
    <RmsExport>
      <AgencyORI><xsl:value-of select="AgencyORI"/></AgencyORI>
      <xsl:for-each select="*[CaseNumber]">
        <Case type="{local-name()}">
          <CaseNumber><xsl:value-of select="CaseNumber"/></CaseNumber>
        </Case>
      </xsl:for-each>
    </RmsExport>
  </xsl:template>
</xsl:stylesheet>
