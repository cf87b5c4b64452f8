<?xml version="1.0" encoding="utf-8"?>
<!-- ELVETRO (141): the serialized ArrestExportReport or WarrantExportReport to the MA CJIS (dcjis) DataExchange request
     carrying the ECF 4.01 criminal complaint filing. The header values left empty are set by the plug-in after the
     transform (RespondTo, CJIS user, ORI, source, device, UUID, capture date, message identification). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:dcjis="http://www.xfact.com/schemas/eopss/dcjis/1.0"
    xmlns:ecf="http://www.maximus.com/justice/IJISBroker/XSD/NIEM/"
    xmlns:nc="http://niem.gov/niem/niem-core/2.0"
    xmlns:core="urn:oasis:names:tc:legalxml-courtfiling:schema:xsd:CoreFilingMessage-4.0"
    xmlns:ecfcommon="urn:oasis:names:tc:legalxml-courtfiling:schema:xsd:CommonTypes-4.0">
  <xsl:output method="xml" indent="yes" encoding="utf-8"/>

  <xsl:template match="/">
    <xsl:apply-templates select="ArrestExportReport/ArrestReport | WarrantExportReport/WarrantReport"/>
  </xsl:template>

  <xsl:template match="ArrestReport | WarrantReport">
    <dcjis:DataExchange>
      <dcjis:RequestTransaction>
        <dcjis:RequestHeader>
          <dcjis:RespondTo/>
          <dcjis:CJISUserID><dcjis:ID/></dcjis:CJISUserID>
          <dcjis:UserID/>
          <dcjis:OrganizationORIID><dcjis:ID/></dcjis:OrganizationORIID>
          <dcjis:CJISUserPassword/>
          <dcjis:CJISQueryAuthorizer><dcjis:PersonFullName/></dcjis:CJISQueryAuthorizer>
          <dcjis:CJISQueryOperator><dcjis:PersonFullName/></dcjis:CJISQueryOperator>
          <dcjis:CJISQueryRequester><dcjis:PersonFullName/></dcjis:CJISQueryRequester>
          <dcjis:TransactionSource/>
          <dcjis:DeviceAddress/>
          <dcjis:UUID/>
        </dcjis:RequestHeader>
        <dcjis:RequestBody>
          <ecf:ECF_4_01>
            <core:CoreFilingMessage>
              <nc:DocumentIdentification><nc:IdentificationID/></nc:DocumentIdentification>
              <nc:CaseTrackingID><xsl:value-of select="CaseNumber"/></nc:CaseTrackingID>
              <nc:CaseCourt>
                <nc:OrganizationIdentification><nc:IdentificationID><xsl:value-of select="Offenses/Offense[1]/Docket/Court/OrganizationID"/></nc:IdentificationID></nc:OrganizationIdentification>
              </nc:CaseCourt>
              <nc:OrganizationAugmentation><nc:OrganizationIdentification><nc:IdentificationID><xsl:value-of select="StateAgencyID"/></nc:IdentificationID></nc:OrganizationIdentification></nc:OrganizationAugmentation>
              <nc:ChargeSummary><xsl:value-of select="CourtChargeSummary"/></nc:ChargeSummary>
              <xsl:apply-templates select="Offenders/Offender[1]"/>
              <xsl:apply-templates select="Offenses/Offense"/>
              <core:FilingLeadDocument>
                <xsl:for-each select="AttachmentItems/AttachmentItem[1]">
                  <nc:DocumentDescriptionText><xsl:value-of select="FileDescription"/></nc:DocumentDescriptionText>
                  <ecfcommon:DocumentRendition>
                    <ecfcommon:DocumentRenditionMetadata>
                      <ecfcommon:DocumentAttachment>
                        <nc:BinaryBase64Object><xsl:value-of select="AttachmentData"/></nc:BinaryBase64Object>
                        <nc:BinaryFormatStandardName><xsl:value-of select="FileExtension"/></nc:BinaryFormatStandardName>
                        <nc:BinaryCaptureDate><nc:Date/></nc:BinaryCaptureDate>
                      </ecfcommon:DocumentAttachment>
                    </ecfcommon:DocumentRenditionMetadata>
                  </ecfcommon:DocumentRendition>
                </xsl:for-each>
              </core:FilingLeadDocument>
            </core:CoreFilingMessage>
          </ecf:ECF_4_01>
        </dcjis:RequestBody>
      </dcjis:RequestTransaction>
    </dcjis:DataExchange>
  </xsl:template>

  <xsl:template match="Offender">
    <nc:Person>
      <nc:PersonName>
        <nc:PersonGivenName><xsl:value-of select="FirstName"/></nc:PersonGivenName>
        <nc:PersonMiddleName><xsl:value-of select="MiddleName"/></nc:PersonMiddleName>
        <nc:PersonSurName><xsl:value-of select="LastName"/></nc:PersonSurName>
        <nc:PersonNameSuffixText><xsl:value-of select="NameSuffix"/></nc:PersonNameSuffixText>
      </nc:PersonName>
      <nc:PersonBirthDate><nc:Date><xsl:value-of select="DOB"/></nc:Date></nc:PersonBirthDate>
      <nc:PersonRaceText><xsl:value-of select="Race"/></nc:PersonRaceText>
      <nc:PersonEthnicityText><xsl:value-of select="Ethnicity"/></nc:PersonEthnicityText>
      <nc:PersonSexCode><xsl:value-of select="Sex"/></nc:PersonSexCode>
      <nc:PersonStateIdentification><nc:IdentificationID><xsl:value-of select="StateId"/></nc:IdentificationID></nc:PersonStateIdentification>
    </nc:Person>
  </xsl:template>

  <xsl:template match="Offense">
    <nc:Charge>
      <nc:ChargeSequenceID><xsl:value-of select="SIN"/></nc:ChargeSequenceID>
      <nc:ChargeStatute>
        <nc:StatuteCodeIdentification><nc:IdentificationID><xsl:value-of select="ActionCode"/></nc:IdentificationID></nc:StatuteCodeIdentification>
        <nc:StatuteDescriptionText><xsl:value-of select="OffenseCharge/Description"/></nc:StatuteDescriptionText>
      </nc:ChargeStatute>
      <nc:ChargeSeverityText><xsl:value-of select="OffenseCharge/FelonyMisdemeanor"/></nc:ChargeSeverityText>
      <nc:LocationCityCode><xsl:value-of select="OffenseLocation/CityVillageOrTownshipCode"/></nc:LocationCityCode>
      <xsl:for-each select="OffenseDescriptors/OffenseDescriptor">
        <nc:ChargeDescriptionText><xsl:value-of select="concat(Token, ' ', Prompt, ': ', TokenResponse)"/></nc:ChargeDescriptionText>
      </xsl:for-each>
    </nc:Charge>
  </xsl:template>
</xsl:stylesheet>
