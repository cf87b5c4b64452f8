/*
 * Reads up to the first 1000 bytes of DEPART.ZUR in a given directory, once, when the object is
 * constructed. It exposes fixed-width columns of that single record as ASCII strings. Each
 * property decodes its slice again on every call, and nothing is trimmed, so padding stored in the
 * record stays in the result. Later changes to the file are not seen. Buffer index 1 holds the
 * file's first byte, so every getter offset is a 1-based column number, and the columns run back
 * to back from 1 to 621 with no gaps.
 */
using System;
using System.IO;
using System.Text;

namespace JalraNia
{
    public class clsDepartRMS
    {
        /// <summary>
        /// ASCIIEncoding turns each byte into one character, so each getter returns exactly the
        /// requested number of characters; bytes above 127 decode as '?'.
        /// </summary>
        ASCIIEncoding encoder;
        /// <summary>
        /// Holds 1001 bytes so that indices 1 to 1000 mirror file bytes 0 to 999, while index 0 is
        /// never read into and stays zero.
        /// </summary>
        byte[] recordBuffer;

        /// <summary>
        /// The object is usable even when DEPART.ZUR is absent; in that case every property returns
        /// a run of '\0' characters of its fixed width. A null a_DepartDatPath throws at EndsWith.
        /// </summary>
        public clsDepartRMS(string a_DepartDatPath)
        {
            encoder = new ASCIIEncoding();
            recordBuffer = new byte[1001];
            string path = a_DepartDatPath;
            // Adds the separator only when it is missing, so "D:\DATA" and "D:\DATA\" both lead to
            // "D:\DATA\DEPART.ZUR".
            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }
            path += "DEPART.ZUR";

            // There is no else branch, so a missing file leaves the zero-filled buffer in place
            // and raises nothing.
            if (File.Exists(path))
            {
                // FileShare.ReadWrite lets other processes keep reading and writing DEPART.ZUR
                // while this handle is open.
                FileStream myFileStream = new FileStream(path, FileMode.Open,
                    FileAccess.Read, FileShare.ReadWrite);

                // Reads at most 1000 bytes starting at buffer index 1. The byte count returned is
                // not kept, so if fewer bytes arrive, for example from a file shorter than 621
                // bytes, the unread columns stay zero and decode as '\0'.
                myFileStream.Read(recordBuffer, 1, recordBuffer.Length - 1);
                myFileStream.Close();
            }
        }

