<?xml version="1.0" encoding="utf-8"?>
<!-- MelmeDor packets from what TransformManager hands in: a unit's MDB responder record (Title UnitStatusUpdate),
     a chat message (Title ChatMessage) and the CAD bus's query answers (PersonQuery, VehicleQuery, PremiseQuery,
     and the call record titled CallForServiceQuery) and an MDB call (MDBCall). Each packet is MessageType, the Header that
     XMLHelper.BuildHeaderFromCadPacket fills in, and a Body; the unit status Body is laid out as
     XMLHelper.GetFieldsFromUnitStatusUpdate reads it back, the other Bodies carry the records as they came. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:usu="http://ralbevik.gov/dps/CADInformationExchange/UnitStatusUpdate/Root/1.0"
    xmlns:usux="http://ralbevik.gov/dps/CADInformationExchange/UnitStatusUpdate/Extension/1.0"
    xmlns:nc="http://niem.gov/niem/niem-core/2.0">
  <xsl:output method="xml" indent="yes" />

  <xsl:template name="packet">
    <xsl:param name="type" />
    <xsl:param name="body" />
    <CadPacket>
      <MessageType><xsl:value-of select="$type" /></MessageType>
      <Header>
        <TransID /><QueryType /><QueueName /><FromServer /><FromID /><ToID /><OperatorID />
        <WSID /><Agency /><Jurisdiction /><Zone /><MaxReplies /><TimeStamp />
      </Header>
      <Body><xsl:copy-of select="$body" /></Body>
    </CadPacket>
  </xsl:template>

  <xsl:template match="/*[@Title='UnitStatusUpdate']">
    <!-- RESPONDERTABLE names the unit's record: 1 (or CurInfoRec) police, 2 (or FireInfoRec) fire. -->
    <xsl:variable name="table" select="RESPONDERTABLE/@Value" />
    <xsl:variable name="unit" select="CurInfoRec[$table='1' or $table='CurInfoRec'] | FireInfoRec[$table='2' or $table='FireInfoRec']" />
    <xsl:call-template name="packet">
      <xsl:with-param name="type">UnitStatusUpdate</xsl:with-param>
      <xsl:with-param name="body">
        <usu:UnitStatusUpdate>
          <usux:Unit>
            <usux:UnitIdentification><nc:IdentificationID><xsl:value-of select="RESPONDERCODE/@Value" /></nc:IdentificationID></usux:UnitIdentification>
            <usux:PrimaryResponder>
              <usux:Surname><xsl:value-of select="RESPONDERNAME/LASTNAME/@Value" /></usux:Surname>
              <usux:Given1><xsl:value-of select="RESPONDERNAME/FIRSTNAME/@Value" /></usux:Given1>
              <usux:Given2><xsl:value-of select="RESPONDERNAME/MIDDLENAME/@Value" /></usux:Given2>
            </usux:PrimaryResponder>
            <usux:UnitStatus>
              <nc:StatusText><xsl:value-of select="$unit/CURRENTUNITSTATUS/@Value" /></nc:StatusText>
              <nc:StatusDate><nc:DateTime><xsl:value-of select="concat($unit/SINCEORCHECKEDDATE/@Value, $unit/SINCEORCHECKEDTIME/@Value)" /></nc:DateTime></nc:StatusDate>
            </usux:UnitStatus>
          </usux:Unit>
        </usu:UnitStatusUpdate>
      </xsl:with-param>
    </xsl:call-template>
  </xsl:template>

  <xsl:template match="/*[@Title='ChatMessage']">
    <xsl:call-template name="packet">
      <xsl:with-param name="type">Message</xsl:with-param>
      <xsl:with-param name="body" select="*" />
    </xsl:call-template>
  </xsl:template>

  <xsl:template match="/*[@Title='CallForServiceQuery']">
    <xsl:call-template name="packet">
      <xsl:with-param name="type">CallForServiceQueryResponse</xsl:with-param>
      <xsl:with-param name="body" select="*" />
    </xsl:call-template>
  </xsl:template>

  <!-- A call from the MDB goes out on the call channel (CFSClose), its header's QueryType saying ADD or UPDATE. -->
  <xsl:template match="/MDBCall">
    <xsl:call-template name="packet">
      <xsl:with-param name="type">ClosedCallForService</xsl:with-param>
      <xsl:with-param name="body" select="*" />
    </xsl:call-template>
  </xsl:template>

  <xsl:template match="/PersonQuery | /VehicleQuery | /PremiseQuery">
    <xsl:call-template name="packet">
      <xsl:with-param name="type"><xsl:value-of select="substring-before(name(), 'Query')" />InvolvementQueryResponse</xsl:with-param>
      <xsl:with-param name="body" select="*" />
    </xsl:call-template>
  </xsl:template>
</xsl:stylesheet>
