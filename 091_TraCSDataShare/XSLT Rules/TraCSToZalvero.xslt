<?xml version="1.0" encoding="utf-8"?>
<!-- The ZALVERO generic file from the XML of a TraCS export: one record per case, its values copied. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" />
  <xsl:template match="/TraCS">
    <ZALVERO>
      <xsl:for-each select="Case">
        <Record Type="{@TypeOfCase}">
          <xsl:copy-of select="*" />
        </Record>
      </xsl:for-each>
    </ZALVERO>
  </xsl:template>
</xsl:stylesheet>
