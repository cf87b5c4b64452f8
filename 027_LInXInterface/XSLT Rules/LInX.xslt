<?xml version="1.0" encoding="utf-8"?>
<!-- The LInX records of a case, from the generic ZALVERO XML, under the agency ORI: the case's incident, and a
     subject record for an arrest (its arrestee by arrest number and date); its first element carries the
     recordAction that the SecureFTP screen sets. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" />
  <xsl:param name="AgencyORI" />
  <xsl:template match="/ZALVERO">
    <LInX ORI="{$AgencyORI}">
      <xsl:for-each select="Case">
        <Case recordAction="add" Type="{@TypeOfCase}">
          <xsl:for-each select="Incident">
            <IncidentRecord CaseNumber="{IncidentNum}" Date="{IncidentDate}" />
          </xsl:for-each>
          <xsl:for-each select="Arrest">
            <SubjectRecord CaseNumber="{ArrestNum}" ArrestDate="{ArrestDate}" />
          </xsl:for-each>
        </Case>
      </xsl:for-each>
    </LInX>
  </xsl:template>
</xsl:stylesheet>
