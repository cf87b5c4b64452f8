<?xml version="1.0" encoding="utf-8"?>
<!-- The APCO case page kept with the call's protocol record (CALLPROT VarPortion): XmlManager hands it the case
     transcript (CaseTranscriptResponse as XML) and the ApcoUpdate / CallNumber parameters. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="yes"/>
  <xsl:param name="ApcoUpdate" select="'NO'"/>
  <xsl:param name="CallNumber" select="''"/>
  <xsl:template match="/">
    <html>
      <body>
        <h1>APCO Case <xsl:value-of select="*/*[local-name()='caseId']"/></h1>
        <xsl:if test="$CallNumber != ''"><p>Call <xsl:value-of select="$CallNumber"/> (update: <xsl:value-of select="$ApcoUpdate"/>)</p></xsl:if>
        <table>
          <xsl:for-each select="*/*[local-name()='transcript']/*">
            <tr>
              <td><xsl:value-of select="*[local-name()='createTime']"/></td>
              <td><xsl:value-of select="*[local-name()='transcriptMessage']"/></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
