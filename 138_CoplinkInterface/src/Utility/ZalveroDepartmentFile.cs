/*
 * Reads the whole DEPART.ZUR file from a folder into one string and exposes it as fixed-width text
 * fields. Each property cuts a slice at a hard-coded offset and length. The constructor does all
 * the file access; after that every property is only a Substring on the cached buffer, and nothing
 * is ever written back. Fields sit end to end with no gaps, from offset 0 up to 691, so the buffer
 * needs at least 691 characters for every property to be readable. Values come back raw, padding
 * included, and trimming or converting them is left to callers.
 */
using System;
using System.IO;

namespace Coplink_Interface.Utility
{
    /// <summary>
    /// Each instance takes its own snapshot of the file when it is built; later changes to the file
    /// on disk are not seen by an existing instance.
    /// </summary>
    public class ZalveroDepartmentFile
    {
        /// <summary>
        /// Starts empty so that a missing file still leaves a usable object. Any property read then
        /// throws ArgumentOutOfRangeException from Substring instead of failing on a null
        /// reference.
        /// </summary>
        private string _recordBuffer = string.Empty;

        /// <summary>
        /// filePath names a folder, not the file: "C:\data" becomes "C:\data\DEPART.ZUR".
        /// </summary>
        public ZalveroDepartmentFile(string filePath)
        {
            // Same trailing-backslash rule as QuasaLin.FixPath. A null or empty folder skips it
            // and leaves the bare "DEPART.ZUR", which is then looked up in the current directory.
            if (!string.IsNullOrEmpty(filePath) && !filePath.EndsWith(@"\"))
            {
                filePath += @"\";
            }

            filePath += "DEPART.ZUR";

            // An absent file raises nothing here; the buffer simply stays empty.
            if (File.Exists(filePath))
            {
                // FileShare.ReadWrite lets this open succeed while another process holds the file
                // open for writing, which a plain StreamReader(path) open would refuse with a
                // sharing violation.
                using (StreamReader reader = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    // The whole file is read, but every offset counts from its first character, so
                    // only the record at the start is exposed. Any line break within the first 691
                    // characters counts as a character and shifts every later field.
                    _recordBuffer = reader.ReadToEnd();
                }
            }
        }

        public string DeptName
        {
            // Offsets 0 to 59, with trailing padding returned as is, so a caller comparing names
            // needs Trim first.
            get { return _recordBuffer.Substring(0, 60); }
        }

        public string Address1
        {
            // Starts at 60, right after the 60-character DeptName. Each later offset is the
            // previous start plus its length, so widening or inserting one field means shifting
            // every offset after it.
            get { return _recordBuffer.Substring(60, 25); }
        }

        public string Address2
        {
            get { return _recordBuffer.Substring(85, 25); }
        }

        public string City
        {
            // Offset 110 is 85 + 25, the end of Address2; the three address-style fields here are
            // all 25 characters wide.
            get { return _recordBuffer.Substring(110, 25); }
        }

        public string State
        {
            // Two characters at 135 and 136; Zip follows at 137, which is 135 + 2.
            get { return _recordBuffer.Substring(135, 2); }
        }

        public string Zip
        {
            get { return _recordBuffer.Substring(137, 10); }
        }

        public string County
        {
            get { return _recordBuffer.Substring(147, 25); }
        }

        public string Phone
        {
            // Fourteen characters from 172 to 185, returned unparsed, so any punctuation stored in
            // the file comes back unchanged.
            get { return _recordBuffer.Substring(172, 14); }
        }

        public string CasePrefix
        {
            get { return _recordBuffer.Substring(186, 3); }
        }

        /// <summary>
        /// Offsets 189 to 198 are one-character fields, apart from BailAdminFee at 192 and 193.
        /// Each comes back as a one-letter string, not a bool or char, so callers compare it as
        /// text.
        /// </summary>
        public string PrePrintedForm
        {
            get { return _recordBuffer.Substring(189, 1); }
        }

        public string AllCanViewYN
        {
            get { return _recordBuffer.Substring(190, 1); }
        }

        public string UseCaseManagementYN
        {
            get { return _recordBuffer.Substring(191, 1); }
        }

        public string BailAdminFee
        {
            // Two characters at 192 and 193, returned as text; nothing here checks that they are
            // digits.
            get { return _recordBuffer.Substring(192, 2); }
        }

        public string NoNarrativeDatesYN
        {
            get { return _recordBuffer.Substring(194, 1); }
        }

        public string NoGreyScaleYN 
        {
            get { return _recordBuffer.Substring(195, 1); }
        }

        public string JurDescInCallLocYN
        {
            get { return _recordBuffer.Substring(196, 1); }
        }

        public string MapYN
        {
            get { return _recordBuffer.Substring(197, 1); }
        }

        public string FileLabelByNum
        {
            get { return _recordBuffer.Substring(198, 1); }
        }

        public string NextWarrant
        {
            // Nine eight-character fields run back to back from 199, ending at 199 + 9 × 8 = 271.
            // They come back as text; converting or advancing them is up to the caller, since
            // nothing here writes to the file.
            get { return _recordBuffer.Substring(199, 8); }
        }

        public string NextCall
        {
            get { return _recordBuffer.Substring(207, 8); }
        }

        public string NextAccident
        {
            get { return _recordBuffer.Substring(215, 8); }
        }

        public string NextIncident
        {
            get { return _recordBuffer.Substring(223, 8); }
        }

        public string NextArrest
        {
            get { return _recordBuffer.Substring(231, 8); }
        }

        public string NextRegistration
        {
            get { return _recordBuffer.Substring(239, 8); }
        }

        public string NextFieldInterview
        {
            get { return _recordBuffer.Substring(247, 8); }
        }

        public string NextRestraint
        {
            get { return _recordBuffer.Substring(255, 8); }
        }

        public string NextProperty
        {
            get { return _recordBuffer.Substring(263, 8); }
        }

        public string DefDistrict
        {
            // Six characters at 271, placed between the end of the eight-character block at 271
            // and the one-character field at 277.
            get { return _recordBuffer.Substring(271, 6); }
        }

        public string AllCallInfoInTearSheetsYN
        {
            get { return _recordBuffer.Substring(277, 1); }
        }

        public string RegionalNMSYN
        {
            get { return _recordBuffer.Substring(278, 1); }
        }

        public string Alarm09YN
        {
            get { return _recordBuffer.Substring(279, 1); }
        }

        public string DefOffInitReason
        {
            // Four characters from 280 to 283, between the one-character fields at 279 and 284.
            get { return _recordBuffer.Substring(280, 4); }
        }

        public string FMSMapCallsYN
        {
            get { return _recordBuffer.Substring(284, 1); }
        }

        public string DefPost
        {
            get { return _recordBuffer.Substring(285, 6); }
        }

        public string MNSearchES
        {
            // Offsets 291 through 308 are eighteen one-character fields in a row; the next wider
            // field starts at 309.
            get { return _recordBuffer.Substring(291, 1); }
        }

        public string MobileActivated
        {
            get { return _recordBuffer.Substring(292, 1); }
        }

        public string CollegeInstalledYN
        {
            get { return _recordBuffer.Substring(293, 1); }
        }

        public string TearSheetsYN
        {
            get { return _recordBuffer.Substring(294, 1); }
        }

        public string CallVehMasterNamesYN
        {
            get { return _recordBuffer.Substring(295, 1); }
        }

        public string PPartyMasterNamesYN
        {
            get { return _recordBuffer.Substring(296, 1); }
        }

        public string FireAttendYN
        {
            get { return _recordBuffer.Substring(297, 1); }
        }

        public string CallsForServiceYNS
        {
            get { return _recordBuffer.Substring(298, 1); }
        }

        public string AllowCaseNumGenYNM
        {
            get { return _recordBuffer.Substring(299, 1); }
        }

        public string StatePoliceYN
        {
            get { return _recordBuffer.Substring(300, 1); }
        }

        public string MultiJurYN
        {
            get { return _recordBuffer.Substring(301, 1); }
        }

        public string DispatchFireYN
        {
            get { return _recordBuffer.Substring(302, 1); }
        }

        public string SecurityYN
        {
            get { return _recordBuffer.Substring(303, 1); }
        }

        public string GeoYN
        {
            get { return _recordBuffer.Substring(304, 1); }
        }

        public string LocalAreaNetworkYN
        {
            get { return _recordBuffer.Substring(305, 1); }
        }

        public string BackfillJurYN
        {
            get { return _recordBuffer.Substring(306, 1); }
        }

        public string CentralPoliceDBYN
        {
            get { return _recordBuffer.Substring(307, 1); }
        }

        public string UpdateSexCrimeYN
        {
            get { return _recordBuffer.Substring(308, 1); }
        }

        public string LastIBRerror
        {
            // Three eight-character fields at 309, 317 and 325, ending at 332; their contents are
            // not validated.
            get { return _recordBuffer.Substring(309, 8); }
        }

        public string LastIBRgen
        {
            get { return _recordBuffer.Substring(317, 8); }
        }

        public string IBRbegin
        {
            get { return _recordBuffer.Substring(325, 8); }
        }

        public string Troop
        {
            // Troop and Barracks are three characters each, at 333 and 336, so RegistryDesignator
            // starts at 339.
            get { return _recordBuffer.Substring(333, 3); }
        }

        public string Barracks
        {
            get { return _recordBuffer.Substring(336, 3); }
        }

        public string RegistryDesignator
        {
            get { return _recordBuffer.Substring(339, 10); }
        }

        public string OBTNcode
        {
            get { return _recordBuffer.Substring(349, 3); }
        }

        public string ORI
        {
            // Nine characters from 352 to 360, ending right before SimulatorNum at 361.
            get { return _recordBuffer.Substring(352, 9); }
        }

        public string SimulatorNum
        {
            // Thirteen characters, 361 to 373.
            get { return _recordBuffer.Substring(361, 13); }

        }

        public string BreathalyzerType
        {
            get { return _recordBuffer.Substring(374, 1); }
        }

        public string JuvenileAge
        {
            get { return _recordBuffer.Substring(375, 2); }
        }

        public string Court
        {
            // Ten characters from 377 to 386; Area, Exchange and Jur then take three characters
            // each, at 387, 390 and 393.
            get { return _recordBuffer.Substring(377, 10); }
        }

        public string Area
        {
            get { return _recordBuffer.Substring(387, 3); }
        }

        public string Exchange
        {
            get { return _recordBuffer.Substring(390, 3); }
        }

        public string Jur
        {
            get { return _recordBuffer.Substring(393, 3); }
        }

        public string CourtOfficer
        {
            get { return _recordBuffer.Substring(396, 7); }
        }

        public string ZALVERORegString
        {
            // The widest field after DeptName: 61 characters from 403 to 463.
            get { return _recordBuffer.Substring(403, 61); }
        }

        public string DispType
        {
            get { return _recordBuffer.Substring(464, 1); }
        }

        public string UseDivisionsYN
        {
            get { return _recordBuffer.Substring(465, 1); }
        }

        public string UseSecondMailLogonYN
        {
            get { return _recordBuffer.Substring(466, 1); }
        }

        public string TimeOffOnTheFlyYN
        {
            get { return _recordBuffer.Substring(467, 1); }
        }

        public string EnroutePoliceConsoleDefaultYN
        {
            get { return _recordBuffer.Substring(468, 1); }
        }

        public string EnrouteFireConsoleDefaultYN
        {
            get { return _recordBuffer.Substring(469, 1); }
        }

        public string SuggestUnassignedFireUnitYN
        {
            get { return _recordBuffer.Substring(470, 1); }
        }

        public string LookupListLimit
        {
            // Three characters at 471 to 473, returned as text; nothing here checks that they are
            // numeric.
            get { return _recordBuffer.Substring(471, 3); }
        }

        public string SuppressComplainingOfficer
        {
            get { return _recordBuffer.Substring(474, 1); }
        }

        public string Notused2
        {
            // Six characters at 475 still take their place in the layout, which keeps
            // CentralFireDBYN at 481.
            get { return _recordBuffer.Substring(475, 6); }
        }

        public string CentralFireDBYN
        {
            get { return _recordBuffer.Substring(481, 1); }
        }

        public string UseMailYN
        {
            get { return _recordBuffer.Substring(482, 1); }
        }

        public string AllowResetYN
        {
            get { return _recordBuffer.Substring(483, 1); }
        }

        public string FireAssYN
        {
            get { return _recordBuffer.Substring(484, 1); }
        }

        public string SuppressDOB
        {
            get { return _recordBuffer.Substring(485, 1); }
        }

        public string SuppressSSN
        {
            get { return _recordBuffer.Substring(486, 1); }
        }

        public string SuppressPhone
        {
            get { return _recordBuffer.Substring(487, 1); }
        }

        public string SuppressPolice
        {
            get { return _recordBuffer.Substring(488, 1); }
        }

        public string UseMoveUpActionPlan
        {
            get { return _recordBuffer.Substring(489, 1); }
        }

        public string ImagingOption
        {
            get { return _recordBuffer.Substring(490, 1); }
        }

        public string VehicleOptionYN
        {
            get { return _recordBuffer.Substring(491, 1); }
        }

        public string SequentialViewerYN
        {
            get { return _recordBuffer.Substring(492, 1); }
        }

        /// <summary>
        /// Three characters at 493, the same width as Jur at 393.
        /// </summary>
        public string CoveringJur
        {
            get { return _recordBuffer.Substring(493, 3); }
        }

        public string E911YN
        {
            get { return _recordBuffer.Substring(496, 1); }
        }
        
        public string AllowAllThatApplyYN
        {
            get { return _recordBuffer.Substring(497, 1); }
        }
        
        public string SuicideFormYN
        {
            get { return _recordBuffer.Substring(498, 1); }
        }
        
        public string AutoHazardYN
        {
            get { return _recordBuffer.Substring(499, 1); }
        }
        
        public string DefZone
        {
            // Six characters at 500, the same width as DefDistrict and DefPost.
            get { return _recordBuffer.Substring(500, 6); }
        }
        
        public string UseSubdivisionsYN
        {
            get { return _recordBuffer.Substring(506, 1); }
        }
        
        public string SuppressSpeedBackfillYN
        {
            get { return _recordBuffer.Substring(507, 1); }
        }
        
        public string DispatchAnyDutyYN
        {
            get { return _recordBuffer.Substring(508, 1); }
        }
        
        public string DispatchAlreadyOnYN
        {
            get { return _recordBuffer.Substring(509, 1); }
        }
        
        public string AllowFieldInterview
        {
            get { return _recordBuffer.Substring(510, 1); }
        }
        
        public string CentralDispDBYN
        {
            get { return _recordBuffer.Substring(511, 1); }
        }
        
        public string GeoForceIntersectionYN
        {
            get { return _recordBuffer.Substring(512, 1); }
        }
        
        public string NotUsed
        {
            // Eight characters from 513 to 520; UseBarcode follows at 521.
            get { return _recordBuffer.Substring(513, 8); }
        }

        public string UseBarcode
        {
            get { return _recordBuffer.Substring(521, 1); }
        }
        
        public string StateIntActivated
        {
            get { return _recordBuffer.Substring(522, 1); }
        }
        
        public string ConsoleUpdateMethod
        {
            get { return _recordBuffer.Substring(523, 1); }
        }
        
        public string DefPrintLogType
        {
            // Two three-character fields at 524 and 527, sitting between one-character fields at
            // 523 and 530.
            get { return _recordBuffer.Substring(524, 3); }
        }
        
        public string DefSingleLogType
        {
            get { return _recordBuffer.Substring(527, 3); }
        }
        
        public string BarcodeEnabled
        {
            get { return _recordBuffer.Substring(530, 1); }
        }
        
        public string LatLonNewCalls
        {
            get { return _recordBuffer.Substring(531, 1); }
        }
        
        public string DispatchingAgency
        {
            // Ten characters from 532 to 541.
            get { return _recordBuffer.Substring(532, 10); }
        }

        public string MunicipalCitations
        {
            get { return _recordBuffer.Substring(542, 1); }
        }

        public string casePrintDates
        {
            get { return _recordBuffer.Substring(543, 1); }
        }

        public string AdvancedPublicSafetyInt
        {
            get { return _recordBuffer.Substring(544, 1); }
        }

        public string TrafficCourt
        {
            // Uses the same widths as Court and CourtOfficer: 10 characters at 545, then 7 at 555.
            get { return _recordBuffer.Substring(545, 10); }
        }

        public string TrafficCourtOfficer
        {
            get { return _recordBuffer.Substring(555, 7); }
        }

        public string TrafficWeekDay
        {
            get { return _recordBuffer.Substring(562, 1); }
        }

        public string CourtStatus
        {
            // Ten characters at 563; TrafficCourtStatus repeats the width at 573, and LastCitgen
            // follows at 583.
            get { return _recordBuffer.Substring(563, 10); }
        }

        public string TrafficCourtStatus
        {
            get { return _recordBuffer.Substring(573, 10); }
        }

        public string LastCitgen
        {
            get { return _recordBuffer.Substring(583, 8); }
        }

        public string MoveUpCoversUsualYN
        {
            get { return _recordBuffer.Substring(591, 1); }
        }

        public string CentralEmsDbYN
        {
            get { return _recordBuffer.Substring(592, 1); }
        }

        public string XAgencyYN
        {
            get { return _recordBuffer.Substring(593, 1); }
        }

        public string RacialProfileYN
        {
            get { return _recordBuffer.Substring(594, 1); }
        }

        public string RMSIntYN
        {
            get { return _recordBuffer.Substring(595, 1); }
        }

        public string MPSIntYN
        {
            get { return _recordBuffer.Substring(596, 1); }
        }

        public string UseECitationYN
        {
            get { return _recordBuffer.Substring(597, 1); }
        }

        public string ECitationORI
        {
            // Three characters at 598 to 600, between one-character fields at 597 and 601.
            get { return _recordBuffer.Substring(598, 3); }
        }

        public string RelayInterface
        {
            get { return _recordBuffer.Substring(601, 1); }
        }

        public string UseTxtToSpkYN
        {
            get { return _recordBuffer.Substring(602, 1); }
        }

        public string UseSpkToTxtYN
        {
            get { return _recordBuffer.Substring(603, 1); }
        }

        public string AllowMinimumVoidYN
        {
            get { return _recordBuffer.Substring(604, 1); }
        }

        public string DefaultCourtOfficer
        {
            get { return _recordBuffer.Substring(605, 1); }
        }

        public string UseSignatures
        {
            get { return _recordBuffer.Substring(606, 1); }
        }

        public string AllowCitationNum
        {
            get { return _recordBuffer.Substring(607, 1); }
        }

        public string RedactionDefault
        {
            // Two five-character fields at 608 and 613; the next field starts at 618.
            get { return _recordBuffer.Substring(608, 5); }
        }

        public string RedactionHyperlink
        {
            get { return _recordBuffer.Substring(613, 5); }
        }

                public string AllowSOLRARA
        {
            get { return _recordBuffer.Substring(618, 1); }
        }

        public string AllowTRACS
        {
            get { return _recordBuffer.Substring(619, 1); }
        }

        public string MNMPSExactMatchYN
        {
            get { return _recordBuffer.Substring(620, 1); }
        }
        
        public string UseDVSAYN
        {
            get { return _recordBuffer.Substring(621, 1); }
        }

        public string AccidentDiagramToolYN
        {
            get { return _recordBuffer.Substring(622, 1); }
        }

        public string NextDVSA
        {
            // Eight characters at 623, the same width as the fields at 199 to 270 but stored apart
            // from them.
            get { return _recordBuffer.Substring(623, 8); }
        }

        public string ActivateTRACSAccidentYN
        {
            get { return _recordBuffer.Substring(631, 1); }
        }

        public string ActivateTRACSCitationYN
        {
            get { return _recordBuffer.Substring(632, 1); }
        }

        public string DepartmentPassword
        {
            get { return _recordBuffer.Substring(633, 8); }
        }

        public string NYAgencyDMVCode
        {
            // Two characters at 641 and 642.
            get { return _recordBuffer.Substring(641, 2); }
        }

        public string ZENRETORActivatedYN
        {
            get { return _recordBuffer.Substring(643, 1); }
        }

        public string EmdYN
        {
            get { return _recordBuffer.Substring(644, 1); }
        }

        public string ProQaInterfaceYN
        {
            get { return _recordBuffer.Substring(645, 1); }
        }

        public string LEACode
        {
            // Three characters at 646 to 648.
            get { return _recordBuffer.Substring(646, 3); }
        }


        public string ExportAttendance
        {
            get { return _recordBuffer.Substring(649, 1); }
        }

        public string AsktoBackfillSiteYN
        {
            get { return _recordBuffer.Substring(650, 1); }
        }

        public string RequireActualSpeed
        {
            get { return _recordBuffer.Substring(651, 1); }
        }

        public string RissNetExportYN
        {
            get { return _recordBuffer.Substring(652, 1); }
        }


        public string PrivateCautionsPoliceYN
        {
            get { return _recordBuffer.Substring(653, 1); }
        }

        public string PrivateCautionsFireYN
        {
            get { return _recordBuffer.Substring(654, 1); }
        }

        public string PrivateCautionsEMSYN
        {
            get { return _recordBuffer.Substring(655, 1); }
        }

        public string PrivateCautionsDispatchYN
        {
            get { return _recordBuffer.Substring(656, 1); }
        }

        public string AutoStartCall911YN
        {
            get { return _recordBuffer.Substring(657, 1); }
        }

        public string MaxServiceAttempts
        {
            // Two characters; a value such as "05" or " 5" is returned exactly as stored.
            get { return _recordBuffer.Substring(658, 2); }
        }

        public string MaximumFileSize
        {
            // Three characters at 660, followed by FileSizeUnitType at 663; nothing here combines
            // or converts the two.
            get { return _recordBuffer.Substring(660, 3); }
        }

        public string FileSizeUnitType
        {
            get { return _recordBuffer.Substring(663, 1); }
        }

        public string DispatchEmsYN
        {
            get { return _recordBuffer.Substring(664, 1); }
        }

        public string ClosedCallHours
        {
            // Two characters at 665, followed by the six-character field at 667.
            get { return _recordBuffer.Substring(665, 2); }
        }

        public string defServiceArea
        {
            get { return _recordBuffer.Substring(667, 6); }
        }

        public string UsePhantomUnits
        {
            get { return _recordBuffer.Substring(673, 1); }
        }

        public string MultiAgencyConversionDate
        {
            // Eight characters from 674 to 681; the text is neither parsed nor validated.
            get { return _recordBuffer.Substring(674, 8); }
        }

        public string RequireAlcoholInvolvedYN
        {
            get { return _recordBuffer.Substring(682, 1); }
        }

        public string RequireAlcoholInvolvedDate
        {
            // The last field: 683 + 8 = 691, the minimum buffer length for every property to work.
            // A 650-character file still serves every field ending at or before 650, but this one
            // throws ArgumentOutOfRangeException.
            get { return _recordBuffer.Substring(683, 8); }
        }

    }
}
