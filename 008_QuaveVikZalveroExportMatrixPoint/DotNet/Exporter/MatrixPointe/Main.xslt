<?xml version="1.0" encoding="UTF-8"?>
<!-- MatrixCrime incident (GJXDM 3.0.3), plainest form: the ZALVERO arrest export (ArrestExportReport) mapped to the
     Incident that subset/3.0.3/jxdm-lepe1.5.11.xsd checks; agencyORI is the plug-in's UserName. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:j="http://www.it.ojp.gov/jxdm/3.0.3">
  <xsl:output method="xml" omit-xml-declaration="yes" indent="yes"/>
  <xsl:param name="agencyORI"/>
  <xsl:template match="/">
    <xsl:for-each select="ArrestExportReport/ArrestReport">
      <j:Incident>
        <j:ActivityID><j:ID><xsl:value-of select="CaseNumber"/></j:ID></j:ActivityID>
        <j:ActivityDate><xsl:value-of select="concat(substring(ArrestDate, 1, 4), '-', substring(ArrestDate, 5, 2), '-', substring(ArrestDate, 7, 2))"/></j:ActivityDate>
        <j:IncidentReportingOrganization><j:OrganizationORIID><j:ID><xsl:value-of select="$agencyORI"/></j:ID></j:OrganizationORIID></j:IncidentReportingOrganization>
        <j:Arrest>
          <j:ActivityID><j:ID><xsl:value-of select="StateTrackingNumber"/></j:ID></j:ActivityID>
          <xsl:for-each select="Offenders/Offender">
            <j:ArrestSubject><j:PersonName><j:PersonGivenName><xsl:value-of select="FirstName"/></j:PersonGivenName><j:PersonSurName><xsl:value-of select="LastName"/></j:PersonSurName></j:PersonName></j:ArrestSubject>
          </xsl:for-each>
        </j:Arrest>
      </j:Incident>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
