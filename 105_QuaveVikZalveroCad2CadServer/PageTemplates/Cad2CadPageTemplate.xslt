<?xml version="1.0" encoding="utf-8"?>
<!-- Cad2Cad packets from what TransformManager hands in: a unit's MDB responder record (Title UnitStatusUpdate),
     a chat message (ChatMessage), a call (CallSyncUpdate), an assignment or history entry (AssignUpdate,
     HistoryUpdate) and the CAD bus's query answers (PersonQuery, VehicleQuery, PremiseQuery, CallForServiceQuery).
     Each packet is MessageType, the Header that XMLHelper.BuildHeaderFromCadPacket fills in, and a Body; the unit
     status Body is laid out as XMLHelper.GetFieldsFromUnitStatusUpdate reads it back, the other Bodies carry the
     records as they came. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:usu="http://maine.gov/dps/CADInformationExchange/UnitStatusUpdate/Root/1.0"
    xmlns:usux="http://maine.gov/dps/CADInformationExchange/UnitStatusUpdate/Extension/1.0"
    xmlns:nc="http://niem.gov/niem/niem-core/2.0"
    xmlns:msxsl="urn:schemas-microsoft-com:xslt" xmlns:clock="urn:cad2cad-clock" exclude-result-prefixes="msxsl clock">
  <!-- The packet's TimeStamp (BuildHeaderFromCadPacket keeps it but for query responses): now, as the partner
       parses it. TransformManager loads this template with scripts enabled. -->
  <msxsl:script language="C#" implements-prefix="clock">public string Now() { return System.DateTime.Now.ToString("s"); }</msxsl:script>
  <xsl:output method="xml" indent="yes" />

  <xsl:template name="packet">
    <xsl:param name="type" />
    <xsl:param name="body" />
    <xsl:param name="fields" />
    <CadPacket>
      <MessageType><xsl:value-of select="$type" /></MessageType>
      <Header>
        <TransID /><QueryType /><QueueName /><FromServer /><FromID /><ToID /><OperatorID />
        <WSID /><Agency /><Jurisdiction /><Zone /><MaxReplies /><TimeStamp><xsl:value-of select="clock:Now()" /></TimeStamp><Api /><SubmissionID /><District />
      </Header>
      <xsl:copy-of select="$fields" />
      <Body><xsl:copy-of select="$body" /></Body>
    </CadPacket>
  </xsl:template>

  <xsl:template match="/*[@Title='UnitStatusUpdate']">
    <!-- RESPONDERTABLE names the unit's record: 1 police (CurInfoRec), 2 fire (FireInfoRec). -->
    <xsl:variable name="unit" select="CurInfoRec[../RESPONDERTABLE/@Value='1'] | FireInfoRec[../RESPONDERTABLE/@Value='2']" />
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
              <!-- yyyy-MM-ddTHH:mm:ss from yyyyMMdd and HHmm, as the partner's responder resync reads it -->
              <xsl:variable name="d" select="$unit/SINCEORCHECKEDDATE/@Value" />
              <xsl:variable name="t" select="$unit/SINCEORCHECKEDTIME/@Value" />
              <nc:StatusDate><nc:DateTime><xsl:value-of select="concat(substring($d, 1, 4), '-', substring($d, 5, 2), '-', substring($d, 7, 2), 'T', substring($t, 1, 2), ':', substring($t, 3, 2), ':00')" /></nc:DateTime></nc:StatusDate>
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

  <!-- A call goes out as ClosedCallForService (the header's QueryType says CREATE, UPDATE or CLOSE), its last
       update and status stamps beside the Header, where a call resync takes them off. -->
  <xsl:template match="/*[@Title='CallSyncUpdate']">
    <xsl:call-template name="packet">
      <xsl:with-param name="type">ClosedCallForService</xsl:with-param>
      <xsl:with-param name="fields" select="CallInfoRec/*[contains(' LASTUPDATEDID LASTUPDATEDDATE LASTUPDATEDTIME STATUSID STATUSDATE STATUSTIME ', concat(' ', name(), ' '))]" />
      <xsl:with-param name="body" select="*" />
    </xsl:call-template>
  </xsl:template>

  <!-- An assignment (MDBAssign/ASSIGN) or history entry (MDBHistory/HISTORY): the Header that
       XMLHelper.BuildAssignHeaderFromAssignPacket fills in, the record's fields as text, as GetFieldsFromAssignInfo and
       GetFieldsFromHistoryInfo read them back. -->
  <xsl:template match="/*[@Title='AssignUpdate' or @Title='HistoryUpdate']">
    <CadPacket>
      <MessageType><xsl:value-of select="@Title" /></MessageType>
      <Header>
        <TransID /><QueryType /><FromServer /><OperatorID /><AssignUnassign /><AssignType /><AssignDate /><AssignDutyTime />
        <Agency /><TimeStamp><xsl:value-of select="clock:Now()" /></TimeStamp><Api /><SubmissionID /><AssignRecType /><ShiftCode />
      </Header>
      <Body>
        <xsl:for-each select="*">
          <xsl:copy><xsl:for-each select="*"><xsl:copy><xsl:value-of select="@Value" /></xsl:copy></xsl:for-each></xsl:copy>
        </xsl:for-each>
      </Body>
    </CadPacket>
  </xsl:template>

  <xsl:template match="/*[@Title='CallForServiceQuery']">
    <xsl:call-template name="packet">
      <xsl:with-param name="type">CallForServiceQueryResponse</xsl:with-param>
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
