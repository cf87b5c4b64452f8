<?xml version="1.0" encoding="utf-8"?>
<!-- The ValdeRa submission of a case, from the generic ZALVERO XML: one GJXDM 3.0.3 report per case (its first
     element carries the recordAction that the upload screen sets), under the agency ORI. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:j="http://www.it.ojp.gov/jxdm/3.0.3">
  <xsl:output method="xml" indent="yes" />
  <xsl:param name="AgencyORI" />
  <xsl:template match="/ZALVERO">
    <j:Reports>
      <xsl:for-each select="Case">
        <j:Report recordAction="add" caseType="{@TypeOfCase}">
          <j:ReportingOrganization>
            <j:OrganizationORIID><j:ID><xsl:value-of select="$AgencyORI" /></j:ID></j:OrganizationORIID>
          </j:ReportingOrganization>
          <xsl:for-each select="Incident">
            <j:Incident>
              <j:ActivityID><j:ID><xsl:value-of select="IncidentNum" /></j:ID></j:ActivityID>
              <j:ActivityDate><xsl:value-of select="IncidentDate" /></j:ActivityDate>
            </j:Incident>
          </xsl:for-each>
          <xsl:for-each select="Arrest">
            <j:Arrest>
              <j:ActivityID><j:ID><xsl:value-of select="ArrestNum" /></j:ID></j:ActivityID>
              <j:ActivityDate><xsl:value-of select="ArrestDate" /></j:ActivityDate>
            </j:Arrest>
          </xsl:for-each>
        </j:Report>
      </xsl:for-each>
    </j:Reports>
  </xsl:template>
</xsl:stylesheet>
