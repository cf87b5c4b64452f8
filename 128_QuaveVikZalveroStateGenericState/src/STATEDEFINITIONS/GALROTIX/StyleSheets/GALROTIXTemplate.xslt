<?xml version="1.0" encoding="utf-8"?>
<!-- The GALROTIX request template (GalrotixOutgoingRequestBuilder.TransformXml): the request that the builder makes,
     <TransactionName><HEADER>...</HEADER><BODY>...</BODY></TransactionName>, becomes the NYS message that the state's
     domain web services take: HEADER's fields make nysCommon:NYSHeader, BODY's fields (in nysExt) the
     nysDoc:<ServiceName>_Request of nysCommon:NYSPayload/nysCommon:NYSRequest. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:nysCommon="http://exchanges.state.ny.us/common" xmlns:nysDoc="http://exchanges.state.ny.us/ij/Doc" xmlns:nysExt="http://exchanges.state.ny.us/ij/Ext">
  <xsl:output method="xml" encoding="utf-8" indent="no" />
  <xsl:template match="/*">
    <nysCommon:NYSMessage>
      <nysCommon:NYSHeader>
        <xsl:for-each select="HEADER/*">
          <xsl:element name="nysCommon:{local-name()}"><xsl:value-of select="." /></xsl:element>
        </xsl:for-each>
      </nysCommon:NYSHeader>
      <nysCommon:NYSPayload>
        <nysCommon:NYSRequest>
          <xsl:element name="nysDoc:{HEADER/ServiceName}_Request">
            <xsl:apply-templates select="BODY/*" />
          </xsl:element>
        </nysCommon:NYSRequest>
      </nysCommon:NYSPayload>
    </nysCommon:NYSMessage>
  </xsl:template>
  <xsl:template match="*">
    <xsl:element name="nysExt:{local-name()}"><xsl:apply-templates /></xsl:element>
  </xsl:template>
</xsl:stylesheet>
