<?xml version="1.0" encoding="utf-8"?>
<!-- Maine business rules (plainest form): a CrashReportAudit with one CrashReportError per required field left empty. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes"/>
  <xsl:template match="/MaineCrashReport">
    <CrashReportAudit>
      <xsl:if test="normalize-space(CrashDate) = ''">
        <CrashReportError><Number>1001</Number><Message>Crash date is required.</Message><Node>CrashDate</Node></CrashReportError>
      </xsl:if>
      <xsl:if test="normalize-space(AgencyORI) = ''">
        <CrashReportError><Number>1002</Number><Message>Agency ORI is required.</Message><Node>AgencyORI</Node></CrashReportError>
      </xsl:if>
      <xsl:for-each select="Units/Unit[normalize-space(UnitType) = '']">
        <UnitError><Number>2001</Number><Message>Unit type is required.</Message><Parent>Units</Parent><Node>UnitType</Node><UnitId><xsl:value-of select="UnitNumber"/></UnitId></UnitError>
      </xsl:for-each>
    </CrashReportAudit>
  </xsl:template>
</xsl:stylesheet>
