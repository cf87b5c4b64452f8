<?xml version="1.0" encoding="UTF-8"?>
<!-- PELDEVEX (J-One) protection order message, plainest form: the ZALVERO order export (OrderExportReport)
     mapped to the J1Message that J1Message.xsd checks. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns="http://www.state.example/rms/1.0">
  <xsl:output method="xml" omit-xml-declaration="yes" indent="yes"/>
  <xsl:template match="/">
    <xsl:for-each select="OrderExportReport/OrderReport">
      <J1Message>
        <MessageType>ProtectionOrder</MessageType>
        <CaseNumber><xsl:value-of select="CaseNumber"/></CaseNumber>
        <Agency><xsl:value-of select="concat(Troop, Barracks)"/></Agency>
        <Date><xsl:value-of select="OrderDate"/></Date>
        <OrderType><xsl:value-of select="OrderType/Code"/></OrderType>
        <ExpirationDate><xsl:value-of select="OrderExpirationDate"/></ExpirationDate>
      </J1Message>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
