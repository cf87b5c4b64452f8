<?xml version="1.0" encoding="utf-8"?>
<!-- The Coplink submission of a case, from the generic ZALVERO XML: the case's elements under the agency ORI. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" />
  <xsl:param name="AgencyORI" />
  <xsl:template match="/ZALVERO">
    <CoplinkSubmission ORI="{$AgencyORI}">
      <xsl:for-each select="Case">
        <Case Type="{@TypeOfCase}">
          <xsl:copy-of select="*" />
        </Case>
      </xsl:for-each>
    </CoplinkSubmission>
  </xsl:template>
</xsl:stylesheet>
