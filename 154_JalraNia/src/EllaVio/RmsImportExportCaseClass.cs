using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using QuaveVik.Zalvero.Common.Enumerations;

namespace EllaVio
{
    /// <summary>
    /// The RMS case export, a managed class. InitilizeAppSettings hands it the installation's DISK
    /// array (Disk(1), the RMS data folder, as the users read DISK.DAT) and the Btrieve owner name;
    /// ExportRMSCaseForDataShare finds the case in the control file of its case type (the file
    /// CaseType names, key 0 the case number) and returns it in the generic ZALVERO export form
    /// that the data-share converters read (ZALVERO_XMLConversion): a [HEADER] section of
    /// NAME=VALUE lines (FILETYPE is the type of the case), one "û" + FILE + "," + record line per
    /// record, and a [FOOTER] with NUMBEROFRECORDS and END DATA SUBMISSION.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class RmsImportExportCaseClass : _RmsImportExportCase, RmsImportExportCase
    {
        private const char RecordMark = '\u00fb';
        private const short DataDisk = 1;

        private string[] _disk;
        private string _system;
        private string _ownerName;

        public virtual void InitilizeAppSettings(ref Array cDisk, string cSystem, bool cMPSINSTALLED, bool cLAPPAKINSTALLED, bool cVOICELESS, string cOWNER_NAME_STR, bool bSuppressErrorDisplay)
        {
            _disk = new string[cDisk.Length];
            for (int i = 0; i < cDisk.Length; i++)
            {
                _disk[i] = Convert.ToString(cDisk.GetValue(cDisk.GetLowerBound(0) + i));
            }
            _system = cSystem;
            _ownerName = cOWNER_NAME_STR;
        }

        /// <summary>
        /// True with the export in ReturnCaseByString; false with ErrNum (the engine's status, -1
        /// before InitilizeAppSettings) and ErrMsg when the case cannot be read.
        /// </summary>
        public virtual bool ExportRMSCaseForDataShare(string caseNumber, ref string ReturnCaseByString, ref short ErrNum, ref string ErrMsg, ref string MyAgencyID, bool bExcludeJuv, short submissionType, ref string destinationWorkstationName)
        {
            ReturnCaseByString = string.Empty;
            if (_disk == null || _disk.Length <= DataDisk || string.IsNullOrEmpty(_disk[DataDisk].Trim()))
            {
                ErrNum = -1;
                ErrMsg = "The data folder is not known: InitilizeAppSettings was not given the DISK array.";
                return false;
            }

            string dataPath = _disk[DataDisk].Trim();
            var seen = new HashSet<string>();
            BtrStatus status = BtrStatus.FileNotFound;
            foreach (CaseType caseType in Enum.GetValues(typeof(CaseType)))
            {
                string file = EnumExtensions.GetAttribute<CaseType>(PerformEnumerationAttributeField.SecondaryCode, caseType);
                if (string.IsNullOrEmpty(file) || !seen.Add(file) || !File.Exists(Path.Combine(dataPath, file + ".ZUR")))
                {
                    continue;
                }

                string record;
                status = ReadCase(dataPath, file, caseNumber, out record);
                if (status == BtrStatus.OK)
                {
                    var export = new StringBuilder();
                    export.Append("[HEADER]\r\n");
                    export.Append("FILETYPE=" + file + "\r\n");
                    export.Append("CASENUMBER=" + caseNumber.Trim() + "\r\n");
                    export.Append("AGENCYCODE=" + MyAgencyID + "\r\n");
                    export.Append("SUBMISSIONTYPE=" + submissionType + "\r\n");
                    export.Append(RecordMark + file + "," + record + "\r\n");
                    export.Append("[FOOTER]\r\n");
                    export.Append("NUMBEROFRECORDS=1\r\n");
                    export.Append("END DATA SUBMISSION\r\n");
                    ReturnCaseByString = export.ToString();
                    ErrNum = 0;
                    ErrMsg = string.Empty;
                    return true;
                }
                if (status != BtrStatus.BadKeyValue)
                {
                    break;
                }
            }

            ErrNum = (short)status;
            ErrMsg = status == BtrStatus.BadKeyValue || status == BtrStatus.FileNotFound
                ? "Case " + caseNumber.Trim() + " was not found in the " + _system + " data."
                : "Case " + caseNumber.Trim() + " could not be read: status " + (int)status + ".";
            return false;
        }

        // The record of file whose key 0 is caseNumber, through the engine.
        private BtrStatus ReadCase(string dataPath, string file, string caseNumber, out string record)
        {
            record = null;
            var btrieve = new QuaveVik.Zalvero.Database.Btrieve();
            if (!string.IsNullOrEmpty(_ownerName))
            {
                btrieve.OwnerName = _ownerName;
            }
            BtrStatus status = btrieve.OpenDatFile(file + ".ZUR", dataPath, BtrFileMode.AccessReadOnly);
            if (status != BtrStatus.OK)
            {
                return status;
            }
            btrieve.SetKeyBuffer(0, caseNumber);
            btrieve.NavigateFile(BtrOpCode.GetEqual);
            status = btrieve.LastStatus;
            if (status == BtrStatus.OK)
            {
                record = btrieve.GetFixedLengthField() + btrieve.GetVariablePortion();
            }
            btrieve.CloseDatFile();
            return status;
        }
    }
}