        public string DeptName
        {
            get
            {
                // Columns 1 to 60, which are file bytes 0 to 59; the result is always 60
                // characters long.
                return encoder.GetString(recordBuffer, 1, 60);
            }
        }
        public string Address1
        {
            get
            {
                // Starts at 61 because DeptName ends at column 60 (1 + 60 = 61). The three
                // 25-column fields follow at 61, 86 and 111.
                return encoder.GetString(recordBuffer, 61, 25);
            }
        }
        public string Address2
        {
            get
            {
                return encoder.GetString(recordBuffer, 86, 25);
            }
        }
        public string City
        {
            get
            {
                return encoder.GetString(recordBuffer, 111, 25);
            }
        }
        public string State
        {
            get
            {
                // Two columns, 136 and 137 (111 + 25 = 136), which puts Zip at 138 and its 10
                // columns at 138 to 147.
                return encoder.GetString(recordBuffer, 136, 2);
            }
        }
        public string Zip
        {
            get
            {
                return encoder.GetString(recordBuffer, 138, 10);
            }
        }
        public string County
        {
            get
            {
                return encoder.GetString(recordBuffer, 148, 25);
            }
        }
        public string Phone
        {
            get
            {
                // Covers 14 columns, 173 to 186, so CasePrefix starts at 187 and ends at 189.
                return encoder.GetString(recordBuffer, 173, 14);
            }
        }
        public string CasePrefix
        {
            get
            {
                return encoder.GetString(recordBuffer, 187, 3);
            }
        }
        public string PrePrintedForm
        {
            get
            {
                // A one-column getter returns a single character. An unread byte gives '\0' rather
                // than a space, so comparing against "Y" or " " fails for a short file.
                return encoder.GetString(recordBuffer, 190, 1);
            }
        }
        public string AllCanViewYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 191, 1);
            }
        }
        public string UseCaseManagementYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 192, 1);
            }
        }
        public string BailAdminFee
        {
            get
            {
                // Returns the two raw characters at columns 193 and 194; any numeric conversion is
                // left to the caller.
                return encoder.GetString(recordBuffer, 193, 2);
            }
        }
        public string NoNarrativeDatesYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 195, 1);
            }
        }
        public string NoGreyScaleYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 196, 1);
            }
        }
        public string JurDescInCallLocYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 197, 1);
            }
        }
        public string MapYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 198, 1);
            }
        }
        public string FileLabelByNum
        {
            get
            {
                return encoder.GetString(recordBuffer, 199, 1);
            }
        }
        public string NextWarrant
        {
            get
            {
                // The Next properties are nine 8-column text values from 200 to 271 (200 + 9 × 8 =
                // 272), returned exactly as stored and not parsed.
                return encoder.GetString(recordBuffer, 200, 8);
            }
        }
        public string NextCall
        {
            get
            {
                return encoder.GetString(recordBuffer, 208, 8);
            }
        }
        public string NextAccident
        {
            get
            {
                return encoder.GetString(recordBuffer, 216, 8);
            }
        }
        public string NextIncident
        {
            get
            {
                return encoder.GetString(recordBuffer, 224, 8);
            }
        }
        public string NextArrest
        {
            get
            {
                return encoder.GetString(recordBuffer, 232, 8);
            }
        }
        public string NextRegistration
        {
            get
            {
                return encoder.GetString(recordBuffer, 240, 8);
            }
        }
        public string NextFieldInterview
        {
            get
            {
                return encoder.GetString(recordBuffer, 248, 8);
            }
        }
        public string NextRestraint
        {
            get
            {
                return encoder.GetString(recordBuffer, 256, 8);
            }
        }
        public string NextProperty
        {
            get
            {
                return encoder.GetString(recordBuffer, 264, 8);
            }
        }
        public string DefDistrict
        {
            get
            {
                // Six columns, 272 to 277, placed right after the last 8-column value, which
                // starts at 264 and ends at 271.
                return encoder.GetString(recordBuffer, 272, 6);
            }
        }
        public string AllCallInfoInTearSheetsYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 278, 1);
            }
        }
        public string RegionalNMSYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 279, 1);
            }
        }
        public string Alarm09YN
        {
            get
            {
                return encoder.GetString(recordBuffer, 280, 1);
            }
        }
        public string DefOffInitReason
        {
            get
            {
                // Four columns, 281 to 284, so FMSMapCallsYN follows at 285.
                return encoder.GetString(recordBuffer, 281, 4);
            }
        }
        public string FMSMapCallsYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 285, 1);
            }
        }
        public string DefPost
        {
            get
            {
                // Six columns, 286 to 291. They are followed by a run of one-column values from
                // 292 through 309.
                return encoder.GetString(recordBuffer, 286, 6);
            }
        }
        public string MNSearchES
        {
            get
            {
                return encoder.GetString(recordBuffer, 292, 1);
            }
        }
        public string MobileActivated
        {
            get
            {
                return encoder.GetString(recordBuffer, 293, 1);
            }
        }
        public string CollegeInstalledYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 294, 1);
            }
        }
        public string TearSheetsYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 295, 1);
            }
        }
        public string CallVehMasterNamesYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 296, 1);
            }
        }
        public string PPartyMasterNamesYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 297, 1);
            }
        }
        public string FireAttendYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 298, 1);
            }
        }
        public string CallsForServiceYNS
        {
            get
            {
                return encoder.GetString(recordBuffer, 299, 1);
            }
        }
        public string AllowCaseNumGenYNM
        {
            get
            {
                return encoder.GetString(recordBuffer, 300, 1);
            }
        }
        public string StatePoliceYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 301, 1);
            }
        }
        public string MultiJurYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 302, 1);
            }
        }
        public string DispatchFireYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 303, 1);
            }
        }
        public string SecurityYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 304, 1);
            }
        }
        public string GeoYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 305, 1);
            }
        }
        public string LocalAreaNetworkYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 306, 1);
            }
        }
        public string BackfillJurYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 307, 1);
            }
        }
        public string CentralPoliceDBYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 308, 1);
            }
        }
        public string UpdateSexCrimeYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 309, 1);
            }
        }
        public string LastIBRerror
        {
            get
            {
                // Three 8-column values start at 310, 318 and 326 and end at column 333, which
                // places Troop at 334.
                return encoder.GetString(recordBuffer, 310, 8);
            }
        }
        public string LastIBRgen
        {
            get
            {
                return encoder.GetString(recordBuffer, 318, 8);
            }
        }
        public string IBRbegin
        {
            get
            {
                return encoder.GetString(recordBuffer, 326, 8);
            }
        }
        public string Troop
        {
            get
            {
                return encoder.GetString(recordBuffer, 334, 3);
            }
        }
        public string Barracks
        {
            get
            {
                return encoder.GetString(recordBuffer, 337, 3);
            }
        }
        public string RegistryDesignator
        {
            get
            {
                return encoder.GetString(recordBuffer, 340, 10);
            }
        }
        public string OBTNcode
        {
            get
            {
                return encoder.GetString(recordBuffer, 350, 3);
            }
        }
        public string ORI
        {
            get
            {
                // Nine columns, 353 to 361, so SimulatorNum starts at 362 and its 13 columns end
                // at 374.
                return encoder.GetString(recordBuffer, 353, 9);
            }
        }
        public string SimulatorNum
        {
            get
            {
                return encoder.GetString(recordBuffer, 362, 13);
            }
        }
        public string BreathalyzerType
        {
            get
            {
                return encoder.GetString(recordBuffer, 375, 1);
            }
        }
        public string JuvenileAge
        {
            get
            {
                // Two raw characters at columns 376 and 377, returned as text and not converted to
                // a number here.
                return encoder.GetString(recordBuffer, 376, 2);
            }
        }
        public string Court
        {
            get
            {
                return encoder.GetString(recordBuffer, 378, 10);
            }
        }
        public string Area
        {
            get
            {
                return encoder.GetString(recordBuffer, 388, 3);
            }
        }
        public string Exchange
        {
            get
            {
                return encoder.GetString(recordBuffer, 391, 3);
            }
        }
        public string Jur
        {
            get
            {
                return encoder.GetString(recordBuffer, 394, 3);
            }
        }
        public string CourtOfficer
        {
            get
            {
                // Seven columns, 397 to 403, ending just before the block of values that begins at
                // 404.
                return encoder.GetString(recordBuffer, 397, 7);
            }
        }
        public string ZALVEROReg_ZALVERODemoYN
        {
            get
            {
                // The ZALVEROReg_ fields run without gaps from 404 to 464. ZALVEROReg_ZALVEROLastTime is only
                // 4 columns (441-444), and that width is what places ZALVEROReg_ZALVEROExeCode at 445.
                return encoder.GetString(recordBuffer, 404, 1);
            }
        }
        public string ZALVEROReg_ZALVEROEffective
        {
            get
            {
                return encoder.GetString(recordBuffer, 405, 8);
            }
        }
        public string ZALVEROReg_ZALVEROShutdown
        {
            get
            {
                return encoder.GetString(recordBuffer, 413, 8);
            }
        }
        public string ZALVEROReg_ZALVERORegCodeA
        {
            get
            {
                return encoder.GetString(recordBuffer, 421, 6);
            }
        }
        public string ZALVEROReg_ZALVERORegDateCode
        {
            get
            {
                return encoder.GetString(recordBuffer, 427, 6);
            }
        }
        public string ZALVEROReg_ZALVEROLastDate
        {
            get
            {
                return encoder.GetString(recordBuffer, 433, 8);
            }
        }
        public string ZALVEROReg_ZALVEROLastTime
        {
            get
            {
                return encoder.GetString(recordBuffer, 441, 4);
            }
        }
        public string ZALVEROReg_ZALVEROExeCode
        {
            get
            {
                return encoder.GetString(recordBuffer, 445, 6);
            }
        }
        public string ZALVEROReg_IMCregNum
        {
            get
            {
                return encoder.GetString(recordBuffer, 451, 8);
            }
        }
        public string ZALVEROReg_ZALVERORegCodeB
        {
            get
            {
                return encoder.GetString(recordBuffer, 459, 6);
            }
        }
        public string DispType
        {
            get
            {
                // The first column after the block that ends with ZALVEROReg_ZALVERORegCodeB (459
                // + 6 = 465).
                return encoder.GetString(recordBuffer, 465, 1);
            }
        }
        public string UseDivisionsYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 466, 1);
            }
        }
        public string UseSecondMailLogonYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 467, 1);
            }
        }
        public string TimeOffOnTheFlyYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 468, 1);
            }
        }
        public string EnroutePoliceConsoleDefaultYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 469, 1);
            }
        }
        public string EnrouteFireConsoleDefaultYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 470, 1);
            }
        }
        public string SuggestUnassignedFireUnitYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 471, 1);
            }
        }
        public string LookupListLimit
        {
            get
            {
                // Three columns, 472 to 474, returned as text; SuppressComplainingOfficer follows
                // at 475.
                return encoder.GetString(recordBuffer, 472, 3);
            }
        }
        public string SuppressComplainingOfficer
        {
            get
            {
                return encoder.GetString(recordBuffer, 475, 1);
            }
        }
        public string NotUsed2
        {
            get
            {
                // Still decoded like any other field; its six columns, 476 to 481, are what keep
                // CentralFireDBYN at 482.
                return encoder.GetString(recordBuffer, 476, 6);
            }
        }
        public string CentralFireDBYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 482, 1);
            }
        }
        public string UseMailYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 483, 1);
            }
        }
        public string AllowResetYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 484, 1);
            }
        }
        public string FireAssYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 485, 1);
            }
        }
        public string SuppressDOB
        {
            get
            {
                return encoder.GetString(recordBuffer, 486, 1);
            }
        }
        public string SuppressSSN
        {
            get
            {
                return encoder.GetString(recordBuffer, 487, 1);
            }
        }
        public string SuppressPhone
        {
            get
            {
                return encoder.GetString(recordBuffer, 488, 1);
            }
        }
        public string SuppressPolice
        {
            get
            {
                return encoder.GetString(recordBuffer, 489, 1);
            }
        }
        public string UseMoveUpActionPlan
        {
            get
            {
                return encoder.GetString(recordBuffer, 490, 1);
            }
        }
        public string ImagingOption
        {
            get
            {
                return encoder.GetString(recordBuffer, 491, 1);
            }
        }
        public string VehicleOptionYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 492, 1);
            }
        }
        public string SequentialViewerYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 493, 1);
            }
        }
        public string CoveringJur
        {
            get
            {
                // Three columns, 494 to 496, after the one-column run that ends at 493.
                return encoder.GetString(recordBuffer, 494, 3);
            }
        }
        public string E911YN
        {
            get
            {
                return encoder.GetString(recordBuffer, 497, 1);
            }
        }
        public string AllowAllThatApplyYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 498, 1);
            }
        }
        public string SuicideFormYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 499, 1);
            }
        }
        public string AutoHazardYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 500, 1);
            }
        }
        public string DefZone
        {
            get
            {
                // Six columns, 501 to 506, so the one-column values that follow run from 507 to
                // 513.
                return encoder.GetString(recordBuffer, 501, 6);
            }
        }
        public string UseSubDivisionsYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 507, 1);
            }
        }
        public string SuppressSpeedBackfillYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 508, 1);
            }
        }
        public string DispatchAnyDutyYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 509, 1);
            }
        }
        public string DispatchAlreadyOnYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 510, 1);
            }
        }
        public string AllowFieldInterview
        {
            get
            {
                return encoder.GetString(recordBuffer, 511, 1);
            }
        }
        public string CentralDispDBYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 512, 1);
            }
        }
        public string GeoForceIntersectionYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 513, 1);
            }
        }
        public string NOTUSED
        {
            get
            {
                // Eight columns, 514 to 521, which places UseBarcode at 522.
                return encoder.GetString(recordBuffer, 514, 8);
            }
        }
        public string UseBarcode
        {
            get
            {
                return encoder.GetString(recordBuffer, 522, 1);
            }
        }
        public string StateIntActivated
        {
            get
            {
                return encoder.GetString(recordBuffer, 523, 1);
            }
        }
        public string ConsoleUpdateMethod
        {
            get
            {
                return encoder.GetString(recordBuffer, 524, 1);
            }
        }
        public string DefPrintLogType
        {
            get
            {
                // Two 3-column values, at 525 and 528, end at 530, so BarcodeEnabled sits at 531.
                return encoder.GetString(recordBuffer, 525, 3);
            }
        }
        public string DefSingleLogType
        {
            get
            {
                return encoder.GetString(recordBuffer, 528, 3);
            }
        }
        public string BarcodeEnabled
        {
            get
            {
                return encoder.GetString(recordBuffer, 531, 1);
            }
        }
        public string LatLonNewCalls
        {
            get
            {
                return encoder.GetString(recordBuffer, 532, 1);
            }
        }
        public string DispatchingAgency
        {
            get
            {
                // Ten columns, 533 to 542.
                return encoder.GetString(recordBuffer, 533, 10);
            }
        }
        public string MunicipalCitations
        {
            get
            {
                return encoder.GetString(recordBuffer, 543, 1);
            }
        }
        public string casePrintDates
        {
            get
            {
                return encoder.GetString(recordBuffer, 544, 1);
            }
        }
        public string AdvancedPublicSafetyInt
        {
            get
            {
                return encoder.GetString(recordBuffer, 545, 1);
            }
        }
        public string TrafficCourt
        {
            get
            {
                // Ten columns from 546 put TrafficCourtOfficer at 556, and its 7 columns put
                // TrafficWeekDay at 563.
                return encoder.GetString(recordBuffer, 546, 10);
            }
        }
        public string TrafficCourtOfficer
        {
            get
            {
                return encoder.GetString(recordBuffer, 556, 7);
            }
        }
        public string TrafficWeekDay
        {
            get
            {
                return encoder.GetString(recordBuffer, 563, 1);
            }
        }
        public string CourtStatus
        {
            get
            {
                // Two 10-column values, at 564 and 574, are followed by the 8-column LastCitgen at
                // 584 to 591.
                return encoder.GetString(recordBuffer, 564, 10);
            }
        }
        public string TrafficCourtStatus
        {
            get
            {
                return encoder.GetString(recordBuffer, 574, 10);
            }
        }
        public string LastCitgen
        {
            get
            {
                return encoder.GetString(recordBuffer, 584, 8);
            }
        }
        public string MoveUpCoversUsualYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 592, 1);
            }
        }
        public string CentralEmsDBYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 593, 1);
            }
        }
        public string XAgencyYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 594, 1);
            }
        }
        public string RacialProfileYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 595, 1);
            }
        }
        public string RMSIntYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 596, 1);
            }
        }
        public string MPSIntYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 597, 1);
            }
        }
        public string UseECitationYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 598, 1);
            }
        }
        public string ECitationORI
        {
            get
            {
                // Three columns, 599 to 601, so RelayInterface follows at 602.
                return encoder.GetString(recordBuffer, 599, 3);
            }
        }
        public string RelayInterface
        {
            get
            {
                return encoder.GetString(recordBuffer, 602, 1);
            }
        }
        public string UseTxtToSpkYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 603, 1);
            }
        }
        public string UseSpkToTxtYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 604, 1);
            }
        }
        public string AllowMinimumVoidYN
        {
            get
            {
                return encoder.GetString(recordBuffer, 605, 1);
            }
        }
        public string DefaultCourtOfficer
        {
            get
            {
                return encoder.GetString(recordBuffer, 606, 1);
            }
        }
        public string UseSignatures
        {
            get
            {
                return encoder.GetString(recordBuffer, 607, 1);
            }
        }
        public string AllowCitationNum
        {
            get
            {
                return encoder.GetString(recordBuffer, 608, 1);
            }
        }
        public string RedactionDefault
        {
            get
            {
                // Two 5-column values, at 609 and 614, end at column 618.
                return encoder.GetString(recordBuffer, 609, 5);
            }
        }
        public string RedactionHyperlink
        {
            get
            {
                return encoder.GetString(recordBuffer, 614, 5);
            }
        }
        public string AllowSOLRARA
        {
            get
            {
                return encoder.GetString(recordBuffer, 619, 1);
            }
        }
        public string AllowTRACS
        {
            get
            {
                return encoder.GetString(recordBuffer, 620, 1);
            }
        }
        public string MNMPSExactMatchYN
        {
            get
            {
                // Column 621 is the last one any getter reads, so only file bytes 0 to 620 of the
                // up to 1000 read are ever decoded by this class.
                return encoder.GetString(recordBuffer, 621, 1);
            }
        }

    }
}
