<?xml version="1.0" encoding="utf-8"?>
<!-- The ZENRETOR request transaction of a case, from the generic ZALVERO XML: a submit header (transaction type,
     case number, agency) and the case's elements as the body. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:zenretor="urn:zenretor">
  <xsl:output method="xml" />
  <xsl:template match="/ZALVERO">
    <zenretor:ZENRETORRequestTransaction>
      <zenretor:ZENRETORSubmitRequestHeader>
        <zenretor:ZENRETORTransactionType>insert</zenretor:ZENRETORTransactionType>
        <zenretor:ZENRETORCaseNumber><xsl:value-of select="Case/CaseNumber" /></zenretor:ZENRETORCaseNumber>
        <zenretor:ZENRETORAgencyCode><xsl:value-of select="Case/AgencyCode" /></zenretor:ZENRETORAgencyCode>
      </zenretor:ZENRETORSubmitRequestHeader>
      <zenretor:ZENRETORRequestBody>
        <xsl:copy-of select="Case/*" />
      </zenretor:ZENRETORRequestBody>
    </zenretor:ZENRETORRequestTransaction>
  </xsl:template>
</xsl:stylesheet>
