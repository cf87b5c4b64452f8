/*
 * Holds application-wide settings in static fields behind static properties, so every caller
 * shares one set of values for the run. The settings cover the data-access mode, the diagram
 * record type, several Allow flags held as strings, the RMS and CMN data paths, and the template
 * name and description. The two data-path setters pass their input through GetUNCPath, so a
 * mapped-drive path is stored in its network form and the getters return that form.
 * CommandLineStructure nests a struct whose members, except MyType, are static, giving one shared
 * place for window geometry, case details, street address and coordinates.
 */
using System;
using System.Linq;
using System.Windows;
using Microsoft.VisualBasic;
using ZalveroRecordObjectsCmn;
using System.Windows.Ink;
using Microsoft.Win32;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.About;

namespace ZALVERO.Database.Helpers
{
    class ApplicationDatabaseSettings
    {
        /// <summary>
        /// UsingSQL is an alias with the same value 2 as UsingSQLServer, so the two compare equal
        /// and a switch cannot list both as separate cases.
        /// </summary>
        public enum AppMode
        {
            StandAlone = 0,
            UsingBtrieve = 1,
            UsingSQLServer = 2,
            UsingSQL = UsingSQLServer
        }

        /// <summary>
        /// Kinds of diagram record, numbered 0 to 5; DiagramData is 0, which is also the value of
        /// an unset RecType field.
        /// </summary>
        public enum RecType
        {
            DiagramData = 0,
            DiagramIcon = 1,
            DiagramSymbol = 2,
            DiagramCustomIcon = 3,
            DiagramCustomSymbol = 4,
            DiagramSecurity = 5
        }

        /// <summary>
        /// Case types numbered 1 to 51 with no member at 0, so a default value of this type matches
        /// none of the names.
        /// </summary>
        public enum enTypeCaseType : int
        {
            enIncident = 1, enWarrant = 2, enArrest = 3, enRestraint = 4, enFieldInterview = 5, enTrespass = 6,
            enInvestIncident = 7, enAccident = 8, enProperty = 9, enJail = 10, enInternalAffairs = 11,
            enCitation = 12, enMasternames = 13, enPersonnel = 14, enFireIncident = 15, enEMS = 16,
            enDrugProperty = 17, enOtherProperty = 18, enSiteEntry = 19, enRegistration = 20, enDecal = 21, enInformant = 22,
            enParkingTicket = 23, enHydrant = 24, enCivil = 25, enJailInFraction = 26, enDetailInvoice = 27,
            enOverTimeJob = 28, enDetailJob = 29, enOutsideDetailJob = 30, enDispatchOverTimeJob = 31, enDispatchDetailJob = 32,
            enAccidentDOTSerial = 33, enAccidentDOTSerial2 = 34, enStateOBTN = 35, enPermits = 36, enViolationCtrl = 37,
            enCitizenComplaint = 38, enCall = 39, enInspection = 40, enEmsPatient = 41, enRacialProfile = 42,
            enWeatherNote = 43, enLogNote = 44, enCallVehicle = 45, enCallNarr = 46, enJailInvoice = 47, enVendor = 48,
            enECitation = 49, enEmsStatePCRNum = 50, enDVSA = 51
        }


        /// <summary>
        /// Not initialised, so these start at 0, i.e. StandAlone and DiagramData, until a setter
        /// runs.
        /// </summary>
        static  AppMode m_AppMode;
        static  RecType m_RecType;
        /// <summary>
        /// Flags start as empty strings rather than null, so getters return empty text before any
        /// assignment.
        /// </summary>
        static string m_AllowTemplate = string.Empty;
        static string m_AllowTransformation = string.Empty;
        static string m_AllowAppearance = string.Empty;
        static string m_AllowBrushes = string.Empty;
        static string m_AllowLayout = string.Empty;

        // paths for incoming info from RMS
        static string m_RMSDataPath = string.Empty;
        static string m_CMNDataPath = string.Empty;

        // template name
        static string m_TemplateName = string.Empty;
        static string m_TemplateDescription = string.Empty;

        public static string AllowTemplate
        {
            get
            {
                return m_AllowTemplate;
            }

            set
            {
                m_AllowTemplate = value;
            }
        }

        public static string AllowTransformation
        {
            get
            {
                return m_AllowTransformation;
            }

            set
            {
                m_AllowTransformation = value;
            }
        }

        public static string AllowAppearance
        {
            get
            {
                return m_AllowAppearance;
            }

            set
            {
                m_AllowAppearance = value;
            }
        }

