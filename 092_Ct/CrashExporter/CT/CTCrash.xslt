<?xml version="1.0" encoding="utf-8"?>
<!-- Connecticut crash export (plainest form): the CrashExportReport that Main serialises, as a bare Crashes root that
     Main puts into the CTCrash.xsd namespace. TransmitterID and the e-mail address are the placeholders that Main
     fills from the FTP settings. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" omit-xml-declaration="yes" indent="yes"/>
  <xsl:template match="/*">
    <Crashes>
      <TransmitterID>999999</TransmitterID>
      <TransmitterEmailAddress>dummy@dummy.com</TransmitterEmailAddress>
      <Crash>
        <CrashNumber><xsl:value-of select="CrashReport/CaseNumber"/></CrashNumber>
        <AgencyORI><xsl:value-of select="AgencyORI"/></AgencyORI>
        <CrashDate><xsl:value-of select="CrashReport/CrashDate"/></CrashDate>
        <CrashTime><xsl:value-of select="CrashReport/CrashTime"/></CrashTime>
        <xsl:for-each select="CrashReport/Units/*">
          <Unit>
            <UnitNumber><xsl:value-of select="StateFormUnitNumber"/></UnitNumber>
            <UnitType><xsl:value-of select="UnitType"/></UnitType>
          </Unit>
        </xsl:for-each>
      </Crash>
    </Crashes>
  </xsl:template>
</xsl:stylesheet>
