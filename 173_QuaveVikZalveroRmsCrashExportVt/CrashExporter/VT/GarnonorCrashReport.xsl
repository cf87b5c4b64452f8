<?xml version="1.0" encoding="utf-8"?>
<!-- Garnonor business rules (plainest form): the ErrorList that CrashReportAudit reads, one Error per required field left empty. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:g="http://www.garnonorcrashmanualonline.com/">
  <xsl:output method="xml" omit-xml-declaration="yes"/>
  <xsl:template match="/g:CrashReport">
    <ErrorList>
      <xsl:if test="normalize-space(CrashHeader/CrashDate) = ''">
        <Error><ErrorNumber>1001</ErrorNumber><Description>Crash date is required.</Description><Node>CrashHeader</Node><Element>CrashDate</Element><UnitId/><SubNodePosition/><Warning>0</Warning></Error>
      </xsl:if>
      <xsl:for-each select="CrashHeader/Units[not(Persons)]">
        <Error><ErrorNumber>2001</ErrorNumber><Description>Unit has no person.</Description><Node>Units</Node><Element>Persons</Element><UnitId><xsl:value-of select="UnitId"/></UnitId><SubNodePosition/><Warning>1</Warning></Error>
      </xsl:for-each>
    </ErrorList>
  </xsl:template>
</xsl:stylesheet>