        public static string AllowBrushes
        {
            get
            {
                return m_AllowBrushes;
            }

            set
            {
                m_AllowBrushes = value;
            }
        }

        public static string AllowLayout
        {
            get
            {
                return m_AllowLayout;
            }

            set
            {
                m_AllowLayout = value;
            }
        }

        public static AppMode ApplicationMode
        {
            get
            {
                return m_AppMode;
            }

            set
            {
                m_AppMode = value;
            }
        }

        public static RecType RecordType
        {
            get
            {
                return m_RecType;
            }

            set
            {
                m_RecType = value;
            }
        }

        // RMS and CMN file paths
        public static string RMSDataPath
        {
            get
            {
                return m_RMSDataPath;
            }

            // The value is converted before it is stored, so reading it back may give a different
            // string than the one assigned, e.g. a mapped-drive path comes back in its network
            // form.
            set
            {
                m_RMSDataPath = GetUNCPath(value);
            }
        }

        public static string CMNDataPath
        {
            get
            {
                return m_CMNDataPath;
            }

            set
            {
                m_CMNDataPath = GetUNCPath(value);
            }
        }
        // template name
        public static string TemplateName
        {
            get
            {
                return m_TemplateName;
            }

            set
            {
                m_TemplateName = value;
            }
        }

        public static string TemplateDescription
        {
            get
            {
                return m_TemplateDescription;
            }

            set
            {
                m_TemplateDescription = value;
            }
        }


        /// <summary>
        /// Turns a drive-letter path into a network path by looking up the drive's mapping for the
        /// current user. Null, empty and already-UNC paths come back unchanged, as do paths without
        /// a drive colon.
        /// </summary>
        public static string GetUNCPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }

            if (path.StartsWith(@"\\")) 
                // already a UNC path?
            {
                return path;
            }

            // Needs a length above 2 with a colon as the second character, so "Z:\Data" is handled
            // while a bare "Z:" or a relative path falls through unchanged.
            if (path.Length > 2 && Strings.StrComp(path.Substring(1, 1), @":", CompareMethod.Binary) == 0)
            {

                string rootPath = path.Substring(0, 2);
                // Splits e.g. "Z:\Data" into the root "Z:" and the rest "\Data", then takes 'Z' to
                // name the registry subkey.
                path = path.Substring(2);
                char driveLetter = rootPath.Substring(0, 1).ToCharArray()[0];
                // Registry.GetValue gives null when the drive's subkey under HKCU\Network is
                // missing, and the empty-string default when only RemotePath is missing, so both
                // cases are tested below.
                object getRemotePath = Registry.GetValue(@"HKEY_CURRENT_USER\Network\" + driveLetter.ToString(), "RemotePath", string.Empty);

                if (getRemotePath != null)
                {
                    string remotePath = getRemotePath.ToString();
                    if (!string.IsNullOrEmpty(remotePath))
                    {
                        // The mapping replaces the drive: a RemotePath value R gives R followed by
                        // "\Data".
                        return remotePath + path;
                    }
                    else
                    {
                        // No mapping is recorded for the drive, so the original drive-letter path
                        // is rebuilt.
                        return rootPath + path;
                    }
                }
                else
                {
                    return rootPath + path;
                }

            }
            else
            {
                return path;
            }
        }

    }

    public class CommandLineStructure
    {

        static CommandLineStructure()
        {
        }
        public CommandLineStructure()
        {
        }

        /// <summary>
        /// Only MyType is per instance. Every other field is static, so its value is shared by all
        /// instances and read through the type name, and copying the struct carries only MyType.
        /// </summary>
        public struct myCommandLine
        {
            public string MyType;
            public static string OfficerID;
            public static double Left;
            public static double Top;
            public static double Width;
            public static double Height;
            public static double CanvasWidth;
            public static double CanvasHeight;
            public static string System;
            public static short WindowState;
            public static long CallProgramHandle;
            public static string CaseNumber;
            public static string PrintOnly;
            public static string CaseType;
            public static string CallingSystemDir;

            public static string DiagramArrowWidth;
            public static string DiagramArrowHeight;
            public static string StreetPreDir;
            public static string StreetNum;
            public static string StreetName;
            public static string StreetSuf;
            public static string StreetPostDir;
            public static string CITY;
            public static string State;
            public static string IntersectingStreetPreDir;
            public static string IntersectingStreetNum;
            public static string IntersectingStreetName;
            public static string IntersectingStreetSuf;
            public static string IntersectingStreetPostDir;

            public static string Latitude;
            public static string Longitude;

        }
    }
}
