<?xml version="1.0" encoding="utf-8"?>
<!-- New Hampshire J1 crash export (plainest form): the CrashExportReport that Main serialises, as the J1
     PELDEVEXMessage that Main hands to the J1 crash report service (J1Header, J1Body/J1Crash), then, after "~~~~~",
     the crash diagram (the "Crash Diagram" image) as a second message with J1Body/J1CrashAttachment.
     The crash's MMUCC codes (01, 02, ...; 01 is Fatal Injury, as Main's fatal check reads InjuryTypeCode) become the
     J1 values in the order the J1 types list them. A field that the J1 types require (J1Message.xsd) is always
     written, so a case without its value is refused by the schema check; an optional one only when the case has it. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">
  <xsl:output method="xml" omit-xml-declaration="yes" indent="yes"/>
  <xsl:variable name="P5" select="'Fatal Injury|Suspected Serious Injury|Suspected Minor Injury|Possible Injury|No Apparent Injury'"/>
  <xsl:variable name="C7" select="concat('Overturn/Rollover|Fire/Explosion|Immersion, Full or Partial|Jackknife|Cargo/Equipment Loss or Shift|Fell/Jumped from Motor Vehicle|Thrown or Falling Object|Other Non-Collision|',
    'Pedestrian|Pedalcycle|Other Non-motorist|Railway Vehicle (train, engine)|Animal (live)|Motor Vehicle in Transport|Parked Motor Vehicle|Struck by Falling, Shifting Cargo or Anything Set in Motion by Motor Vehicle|Work Zone / Maintenance Equipment|Other Non-Fixed Object|',
    'Impact Attenuator/Crash Cushion|Bridge Overhead Structure|Bridge Pier or Support|Bridge Rail|Cable Barrier|Culvert|Curb|Ditch|Embankment|Guardrail Face|Guardrail End|Concrete Traffic Barrier|Other Traffic Barrier|',
    'Tree (standing)|Utility Pole/Light Support|Traffic Sign Support|Traffic Signal Support|Fence|Mailbox|Other Post, Pole, or Support|Other Fixed Object (wall, building, tunnel, etc.)|Unknown')"/>
  <xsl:variable name="C8" select="'On Roadway|Shoulder|Median|Roadside|Gore|Separator|In Parking Lane or Zone|Off Roadway, Location Unknown|Outside Right-of-Way (trafficway)|Unknown'"/>
  <xsl:variable name="C9" select="'Front to Rear|Front to Front|Angle|Sideswipe, Same Direction|Sideswipe, Opposite Direction|Rear to Side|Rear to Rear|Other|Unknown'"/>
  <xsl:variable name="C11" select="'Clear|Cloudy|Fog, Smog, Smoke|Rain|Sleet or Hail|Freezing Rain or Freezing Drizzle|Snow|Blowing Snow|Severe Crosswinds|Blowing Sand, Soil, Dirt|Other|Unknown'"/>
  <xsl:variable name="C12" select="'Daylight|Dawn|Dusk|Dark-Lighted|Dark-Not Lighted|Dark-Unknown Lighting|Other|Unknown'"/>
  <xsl:variable name="C13" select="'Dry|Wet|Snow|Slush|Ice/Frost|Water (standing, moving)|Sand|Mud, Dirt, Gravel|Oil|Other|Unknown'"/>
  <xsl:variable name="C14" select="'None|Weather Conditions|Visual Obstruction(s)|Glare|Animal(s) in Roadway|Other|Unknown'"/>
  <xsl:variable name="C15" select="concat('None|Backup Due to Prior Crash|Backup Due to Prior Non-Recurring Incident|Backup Due to Regular Congestion|Toll Booth/Plaza Related|Road Surface Condition (Wet, Icy, Snow, etc.)|Debris|Rut, Holes, Bumps|',
    'Work Zones (Construction/Maintenance/Utility)|Worn, Travel-Polished Surface|Obstruction in Roadway|Traffic Control Device Inoperative, Missing, or Obscured|Shoulders (none, low, soft, high)|Non-Highway Work|Other|Unknown')"/>
  <xsl:variable name="C16" select="concat('Non-Junction|Intersection|Intersection-Related|Entrance/Exit Ramp|Entrance/Exit Ramp-Related|Railway Grade Crossing|Crossover-Related|Driveway Access|Driveway Access-Related|',
    'Shared-Use Path or Trail|Acceleration/Deceleration Lane|Through Roadway|Other Location Not Listed Above Within an Interchange Area (median, shoulder and roadside)|Unknown')"/>
  <xsl:variable name="C17" select="'Not an Intersection|Four-Way Intersection|T-Intersection|Y-Intersection|L-Intersection|Traffic Circle|Roundabout|Five-Point, or More'"/>
  <xsl:variable name="C18" select="'No|Yes, School Bus Directly Involved|Yes, School Bus Indirectly Involved'"/>
  <xsl:template match="/*">
    <xsl:apply-templates select="." mode="message"/>
    <xsl:for-each select="CrashReport/Images/*[Description = 'Crash Diagram' and normalize-space(ImageData) != ''][1]">
      <xsl:text>~~~~~</xsl:text>
      <xsl:apply-templates select="/*" mode="message">
        <xsl:with-param name="diagram" select="."/>
      </xsl:apply-templates>
    </xsl:for-each>
  </xsl:template>
  <xsl:template match="/*" mode="message">
    <xsl:param name="diagram"/>
    <xsl:variable name="crash" select="CrashReport"/>
    <xsl:variable name="persons" select="$crash/Units/*/Person[number(InjuryTypeCode) &gt;= 1] | $crash/Units/*/Vehicle/Persons/*[number(InjuryTypeCode) &gt;= 1]"/>
    <PELDEVEXMessage xmlns="http://www.nh.gov/rms/1.0" xsi:noNamespaceSchemaLocation="http://www.nh.gov/rms/1.0 J1Message.xsd">
      <J1Header>
        <J1Destination>NH</J1Destination>
        <J1EventContentID><xsl:value-of select="CrashReport/CaseNumber"/></J1EventContentID>
        <J1OrganizationORI><xsl:value-of select="AgencyORI"/></J1OrganizationORI>
        <J1SourceApplicationName><xsl:value-of select="AgencyName"/></J1SourceApplicationName>
        <J1Action>New</J1Action>
      </J1Header>
      <J1Body>
        <xsl:if test="$diagram">
          <J1CrashAttachment>
            <CrashID/>
            <CrashAttachmentID/>
            <AttachmentFileName><xsl:value-of select="$diagram/FileName"/></AttachmentFileName>
            <AttachmentType><xsl:value-of select="$diagram/Description"/></AttachmentType>
            <AttachmentSize><xsl:value-of select="floor(string-length(normalize-space($diagram/ImageData)) * 3 div 4)"/></AttachmentSize>
            <AttachmentData><xsl:value-of select="normalize-space($diagram/ImageData)"/></AttachmentData>
          </J1CrashAttachment>
        </xsl:if>
        <xsl:if test="not($diagram)">
        <J1Crash>
          <CrashID/>
          <CaseNumber><xsl:value-of select="CrashReport/CaseNumber"/></CaseNumber>
          <Reportable><xsl:call-template name="yesNo"><xsl:with-param name="yes" select="$crash/StateReport = 'true'"/></xsl:call-template></Reportable>
          <!-- Hit and run as 084 reads the vehicles' HitAndRunCode: 3 hit and run, 2 hit and skip. -->
          <HitAndRun><xsl:call-template name="yesNo"><xsl:with-param name="yes" select="$crash/Units/*/Vehicle[number(HitAndRunCode) = 2 or number(HitAndRunCode) = 3]"/></xsl:call-template></HitAndRun>
          <NumberOfUnits><xsl:value-of select="count(CrashReport/Units/*)"/></NumberOfUnits>
          <CrashDateTime><xsl:if test="normalize-space(CrashReport/CrashDate) != ''"><xsl:value-of select="concat(CrashReport/CrashDate, CrashReport/CrashTime)"/></xsl:if></CrashDateTime>
          <TownCode><xsl:value-of select="normalize-space($crash/Location/CityVillageOrTownshipCode)"/></TownCode>
          <CountyCode><xsl:value-of select="normalize-space($crash/Location/CountyCode)"/></CountyCode>
          <xsl:call-template name="optional"><xsl:with-param name="name" select="'CrashState'"/><xsl:with-param name="value" select="normalize-space($crash/Location/State)"/></xsl:call-template>
          <xsl:if test="normalize-space($crash/ReportedDate) != ''">
            <PoliceNotifiedDateTime><xsl:value-of select="concat($crash/ReportedDate, $crash/ReportedTime)"/></PoliceNotifiedDateTime>
          </xsl:if>
          <xsl:if test="normalize-space($crash/ArrivedDate) != ''">
            <PoliceArrivedDateTime><xsl:value-of select="concat($crash/ArrivedDate, $crash/ArrivedTime)"/></PoliceArrivedDateTime>
          </xsl:if>
          <!-- The case's agency (troop) code, which the extractor looks the agency up by. -->
          <ReportingAgencyCode><xsl:value-of select="normalize-space($crash/Troop)"/></ReportingAgencyCode>
          <xsl:call-template name="optional"><xsl:with-param name="name" select="'ApprovalDate'"/><xsl:with-param name="value" select="normalize-space($crash/ApprovalDate)"/></xsl:call-template>
          <!-- The crash's severity is its most severe person's injury status. -->
          <CrashSeverity>
            <xsl:for-each select="$persons">
              <xsl:sort select="number(InjuryTypeCode)" data-type="number"/>
              <xsl:if test="position() = 1"><xsl:call-template name="code"><xsl:with-param name="code" select="InjuryTypeCode"/><xsl:with-param name="list" select="$P5"/></xsl:call-template></xsl:if>
            </xsl:for-each>
          </CrashSeverity>
          <xsl:if test="$persons">
            <NumberOfFatalities><xsl:value-of select="count($persons[number(InjuryTypeCode) = 1])"/></NumberOfFatalities>
            <NumberOfInjured><xsl:value-of select="count($persons[number(InjuryTypeCode) &gt;= 2 and number(InjuryTypeCode) &lt;= 4])"/></NumberOfInjured>
          </xsl:if>
          <PhotographsTaken><xsl:call-template name="yesNo"><xsl:with-param name="yes" select="$crash/PhotosTaken = 'true'"/></xsl:call-template></PhotographsTaken>
          <FirstHarmfulEvent><xsl:call-template name="code"><xsl:with-param name="code" select="$crash/FirstHarmfulEventCode"/><xsl:with-param name="list" select="$C7"/></xsl:call-template></FirstHarmfulEvent>
          <LocationOfFirstHarmfulEvent><xsl:call-template name="code"><xsl:with-param name="code" select="$crash/FirstHarmfulEventLocCode"/><xsl:with-param name="list" select="$C8"/></xsl:call-template></LocationOfFirstHarmfulEvent>
          <xsl:call-template name="optional"><xsl:with-param name="name" select="'MannerOfImpact'"/><xsl:with-param name="code" select="$crash/MannerCode"/><xsl:with-param name="list" select="$C9"/></xsl:call-template>
          <xsl:for-each select="$crash/WeatherCondition1 | $crash/WeatherCondition2">
            <xsl:call-template name="optional"><xsl:with-param name="name" select="'WeatherCondition'"/><xsl:with-param name="code" select="."/><xsl:with-param name="list" select="$C11"/></xsl:call-template>
          </xsl:for-each>
          <RoadSurfaceCondition><xsl:call-template name="code"><xsl:with-param name="code" select="$crash/RoadSurfaceConditionCode"/><xsl:with-param name="list" select="$C13"/></xsl:call-template></RoadSurfaceCondition>
          <LightCondition><xsl:call-template name="code"><xsl:with-param name="code" select="$crash/LightConditionCode1"/><xsl:with-param name="list" select="$C12"/></xsl:call-template></LightCondition>
          <xsl:for-each select="$crash/ContribCircumstanceEnvironment1 | $crash/ContribCircumstanceEnvironment2 | $crash/ContribCircumstanceEnvironment3">
            <xsl:call-template name="optional"><xsl:with-param name="name" select="'ContributingCircumstancesEnvironment'"/><xsl:with-param name="code" select="."/><xsl:with-param name="list" select="$C14"/></xsl:call-template>
          </xsl:for-each>
          <xsl:for-each select="$crash/ContribCircumstanceRoad1 | $crash/ContribCircumstanceRoad2 | $crash/ContribCircumstanceRoad3">
            <xsl:call-template name="optional"><xsl:with-param name="name" select="'ContributingCircumstancesRoadRelated'"/><xsl:with-param name="code" select="."/><xsl:with-param name="list" select="$C15"/></xsl:call-template>
          </xsl:for-each>
          <xsl:call-template name="optional"><xsl:with-param name="name" select="'SpecificLocation'"/><xsl:with-param name="code" select="$crash/JunctionRelationCode"/><xsl:with-param name="list" select="$C16"/></xsl:call-template>
          <xsl:call-template name="optional"><xsl:with-param name="name" select="'TypeOfIntersection'"/><xsl:with-param name="code" select="$crash/Location/IntersectionTypeCode"/><xsl:with-param name="list" select="$C17"/></xsl:call-template>
          <SchoolBusRelated><xsl:call-template name="code"><xsl:with-param name="code" select="$crash/SchoolBusRelatedCode"/><xsl:with-param name="list" select="$C18"/></xsl:call-template></SchoolBusRelated>
          <WorkZoneRelated><xsl:call-template name="code"><xsl:with-param name="code" select="$crash/WorkZoneIndicationCode"/><xsl:with-param name="list" select="'Yes|No|Unknown'"/></xsl:call-template></WorkZoneRelated>
          <xsl:call-template name="optional"><xsl:with-param name="name" select="'WorkZoneLocation'"/><xsl:with-param name="code" select="$crash/WorkZoneCrashLocCode"/><xsl:with-param name="list" select="'Before the First Work Zone Warning Sign|Advance Warning Area|Transition Area|Activity Area|Termination Area'"/></xsl:call-template>
          <xsl:call-template name="optional"><xsl:with-param name="name" select="'WorkZoneType'"/><xsl:with-param name="code" select="$crash/WorkZoneTypeCode"/><xsl:with-param name="list" select="'Lane Closure|Lane Shift/Crossover|Work on Shoulder or Median|Intermittent or Moving Work|Other'"/></xsl:call-template>
          <xsl:call-template name="optional"><xsl:with-param name="name" select="'WorkZoneWorkersPresent'"/><xsl:with-param name="code" select="$crash/WorkZoneWorkersPresCode"/><xsl:with-param name="list" select="'No|Yes|Unknown'"/></xsl:call-template>
          <xsl:call-template name="optional"><xsl:with-param name="name" select="'WorkZoneLawEnforcementPresent'"/><xsl:with-param name="code" select="$crash/WorkZoneLEOPresent"/><xsl:with-param name="list" select="'No|Officer Present|Law Enforcement Vehicle Only Present'"/></xsl:call-template>
        </J1Crash>
        </xsl:if>
      </J1Body>
    </PELDEVEXMessage>
  </xsl:template>
  <!-- The value of MMUCC code 01, 02, ... in a "|"-separated J1 list; nothing for an empty or unlisted code. -->
  <xsl:template name="code">
    <xsl:param name="code"/>
    <xsl:param name="list"/>
    <xsl:param name="n" select="number($code)"/>
    <xsl:choose>
      <xsl:when test="not($n &gt;= 1)"/>
      <xsl:when test="$n = 1"><xsl:value-of select="substring-before(concat($list, '|'), '|')"/></xsl:when>
      <xsl:when test="contains($list, '|')">
        <xsl:call-template name="code"><xsl:with-param name="n" select="$n - 1"/><xsl:with-param name="list" select="substring-after($list, '|')"/></xsl:call-template>
      </xsl:when>
    </xsl:choose>
  </xsl:template>
  <!-- An element that the J1 types may leave out: written only when the case has its value. -->
  <xsl:template name="optional">
    <xsl:param name="name"/>
    <xsl:param name="code"/>
    <xsl:param name="list"/>
    <xsl:param name="value"><xsl:call-template name="code"><xsl:with-param name="code" select="$code"/><xsl:with-param name="list" select="$list"/></xsl:call-template></xsl:param>
    <xsl:if test="string($value) != ''">
      <xsl:element name="{$name}" namespace="http://www.nh.gov/rms/1.0"><xsl:value-of select="$value"/></xsl:element>
    </xsl:if>
  </xsl:template>
  <xsl:template name="yesNo">
    <xsl:param name="yes"/>
    <xsl:choose><xsl:when test="$yes">Y</xsl:when><xsl:otherwise>N</xsl:otherwise></xsl:choose>
  </xsl:template>
</xsl:stylesheet>
