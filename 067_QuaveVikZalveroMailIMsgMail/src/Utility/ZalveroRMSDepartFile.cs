/*
 * Exposes one fixed-width department record as read-only text fields. The constructor joins a
 * directory with DEPART.ZUR and reads the file into a 1000-byte buffer starting at index 1. When
 * the file is missing it does nothing, and when the read throws it logs the error instead of
 * passing it on. Each property then decodes its own slice of that buffer as ASCII on every call.
 * Buffer positions therefore equal file positions plus one, and fields come back untrimmed,
 * padding included. The slices run back to back from 1 to 621 with no gaps, so each field's start
 * is the previous field's start plus that field's width.
 */
using System;
using System.Text;
using System.IO;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility
{
    public class ZalveroRMSDepartFile
    {
        #region Private Declarations

        /// <summary>
        /// Decodes every field. ASCIIEncoding turns any byte above 127 into '?', so a field holding
        /// such bytes reads back with question marks rather than failing.
        /// </summary>
        private System.Text.ASCIIEncoding encoder = new System.Text.ASCIIEncoding();
        /// <summary>
        /// Allocated in the constructor and filled at most once there. Index 0 is never written,
        /// which is why the first field, DeptName, starts at 1. Bytes the read does not reach stay
        /// zero and decode as NUL characters. That includes every byte when DEPART.ZUR is missing
        /// or the read throws.
        /// </summary>
        private byte[] recordBuffer;

        #endregion

        #region DEPART.ZUR Public Members

        /// <summary>
        /// Covers buffer 1 to 60, the first 60 bytes of the file. Like every property here, it
        /// returns the raw slice, so a 12-character name comes back followed by 48 padding
        /// characters; trim before comparing.
        /// </summary>
        public string DeptName
        {
            get { return encoder.GetString(recordBuffer, 1, 60); }
        }

        /// <summary>
        /// Address1, Address2 and City are three 25-byte slices at 61, 86 and 111. Widening any of
        /// them moves State, Zip and every later offset by the same amount.
        /// </summary>
        public string Address1
        {
            get { return encoder.GetString(recordBuffer, 61, 25); }
        }

        public string Address2
        {
            get { return encoder.GetString(recordBuffer, 86, 25); }
        }

        public string City
        {
            get { return encoder.GetString(recordBuffer, 111, 25); }
        }

        /// <summary>
        /// State takes 2 bytes at 136 and Zip the next 10 at 138. So Zip covers buffer 138 to 147,
        /// which are file bytes 137 to 146.
        /// </summary>
        public string State
        {
            get { return encoder.GetString(recordBuffer, 136, 2); }
        }

        public string Zip
        {
            get { return encoder.GetString(recordBuffer, 138, 10); }
        }

        public string County
        {
            get { return encoder.GetString(recordBuffer, 148, 25); }
        }

        /// <summary>
        /// Fourteen bytes, 173 to 186, returned exactly as stored with no reformatting of
        /// punctuation or spacing.
        /// </summary>
        public string Phone
        {
            get { return encoder.GetString(recordBuffer, 173, 14); }
        }

        public string CasePrefix
        {
            get { return encoder.GetString(recordBuffer, 187, 3); }
        }

        /// <summary>
        /// From 190 on, most fields ending in YN, and several without that suffix, are single
        /// bytes. The property hands back that one character as a string and leaves its meaning to
        /// the caller.
        /// </summary>
        public string PrePrintedForm
        {
            get { return encoder.GetString(recordBuffer, 190, 1); }
        }

        public string AllCanViewYN
        {
            get { return encoder.GetString(recordBuffer, 191, 1); }
        }

        public string UseCaseManagementYN
        {
            get { return encoder.GetString(recordBuffer, 192, 1); }
        }
        /// <summary>
        /// Two bytes at 193, returned as text rather than a number. A caller wanting an amount must
        /// parse it and deal with any padding.
        /// </summary>
        public string BailAdminFee
        {
            get { return encoder.GetString(recordBuffer, 193, 2); }
        }

        public string NoNarrativeDatesYN
        {
            get { return encoder.GetString(recordBuffer, 195, 1); }
        }
        public string NoGreyScaleYN
        {
            get { return encoder.GetString(recordBuffer, 196, 1); }
        }
        public string JurDescInCallLocYN
        {
            get { return encoder.GetString(recordBuffer, 197, 1); }
        }
        public string MapYN
        {
            get { return encoder.GetString(recordBuffer, 198, 1); }
        }
        public string FileLabelByNum
        {
            get { return encoder.GetString(recordBuffer, 199, 1); }
        }
        /// <summary>
        /// NextWarrant through NextProperty are nine consecutive 8-byte text fields from 200 to
        /// 271. The k-th one, counting from 0, starts at 200 + 8k, so NextProperty, the ninth,
        /// starts at 200 + 8 × 8 = 264.
        /// </summary>
        public string NextWarrant
        {
            get { return encoder.GetString(recordBuffer, 200, 8); }
        }
        public string NextCall
        {
            get { return encoder.GetString(recordBuffer, 208, 8); }
        }
        public string NextAccident
        {
            get { return encoder.GetString(recordBuffer, 216, 8); }
        }
        public string NextIncident
        {
            get { return encoder.GetString(recordBuffer, 224, 8); }
        }
        public string NextArrest
        {
            get { return encoder.GetString(recordBuffer, 232, 8); }
        }
        public string NextRegistration
        {
            get { return encoder.GetString(recordBuffer, 240, 8); }
        }
        public string NextFieldInterview
        {
            get { return encoder.GetString(recordBuffer, 248, 8); }
        }
        public string NextRestraint
        {
            get { return encoder.GetString(recordBuffer, 256, 8); }
        }
        public string NextProperty
        {
            get { return encoder.GetString(recordBuffer, 264, 8); }
        }
        /// <summary>
        /// Six bytes at 272, directly after the last 8-byte counter ends at 271.
        /// </summary>
        public string DefDistrict
        {
            get { return encoder.GetString(recordBuffer, 272, 6); }
        }
        public string AllCallInfoInTearSheetsYN
        {
            get { return encoder.GetString(recordBuffer, 278, 1); }
        }
        public string RegionalNMSYN
        {
            get { return encoder.GetString(recordBuffer, 279, 1); }
        }
        public string Alarm09YN
        {
            get { return encoder.GetString(recordBuffer, 280, 1); }
        }
        /// <summary>
        /// Four bytes at 281, placed between the single-byte flags at 280 and 285.
        /// </summary>
        public string DefOffInitReason
        {
            get { return encoder.GetString(recordBuffer, 281, 4); }
        }
        public string FMSMapCallsYN
        {
            get { return encoder.GetString(recordBuffer, 285, 1); }
        }
        public string DefPost
        {
            get { return encoder.GetString(recordBuffer, 286, 6); }
        }
        /// <summary>
        /// MNSearchES opens a run of eighteen single-byte fields, 292 through 309, each read at its
        /// own offset.
        /// </summary>
        public string MNSearchES
        {
            get { return encoder.GetString(recordBuffer, 292, 1); }
        }

        public string MobileActivated
        {
            get { return encoder.GetString(recordBuffer, 293, 1); }
        }

        public string CollegeInstalledYN
        {
            get { return encoder.GetString(recordBuffer, 294, 1); }
        }
        public string TearSheetsYN
        {
            get { return encoder.GetString(recordBuffer, 295, 1); }
        }
        public string CallVehMasterNamesYN
        {
            get { return encoder.GetString(recordBuffer, 296, 1); }
        }
        public string PPartyMasterNamesYN
        {
            get { return encoder.GetString(recordBuffer, 297, 1); }
        }
        public string FireAttendYN
        {
            get { return encoder.GetString(recordBuffer, 298, 1); }
        }
        public string CallsForServiceYNS
        {
            get { return encoder.GetString(recordBuffer, 299, 1); }
        }
        public string AllowCaseNumGenYNM
        {
            get { return encoder.GetString(recordBuffer, 300, 1); }
        }
        public string StatePoliceYN
        {
            get { return encoder.GetString(recordBuffer, 301, 1); }
        }
        public string MultiJurYN
        {
            get { return encoder.GetString(recordBuffer, 302, 1); }
        }
        public string DispatchFireYN
        {
            get { return encoder.GetString(recordBuffer, 303, 1); }
        }
        public string SecurityYN
        {
            get { return encoder.GetString(recordBuffer, 304, 1); }
        }
        public string GeoYN
        {
            get { return encoder.GetString(recordBuffer, 305, 1); }
        }
        public string LocalAreaNetworkYN
        {
            get { return encoder.GetString(recordBuffer, 306, 1); }
        }
        public string BackfillJurYN
        {
            get { return encoder.GetString(recordBuffer, 307, 1); }
        }
        public string CentralPoliceDBYN
        {
            get { return encoder.GetString(recordBuffer, 308, 1); }
        }
        public string UpdateSexCrimeYN
        {
            get { return encoder.GetString(recordBuffer, 309, 1); }
        }
        /// <summary>
        /// LastIBRerror, LastIBRgen and IBRbegin are three 8-byte text fields at 310, 318 and 326.
        /// They are not parsed as dates here.
        /// </summary>
        public string LastIBRerror
        {
            get { return encoder.GetString(recordBuffer, 310, 8); }
        }
        public string LastIBRgen
        {
            get { return encoder.GetString(recordBuffer, 318, 8); }
        }
        public string IBRbegin
        {
            get { return encoder.GetString(recordBuffer, 326, 8); }
        }
        public string Troop
        {
            get { return encoder.GetString(recordBuffer, 334, 3); }
        }
        public string Barracks
        {
            get { return encoder.GetString(recordBuffer, 337, 3); }
        }
        public string RegistryDesignator
        {
            get { return encoder.GetString(recordBuffer, 340, 10); }
        }
        public string OBTNcode
        {
            get { return encoder.GetString(recordBuffer, 350, 3); }
        }
        /// <summary>
        /// Nine bytes at 353, ending at 361 just before SimulatorNum's 13 bytes from 362.
        /// </summary>
        public string ORI
        {
            get { return encoder.GetString(recordBuffer, 353, 9); }
        }
        public string SimulatorNum
        {
            get { return encoder.GetString(recordBuffer, 362, 13); }
        }
        public string BreathalyzerType
        {
            get { return encoder.GetString(recordBuffer, 375, 1); }
        }
        /// <summary>
        /// Two bytes of text; any numeric use needs parsing by the caller.
        /// </summary>
        public string JuvenileAge
        {
            get { return encoder.GetString(recordBuffer, 376, 2); }
        }
        public string Court
        {
            get { return encoder.GetString(recordBuffer, 378, 10); }
        }
        public string Area
        {
            get { return encoder.GetString(recordBuffer, 388, 3); }
        }
        public string Exchange
        {
            get { return encoder.GetString(recordBuffer, 391, 3); }
        }
        public string Jur
        {
            get { return encoder.GetString(recordBuffer, 394, 3); }
        }
        /// <summary>
        /// Seven bytes, 397 to 403, the last field before the ZALVEROReg_ block.
        /// </summary>
        public string CourtOfficer
        {
            get { return encoder.GetString(recordBuffer, 397, 7); }
        }
        /// <summary>
        /// The ZALVEROReg_ fields form one contiguous block from 404 to 464. Inserting or resizing
        /// one shifts every later offset, starting with DispType at 465.
        /// </summary>
        public string ZALVEROReg_ZALVERODemoYN
        {
            get { return encoder.GetString(recordBuffer, 404, 1); }
        }
        public string ZALVEROReg_ZALVEROEffective
        {
            get { return encoder.GetString(recordBuffer, 405, 8); }
        }
        public string ZALVEROReg_ZALVEROShutdown
        {
            get { return encoder.GetString(recordBuffer, 413, 8); }
        }
        public string ZALVEROReg_ZALVERORegCodeA
        {
            get { return encoder.GetString(recordBuffer, 421, 6); }
        }
        public string ZALVEROReg_ZALVERORegDateCode
        {
            get { return encoder.GetString(recordBuffer, 427, 6); }
        }
        public string ZALVEROReg_ZALVEROLastDate
        {
            get { return encoder.GetString(recordBuffer, 433, 8); }
        }
        /// <summary>
        /// Four bytes at 441, shorter than the 8-byte date fields on either side of it.
        /// </summary>
        public string ZALVEROReg_ZALVEROLastTime
        {
            get { return encoder.GetString(recordBuffer, 441, 4); }
        }
        public string ZALVEROReg_ZALVEROExeCode
        {
            get { return encoder.GetString(recordBuffer, 445, 6); }
        }
        public string ZALVEROReg_IMCregNum
        {
            get { return encoder.GetString(recordBuffer, 451, 8); }
        }
        public string ZALVEROReg_ZALVERORegCodeB
        {
            get { return encoder.GetString(recordBuffer, 459, 6); }
        }
        public string DispType
        {
            get { return encoder.GetString(recordBuffer, 465, 1); }
        }
        public string UseDivisionsYN		
		{
            get { return encoder.GetString(recordBuffer, 466, 1); }
        }
        public string UseSecondMailLogonYN  
		{
            get { return encoder.GetString(recordBuffer, 467, 1); }
        }
        public string TimeOffOnTheFlyYN
        {
            get { return encoder.GetString(recordBuffer, 468, 1); }
        }
        public string EnroutePoliceConsoleDefaultYN	
		{
            get { return encoder.GetString(recordBuffer, 469, 1); }
        }
        public string EnrouteFireConsoleDefaultYN	
		{
            get { return encoder.GetString(recordBuffer, 470, 1); }
        }
        public string SuggestUnassignedFireUnitYN	
		{
            get { return encoder.GetString(recordBuffer, 471, 1); }
        }
        /// <summary>
        /// Three bytes at 472, returned as text; callers convert and trim it themselves.
        /// </summary>
        public string LookupListLimit       
		{
            get { return encoder.GetString(recordBuffer, 472, 3); }
        }
        public string SuppressComplainingOfficer	
		{
            get { return encoder.GetString(recordBuffer, 475, 1); }
        }
        public string NotUsed2              
		{
            get { return encoder.GetString(recordBuffer, 476, 6); }
        }
        /// <summary>
        /// Starts at 482 because the 6-byte field before it spans 476 to 481. That field must keep
        /// its width for this offset, and every later one, to stay right.
        /// </summary>
        public string CentralFireDBYN       
		{
            get { return encoder.GetString(recordBuffer, 482, 1); }
        }
        public string UseMailYN             
		{
            get { return encoder.GetString(recordBuffer, 483, 1); }
        }
        public string AllowResetYN          
		{
            get { return encoder.GetString(recordBuffer, 484, 1); }
        }
        public string FireAssYN             
		{
            get { return encoder.GetString(recordBuffer, 485, 1); }
        }
        public string SuppressDOB           
		{
            get { return encoder.GetString(recordBuffer, 486, 1); }
        }
        public string SuppressSSN           
		{
            get { return encoder.GetString(recordBuffer, 487, 1); }
        }
        public string SuppressPhone         
		{
            get { return encoder.GetString(recordBuffer, 488, 1); }
        }
        public string SuppressPolice        
		{
            get { return encoder.GetString(recordBuffer, 489, 1); }
        }
        public string UseMoveUpActionPlan   
		{
            get { return encoder.GetString(recordBuffer, 490, 1); }
        }
        public string ImagingOption         
		{
            get { return encoder.GetString(recordBuffer, 491, 1); }
        }
        public string VehicleOptionYN       
		{
            get { return encoder.GetString(recordBuffer, 492, 1); }
        }
        public string SequentialViewerYN    
		{
            get { return encoder.GetString(recordBuffer, 493, 1); }
        }
        public string CoveringJur           
		{
            get { return encoder.GetString(recordBuffer, 494, 3); }
        }
        public string E911YN                
		{
            get { return encoder.GetString(recordBuffer, 497, 1); }
        }
        public string AllowAllThatApplyYN   
		{
            get { return encoder.GetString(recordBuffer, 498, 1); }
        }
        public string SuicideFormYN         
		{
            get { return encoder.GetString(recordBuffer, 499, 1); }
        }
        public string AutoHazardYN          
		{
            get { return encoder.GetString(recordBuffer, 500, 1); }
        }
        /// <summary>
        /// Six bytes at 501, the same width as DefDistrict and DefPost.
        /// </summary>
        public string DefZone               
		{
            get { return encoder.GetString(recordBuffer, 501, 6); }
        }
        public string UseSubDivisionsYN     
		{
            get { return encoder.GetString(recordBuffer, 507, 1); }
        }
        public string SuppressSpeedBackfillYN 
		{
            get { return encoder.GetString(recordBuffer, 508, 1); }
        }
        public string DispatchAnyDutyYN     
		{
            get { return encoder.GetString(recordBuffer, 509, 1); }
        }
        public string DispatchAlreadyOnYN   
		{
            get { return encoder.GetString(recordBuffer, 510, 1); }
        }
        public string AllowFieldInterview   
		{
            get { return encoder.GetString(recordBuffer, 511, 1); }
        }
        public string CentralDispDBYN       
		{
            get { return encoder.GetString(recordBuffer, 512, 1); }
        }
        public string GeoForceIntersectionYN 
		{
            get { return encoder.GetString(recordBuffer, 513, 1); }
        }
        public string NOTUSED               
		{
            get { return encoder.GetString(recordBuffer, 514, 8); }
        }
        public string UseBarcode            
		{
            get { return encoder.GetString(recordBuffer, 522, 1); }
        }
        public string StateIntActivated     
		{
            get { return encoder.GetString(recordBuffer, 523, 1); }
        }
        public string ConsoleUpdateMethod   
		{
            get { return encoder.GetString(recordBuffer, 524, 1); }
        }
        /// <summary>
        /// DefPrintLogType and DefSingleLogType are two 3-byte codes back to back, at 525 and 528.
        /// </summary>
        public string DefPrintLogType       
		{
            get { return encoder.GetString(recordBuffer, 525, 3); }
        }
        public string DefSingleLogType      
		{
            get { return encoder.GetString(recordBuffer, 528, 3); }
        }
        public string BarcodeEnabled        
		{
            get { return encoder.GetString(recordBuffer, 531, 1); }
        }
        public string LatLonNewCalls        
		{
            get { return encoder.GetString(recordBuffer, 532, 1); }
        }
        public string DispatchingAgency     
		{
            get { return encoder.GetString(recordBuffer, 533, 10); }
        }
        public string MunicipalCitations    
		{
            get { return encoder.GetString(recordBuffer, 543, 1); }
        }
        public string casePrintDates        
		{
            get { return encoder.GetString(recordBuffer, 544, 1); }
        }
        public string AdvancedPublicSafetyInt 
		{
            get { return encoder.GetString(recordBuffer, 545, 1); }
        }
        /// <summary>
        /// TrafficCourt and TrafficCourtOfficer use the same 10- and 7-byte widths as Court and
        /// CourtOfficer, here at 546 and 556.
        /// </summary>
        public string TrafficCourt          
		{
            get { return encoder.GetString(recordBuffer, 546, 10); }
        }
        public string TrafficCourtOfficer   
		{
            get { return encoder.GetString(recordBuffer, 556, 7); }
        }
        public string TrafficWeekDay        
		{
            get { return encoder.GetString(recordBuffer, 563, 1); }
        }
        /// <summary>
        /// CourtStatus and TrafficCourtStatus are 10 bytes each, at 564 and 574.
        /// </summary>
        public string CourtStatus           
		{
            get { return encoder.GetString(recordBuffer, 564, 10); }
        }
        public string TrafficCourtStatus    
		{
            get { return encoder.GetString(recordBuffer, 574, 10); }
        }
        /// <summary>
        /// Eight bytes at 584, the same width as the IBR date fields.
        /// </summary>
        public string LastCitgen            
		{
            get { return encoder.GetString(recordBuffer, 584, 8); }
        }
        public string MoveUpCoversUsualYN   
		{
            get { return encoder.GetString(recordBuffer, 592, 1); }
        }
        public string CentralEmsDBYN        
		{
            get { return encoder.GetString(recordBuffer, 593, 1); }
        }
        public string XAgencyYN             
		{
            get { return encoder.GetString(recordBuffer, 594, 1); }
        }
        public string RacialProfileYN       
		{
            get { return encoder.GetString(recordBuffer, 595, 1); }
        }
        public string RMSIntYN              
		{
            get { return encoder.GetString(recordBuffer, 596, 1); }
        }
        public string MPSIntYN              
		{
            get { return encoder.GetString(recordBuffer, 597, 1); }
        }
        public string UseECitationYN        
		{
            get { return encoder.GetString(recordBuffer, 598, 1); }
        }
        /// <summary>
        /// Three bytes at 599, a different width from the 9-byte ORI at 353.
        /// </summary>
        public string ECitationORI          
		{
            get { return encoder.GetString(recordBuffer, 599, 3); }
        }
        public string RelayInterface        
		{
            get { return encoder.GetString(recordBuffer, 602, 1); }
        }
        public string UseTxtToSpkYN         
		{
            get { return encoder.GetString(recordBuffer, 603, 1); }
        }
        public string UseSpkToTxtYN         
		{
            get { return encoder.GetString(recordBuffer, 604, 1); }
        }
        public string AllowMinimumVoidYN    
		{
            get { return encoder.GetString(recordBuffer, 605, 1); }
        }
        public string DefaultCourtOfficer   
		{
            get { return encoder.GetString(recordBuffer, 606, 1); }
        }
        public string UseSignatures         
		{
            get { return encoder.GetString(recordBuffer, 607, 1); }
        }
        public string AllowCitationNum      
		{
            get { return encoder.GetString(recordBuffer, 608, 1); }
        }
        /// <summary>
        /// RedactionDefault and RedactionHyperlink are two 5-byte fields at 609 and 614. After them
        /// only three single-byte fields remain.
        /// </summary>
        public string RedactionDefault      
		{
            get { return encoder.GetString(recordBuffer, 609, 5); }
        }
        public string RedactionHyperlink    
		{
            get { return encoder.GetString(recordBuffer, 614, 5); }
        }
        public string AllowSOLRARA          
		{
            get { return encoder.GetString(recordBuffer, 619, 1); }
        }
        public string AllowTRACS            
		{
            get { return encoder.GetString(recordBuffer, 620, 1); }
        }
        /// <summary>
        /// Last field. Byte 621 is the highest buffer index any property reads, so a file of 621
        /// bytes fills every field, and indices 622 to 999 are never read.
        /// </summary>
        public string MNMPSExactMatchYN
         {
            get { return encoder.GetString(recordBuffer, 621, 1); }
        }

        #endregion

        /// <summary>
        /// A missing file is skipped without any log entry, and a read that throws is logged. In
        /// both cases the object is still constructed and its properties still work.
        /// </summary>
        public ZalveroRMSDepartFile(string filePath)
        {
            // Sized well beyond the 621 bytes the properties use, so no property indexes past the
            // end.
            recordBuffer = new byte[1000];

            // Adds a backslash only when the directory is non-empty and lacks one, so "Data" and
            // "Data\" both give "Data\DEPART.ZUR". A null or empty path skips this step and leaves
            // plain "DEPART.ZUR", which is resolved against the current directory.
            if (!string.IsNullOrEmpty(filePath) && !filePath.EndsWith(@"\"))
                filePath += @"\";

            filePath += "DEPART.ZUR";
            // When the file is absent nothing is logged and every property decodes zero bytes.
            if (File.Exists(filePath))
            {
                try
                {
                    // FileShare.ReadWrite lets the open succeed while another process holds the
                    // file open for reading or writing.
                    FileStream test = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    // Reads into offset 1 with a count of 999, so file byte n lands at buffer
                    // index n + 1. This single Read call keeps whatever the stream returns and
                    // leaves the rest of the buffer zero.
                    test.Read(recordBuffer, 1, recordBuffer.Length - 1);
                    test.Close();
                }
                catch (Exception ex)
                {
                    // Logs the exception text, type and source and does not rethrow, so
                    // construction completes with whatever the buffer already held.
                    QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses.LogFileHelper.writeToErrorLog(ex.ToString(), 
                        ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, 
                        "ZalveroRMSDepartFile.ZalveroRMSDepartFile - " + ex.ToString());
                }
            }
        }

    }
}
