/*
 * Holds one fixed-width 200-character record as 34 string fields and converts between the whole
 * record and its parts. Each field is addressed by an ordinal from ColumnItemIndex, and parallel
 * switch tables map that ordinal to a name, a start offset, a width and the matching property.
 * Reading tRecBuffer pads every field to its width and joins them in ordinal order. Writing it
 * walks the string left to right with the private GetField cursor and passes each slice to the
 * property setters. Those setters cut over-long input to the field width, then trim or right-pad
 * it depending on AutoTrimFields, so changing that flag re-parses the current record.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// One record of the layout described by the switch tables below; an instance is also a scratch
    /// area for building and parsing, because the build and parse cursors are instance fields
    /// shared by every call.
    /// </summary>
    [Serializable]
    public class CdCrtd : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Ordinal of each field in record order; every switch table and every 0-to-tFieldCount-1
        /// loop keys on these values, so inserting a member here shifts every field after it.
        /// </summary>
        private enum ColumnItemIndex : short
        {
            CDCreatedID = 0,
            CDCreatedDate = 1,
            CDType = 2,
            CDForID = 3,
            CDForLocation = 4,
            CDForState = 5,
            VerMajor = 6,
            VerMinor = 7,
            BuildMinor = 8,
            BuildMajor = 9,
            InstallMPS = 10,
            InstallRMS = 11,
            InstallINV = 12,
            InstallQST = 13,
            InstallAMS = 14,
            InstallFMS = 15,
            InstallCIV = 16,
            InstallJMS = 17,
            InstallIBR = 18,
            InstallMPSLap = 19,
            InstallRMSLap = 20,
            InstallINVLap = 21,
            InstallFMSLap = 22,
            InstallStandaloneAMS = 23,
            InstallDataMax = 24,
            InstallPacketCluster = 25,
            InstallDigitize = 26,
            InstallSigCom = 27,
            InstallTelepartner = 28,
            Install911 = 29,
            InstallSpoke = 30,
            InstallFingerprint = 31,
            InstallMobile = 32,
            /// <summary>
            /// Last ordinal; _fieldCount must stay one more than this value or the build and parse
            /// loops skip fields or run into the default branches.
            /// </summary>
            Filler = 33
        }

        #region Variable Declarations
        
        /// <summary>
        /// Only marks that Dispose(bool) has run; no other member reads it.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, setters store values trimmed at both ends; when false, values of at most the
        /// field width are right-padded to exactly that width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// The string being parsed by GetField, set by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField reads; -1 means the record is
        /// exhausted or a read failed, and from then on GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the record text built by AddToRecord; stays null until PrepAddToRecord runs,
        /// so building must start with that call.
        /// </summary>
        private string _recordToBuild;
        //Fields
        private short _fixedRecordLength = 200; 
        /// <summary>
        /// Must match the number of ColumnItemIndex members (0 to 33); tClearRec and both halves of
        /// tRecBuffer loop over this count.
        /// </summary>
        private int _fieldCount = 34;
        /// <summary>
        /// Backing fields start as empty strings and are not padded until a setter runs, so a new
        /// instance returns "" from its properties even with AutoTrimFields off, while the
        /// tRecBuffer getter still pads them to spaces.
        /// </summary>
        private string _cDCreatedID = "";
        private string _cDCreatedDate = "";
        private string _cDType = "";
        private string _cDForID = "";
        private string _cDForLocation = "";
        private string _cDForState = "";
        private string _verMajor = "";
        private string _verMinor = "";
        private string _buildMinor = "";
        private string _buildMajor = "";
        private string _installMPS = "";
        private string _installRMS = "";
        private string _installINV = "";
        private string _installQST = "";
        private string _installAMS = "";
        private string _installFMS = "";
        private string _installCIV = "";
        private string _installJMS = "";
        private string _installIBR = "";
        private string _installMPSLap = "";
        private string _installRMSLap = "";
        private string _installINVLap = "";
        private string _installFMSLap = "";
        private string _installStandaloneAMS = "";
        private string _installDataMax = "";
        private string _installPacketCluster = "";
        private string _installDigitize = "";
        private string _installSigCom = "";
        private string _installTelepartner = "";
        private string _install911 = "";
        private string _installSpoke = "";
        private string _installFingerprint = "";
        private string _installMobile = "";
        /// <summary>
        /// Holds up to 142 characters, the rest of the 200-character record after the 58 characters
        /// of named fields.
        /// </summary>
        private string _filler = "";
        #endregion

        #region Constructors & Destructors
        /// <summary>
        /// No field is initialised beyond its declared default; call tClearRec or set tRecBuffer to
        /// get padded values.
        /// </summary>
        public CdCrtd() { }
        #endregion

        #region Methods
        /// <summary>
        /// Standard dispose pattern; the class holds no unmanaged or disposable members, so
        /// disposing only sets the flag and the instance stays usable.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeat calls return at once; the disposing argument is not consulted.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            _disposed = true;
        }

        /// <summary>
        /// Maps an ordinal to the field's name; any number outside 0 to 33 gives an empty string
        /// rather than an error.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case ((short)ColumnItemIndex.CDCreatedID):
                    return "CDCreatedID";
                case ((short)ColumnItemIndex.CDCreatedDate):
                    return "CDCreatedDate"; 
                case ((short)ColumnItemIndex.CDType):
                    return "CDType"; 
                case ((short)ColumnItemIndex.CDForID):
                    return "CDForID"; 
                case ((short)ColumnItemIndex.CDForLocation):
                    return "CDForLocation"; 
                case ((short)ColumnItemIndex.CDForState):
                    return "CDForState"; 
                case ((short)ColumnItemIndex.VerMajor):
                    return "VerMajor"; 
                case ((short)ColumnItemIndex.VerMinor):
                    return "VerMinor"; 
                case ((short)ColumnItemIndex.BuildMinor):
                    return "BuildMinor"; 
                case ((short)ColumnItemIndex.BuildMajor):
                    return "BuildMajor"; 
                case ((short)ColumnItemIndex.InstallMPS):
                    return "InstallMPS";
                case ((short)ColumnItemIndex.InstallRMS):
                    return "InstallRMS";
                case ((short)ColumnItemIndex.InstallINV):
                    return "InstallINV";
                case ((short)ColumnItemIndex.InstallQST):
                    return "InstallQST";
                case ((short)ColumnItemIndex.InstallAMS):
                    return "InstallAMS";
                case ((short)ColumnItemIndex.InstallFMS):
                    return "InstallFMS";
                case ((short)ColumnItemIndex.InstallCIV):
                    return "InstallCIV";
                case ((short)ColumnItemIndex.InstallJMS):
                    return "InstallJMS";
                case ((short)ColumnItemIndex.InstallIBR):
                    return "InstallIBR";
                case ((short)ColumnItemIndex.InstallMPSLap):
                    return "InstallMPSLap";
                case ((short)ColumnItemIndex.InstallRMSLap):
                    return "InstallRMSLap";
                case ((short)ColumnItemIndex.InstallINVLap):
                    return "InstallINVLap";
                case ((short)ColumnItemIndex.InstallFMSLap):
                    return "InstallFMSLap";
                case ((short)ColumnItemIndex.InstallStandaloneAMS):
                    return "InstallStandaloneAMS";
				case ((short)ColumnItemIndex.InstallDataMax):
					return "InstallDataMax";
				case ((short)ColumnItemIndex.InstallPacketCluster):
					return "InstallPacketCluster";
				case ((short)ColumnItemIndex.InstallDigitize):
					return "InstallDigitize";
				case ((short)ColumnItemIndex.InstallSigCom):
					return "InstallSigCom";
				case ((short)ColumnItemIndex.InstallTelepartner):
					return "InstallTelepartner";
				case ((short)ColumnItemIndex.Install911):
					return "Install911";
				case ((short)ColumnItemIndex.InstallSpoke):
					return "InstallSpoke";
				case ((short)ColumnItemIndex.InstallFingerprint):
					return "InstallFingerprint";
				case ((short)ColumnItemIndex.InstallMobile):
					return "InstallMobile";
				case ((short)ColumnItemIndex.Filler):
					return "Filler";
				// Unknown ordinals give an empty name, which the tRecBuffer loops compare against
				// "VarPortion" and so treat as a fixed field.
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName; the match is exact and case-sensitive, so "cdtype" or " CDType"
		/// give -1.
		/// </summary>
		public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CDCreatedID":
                    return (short)ColumnItemIndex.CDCreatedID;
                case "CDCreatedDate":
                    return (short)ColumnItemIndex.CDCreatedDate;
                case "CDType":
                    return (short)ColumnItemIndex.CDType;
                case "CDForID":
                    return (short)ColumnItemIndex.CDForID;
                case "CDForLocation":
                    return (short)ColumnItemIndex.CDForLocation;
                case "CDForState":
                    return (short)ColumnItemIndex.CDForState;
                case "VerMajor":
                    return (short)ColumnItemIndex.VerMajor;
                case "VerMinor":
                    return (short)ColumnItemIndex.VerMinor;
                case "BuildMinor":
                    return (short)ColumnItemIndex.BuildMinor;
                case "BuildMajor":
                    return (short)ColumnItemIndex.BuildMajor;
                case "InstallMPS":
                    return (short)ColumnItemIndex.InstallMPS;
                case "InstallRMS":
                    return (short)ColumnItemIndex.InstallRMS;
                case "InstallINV":
                    return (short)ColumnItemIndex.InstallINV;
                case "InstallQST":
                    return (short)ColumnItemIndex.InstallQST;
                case "InstallAMS":
                    return (short)ColumnItemIndex.InstallAMS;
                case "InstallFMS":
                    return (short)ColumnItemIndex.InstallFMS;
                case "InstallCIV":
                    return (short)ColumnItemIndex.InstallCIV;
                case "InstallJMS":
                    return (short)ColumnItemIndex.InstallJMS;
                case "InstallIBR":
                    return (short)ColumnItemIndex.InstallIBR;
                case "InstallMPSLap":
                    return (short)ColumnItemIndex.InstallMPSLap;
                case "InstallRMSLap":
                    return (short)ColumnItemIndex.InstallRMSLap;
                case "InstallINVLap":
                    return (short)ColumnItemIndex.InstallINVLap;
                case "InstallFMSLap":
                    return (short)ColumnItemIndex.InstallFMSLap;
                case "InstallStandaloneAMS":
                    return (short)ColumnItemIndex.InstallStandaloneAMS;
                case "InstallDataMax":
                    return (short)ColumnItemIndex.InstallDataMax;
                case "InstallPacketCluster":
                    return (short)ColumnItemIndex.InstallPacketCluster;
                case "InstallDigitize":
                    return (short)ColumnItemIndex.InstallDigitize;
                case "InstallSigCom":
                    return (short)ColumnItemIndex.InstallSigCom;
                case "InstallTelepartner":
                    return (short)ColumnItemIndex.InstallTelepartner;
                case "Install911":
                    return (short)ColumnItemIndex.Install911;
                case "InstallSpoke":
                    return (short)ColumnItemIndex.InstallSpoke;
                case "InstallFingerprint":
                    return (short)ColumnItemIndex.InstallFingerprint;
                case "InstallMobile":
                    return (short)ColumnItemIndex.InstallMobile;
                case "Filler":
                    return (short)ColumnItemIndex.Filler;
                default:
                    // -1 signals an unknown name; passing it on to the other lookups hits their
                    // default branches.
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field in the record; each start is the previous start plus the
        /// previous width, e.g. CDForID at 13 plus width 7 gives CDForState's 20, plus 1 gives 21.
        /// The parser itself reads fields in sequence and does not use these offsets.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case ((short)ColumnItemIndex.CDCreatedID):
                    return 0;

                // CDCreatedID occupies offsets 0 to 3, so the date begins at 4 and runs for 8
                // characters to offset 11.
                case ((short)ColumnItemIndex.CDCreatedDate):
                    return 4;
                case ((short)ColumnItemIndex.CDType):
                    return 12;
                case ((short)ColumnItemIndex.CDForID):
                    return 13;
                case ((short)ColumnItemIndex.CDForLocation):
                    return 20;
                case ((short)ColumnItemIndex.CDForState):
                    return 21;
                case ((short)ColumnItemIndex.VerMajor):
                    return 23;
                case ((short)ColumnItemIndex.VerMinor):
                    return 26;
                case ((short)ColumnItemIndex.BuildMinor):
                    return 29;
                case ((short)ColumnItemIndex.BuildMajor):
                    return 32;
                // The 23 install flags from here to InstallMobile are one character each, at
                // consecutive offsets 35 through 57.
                case ((short)ColumnItemIndex.InstallMPS):
                    return 35;
                case ((short)ColumnItemIndex.InstallRMS):
                    return 36;
                case ((short)ColumnItemIndex.InstallINV):
                    return 37;
                case ((short)ColumnItemIndex.InstallQST):
                    return 38;
                case ((short)ColumnItemIndex.InstallAMS):
                    return 39;
                case ((short)ColumnItemIndex.InstallFMS):
                    return 40;
                case ((short)ColumnItemIndex.InstallCIV):
                    return 41;
                case ((short)ColumnItemIndex.InstallJMS):
                    return 42;
                case ((short)ColumnItemIndex.InstallIBR):
                    return 43;
                case ((short)ColumnItemIndex.InstallMPSLap):
                    return 44;
                case ((short)ColumnItemIndex.InstallRMSLap):
                    return 45;
                case ((short)ColumnItemIndex.InstallINVLap):
                    return 46;
                case ((short)ColumnItemIndex.InstallFMSLap):
                    return 47;
                case ((short)ColumnItemIndex.InstallStandaloneAMS):
                    return 48;
				case ((short)ColumnItemIndex.InstallDataMax):
					return 49;
				case ((short)ColumnItemIndex.InstallPacketCluster):
					return 50;
				case ((short)ColumnItemIndex.InstallDigitize):
					return 51;
				case ((short)ColumnItemIndex.InstallSigCom):
					return 52;
				case ((short)ColumnItemIndex.InstallTelepartner):
					return 53;
				case ((short)ColumnItemIndex.Install911):
					return 54;
				case ((short)ColumnItemIndex.InstallSpoke):
					return 55;
				case ((short)ColumnItemIndex.InstallFingerprint):
					return 56;
				case ((short)ColumnItemIndex.InstallMobile):
					return 57;
				// 58 named characters precede the filler, and 58 plus its width of 142 gives the
				// fixed record length of 200.
				case ((short)ColumnItemIndex.Filler):
					return 58;
				// 0 for an unknown ordinal is indistinguishable from the start of CDCreatedID;
				// check the ordinal with tFieldName first if that matters.
				default:
					return 0;
			}
		}

		/// <summary>
		/// Width of each field; the widths sum to 200, matching tFixedRecLen, and the property
		/// setters cap each value at the same number.
		/// </summary>
		public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case ((short)ColumnItemIndex.CDCreatedID):
                    return 4;
                case ((short)ColumnItemIndex.CDCreatedDate):
                    return 8;
                case ((short)ColumnItemIndex.CDType):
                    return 1;
                case ((short)ColumnItemIndex.CDForID):
                    return 7;
                case ((short)ColumnItemIndex.CDForLocation):
                    return 1;
                case ((short)ColumnItemIndex.CDForState):
                    return 2;
                case ((short)ColumnItemIndex.VerMajor):
                    return 3;
                case ((short)ColumnItemIndex.VerMinor):
                    return 3;
                case ((short)ColumnItemIndex.BuildMinor):
                    return 3;
                case ((short)ColumnItemIndex.BuildMajor):
                    return 3;
                case ((short)ColumnItemIndex.InstallMPS):
                    return 1;
                case ((short)ColumnItemIndex.InstallRMS):
                    return 1;
                case ((short)ColumnItemIndex.InstallINV):
                    return 1;
                case ((short)ColumnItemIndex.InstallQST):
                    return 1;
                case ((short)ColumnItemIndex.InstallAMS):
                    return 1;
                case ((short)ColumnItemIndex.InstallFMS):
                    return 1;
                case ((short)ColumnItemIndex.InstallCIV):
                    return 1;
                case ((short)ColumnItemIndex.InstallJMS):
                    return 1;
                case ((short)ColumnItemIndex.InstallIBR):
                    return 1;
                case ((short)ColumnItemIndex.InstallMPSLap):
                    return 1;
                case ((short)ColumnItemIndex.InstallRMSLap):
                    return 1;
                case ((short)ColumnItemIndex.InstallINVLap):
                    return 1;
                case ((short)ColumnItemIndex.InstallFMSLap):
                    return 1;
                case ((short)ColumnItemIndex.InstallStandaloneAMS):
                    return 1;
				case ((short)ColumnItemIndex.InstallDataMax):
					return 1;
				case ((short)ColumnItemIndex.InstallPacketCluster):
					return 1;
				case ((short)ColumnItemIndex.InstallDigitize):
					return 1;
				case ((short)ColumnItemIndex.InstallSigCom):
					return 1;
				case ((short)ColumnItemIndex.InstallTelepartner):
					return 1;
				case ((short)ColumnItemIndex.Install911):
					return 1;
				case ((short)ColumnItemIndex.InstallSpoke):
					return 1;
				case ((short)ColumnItemIndex.InstallFingerprint):
					return 1;
				case ((short)ColumnItemIndex.InstallMobile):
					return 1;
				case ((short)ColumnItemIndex.Filler):
					// 142 = 200 − 58, so changing any other width means changing this one and the
					// Filler setter to keep the record at 200.
					return 142;
				default:
					// An unknown ordinal gives width 0; the tRecBuffer setter then reads a
					// zero-length field, and the getter adds nothing.
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored value through its property, so the result is trimmed or padded
		/// according to AutoTrimFields at the time it was set.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case ((short)ColumnItemIndex.CDCreatedID):
                    return CDCreatedID;
                case ((short)ColumnItemIndex.CDCreatedDate):
                    return CDCreatedDate;
                case ((short)ColumnItemIndex.CDType):
                    return CDType;
                case ((short)ColumnItemIndex.CDForID):
                    return CDForID;
                case ((short)ColumnItemIndex.CDForLocation):
                    return CDForLocation;
                case ((short)ColumnItemIndex.CDForState):
                    return CDForState;
                case ((short)ColumnItemIndex.VerMajor):
                    return VerMajor;
                case ((short)ColumnItemIndex.VerMinor):
                    return VerMinor;
                case ((short)ColumnItemIndex.BuildMinor):
                    return BuildMinor;
                case ((short)ColumnItemIndex.BuildMajor):
                    return BuildMajor;
                case ((short)ColumnItemIndex.InstallMPS):
                    return InstallMPS;
                case ((short)ColumnItemIndex.InstallRMS):
                    return InstallRMS;
                case ((short)ColumnItemIndex.InstallINV):
                    return InstallINV;
                case ((short)ColumnItemIndex.InstallQST):
                    return InstallQST;
                case ((short)ColumnItemIndex.InstallAMS):
                    return InstallAMS;
                case ((short)ColumnItemIndex.InstallFMS):
                    return InstallFMS;
                case ((short)ColumnItemIndex.InstallCIV):
                    return InstallCIV;
                case ((short)ColumnItemIndex.InstallJMS):
                    return InstallJMS;
                case ((short)ColumnItemIndex.InstallIBR):
                    return InstallIBR;
                case ((short)ColumnItemIndex.InstallMPSLap):
                    return InstallMPSLap;
                case ((short)ColumnItemIndex.InstallRMSLap):
                    return InstallRMSLap;
                case ((short)ColumnItemIndex.InstallINVLap):
                    return InstallINVLap;
                case ((short)ColumnItemIndex.InstallFMSLap):
                    return InstallFMSLap;
                case ((short)ColumnItemIndex.InstallStandaloneAMS):
                    return InstallStandaloneAMS;
				case ((short)ColumnItemIndex.InstallDataMax):
					return InstallDataMax;
				case ((short)ColumnItemIndex.InstallPacketCluster):
					return InstallPacketCluster;
				case ((short)ColumnItemIndex.InstallDigitize):
					return InstallDigitize;
				case ((short)ColumnItemIndex.InstallSigCom):
					return InstallSigCom;
				case ((short)ColumnItemIndex.InstallTelepartner):
					return InstallTelepartner;
				case ((short)ColumnItemIndex.Install911):
					return Install911;
				case ((short)ColumnItemIndex.InstallSpoke):
					return InstallSpoke;
				case ((short)ColumnItemIndex.InstallFingerprint):
					return InstallFingerprint;
				case ((short)ColumnItemIndex.InstallMobile):
					return InstallMobile;
				case ((short)ColumnItemIndex.Filler):
					return Filler;
				default:
					// Unknown ordinals read as empty rather than throwing.
					return string.Empty;
			}
		}

		/// <summary>
		/// Routes through the property setters, so every value is capped, trimmed or padded just as
		/// a direct assignment would be; a null value throws from the setter's Length check, and an
		/// unknown ordinal is ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case ((short)ColumnItemIndex.CDCreatedID):
                    CDCreatedID = fieldValue;
                    break;
                case ((short)ColumnItemIndex.CDCreatedDate):
                    CDCreatedDate = fieldValue;
                    break;
                case ((short)ColumnItemIndex.CDType):
                    CDType = fieldValue;
                    break;
                case ((short)ColumnItemIndex.CDForID):
                    CDForID = fieldValue;
                    break;
                case ((short)ColumnItemIndex.CDForLocation):
                    CDForLocation = fieldValue;
                    break;
                case ((short)ColumnItemIndex.CDForState):
                    CDForState = fieldValue;
                    break;
                case ((short)ColumnItemIndex.VerMajor):
                    VerMajor = fieldValue;
                    break;
                case ((short)ColumnItemIndex.VerMinor):
                    VerMinor = fieldValue;
                    break;
                case ((short)ColumnItemIndex.BuildMinor):
                    BuildMinor = fieldValue;
                    break;
                case ((short)ColumnItemIndex.BuildMajor):
                    BuildMajor = fieldValue;
                    break;
                case ((short)ColumnItemIndex.InstallMPS):
                    InstallMPS = fieldValue;
                    break;
                case ((short)ColumnItemIndex.InstallRMS):
                    InstallRMS = fieldValue;
                    break;
                case ((short)ColumnItemIndex.InstallINV):
                    InstallINV = fieldValue;
                    break;
                case ((short)ColumnItemIndex.InstallQST):
                    InstallQST = fieldValue;
                    break;
                case ((short)ColumnItemIndex.InstallAMS):
                    InstallAMS = fieldValue;
                    break;
                case ((short)ColumnItemIndex.InstallFMS):
                    InstallFMS = fieldValue;
                    break;
                case ((short)ColumnItemIndex.InstallCIV):
                    InstallCIV = fieldValue;
                    break;
                case ((short)ColumnItemIndex.InstallJMS):
                    InstallJMS = fieldValue;
                    break;
                case ((short)ColumnItemIndex.InstallIBR):
                    InstallIBR = fieldValue;
                    break;
                case ((short)ColumnItemIndex.InstallMPSLap):
                    InstallMPSLap = fieldValue;
                    break;
                case ((short)ColumnItemIndex.InstallRMSLap):
                    InstallRMSLap = fieldValue;
                    break;
                case ((short)ColumnItemIndex.InstallINVLap):
                    InstallINVLap = fieldValue;
                    break;
                case ((short)ColumnItemIndex.InstallFMSLap):
                    InstallFMSLap = fieldValue;
                    break;
                case ((short)ColumnItemIndex.InstallStandaloneAMS):
                    InstallStandaloneAMS = fieldValue;
                    break;
				case ((short)ColumnItemIndex.InstallDataMax):
					InstallDataMax = fieldValue;
					break;
				case ((short)ColumnItemIndex.InstallPacketCluster):
					InstallPacketCluster = fieldValue;
					break;
				case ((short)ColumnItemIndex.InstallDigitize):
					InstallDigitize = fieldValue;
					break;
				case ((short)ColumnItemIndex.InstallSigCom):
					InstallSigCom = fieldValue;
					break;
				case ((short)ColumnItemIndex.InstallTelepartner):
					InstallTelepartner = fieldValue;
					break;
				case ((short)ColumnItemIndex.Install911):
					Install911 = fieldValue;
					break;
				case ((short)ColumnItemIndex.InstallSpoke):
					InstallSpoke = fieldValue;
					break;
				case ((short)ColumnItemIndex.InstallFingerprint):
					InstallFingerprint = fieldValue;
					break;
				case ((short)ColumnItemIndex.InstallMobile):
					InstallMobile = fieldValue;
					break;
				case ((short)ColumnItemIndex.Filler):
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// With AutoTrimFields on, every field becomes ""; with it off, every field becomes spaces
		/// of its width, e.g. CDForID becomes seven spaces.
		/// </summary>
		public void tClearRec()
        {
            //Reset all fields to spaces/blank
            for (short counter = 0; counter <= (tFieldCount - 1); counter++)
                tSetFieldValue(counter, string.Empty);
        }

        /// <summary>
        /// Copies the other record's field values by reading its tRecBuffer and parsing that string
        /// here, so the values are re-trimmed or re-padded under this instance's AutoTrimFields;
        /// the source's flag is not copied.
        /// </summary>
        public void tClone(System.Object sourceRecObj)
        {
            // Any failure in the type check or reflection leaves this record cleared rather than
            // partly copied.
            try
            {
                // objects are the same type?
                if (sourceRecObj != null && sourceRecObj.GetType().Name == GetType().Name)
                {
                    // The type check compares only simple type names, so a derived type or a
                    // same-named type from another namespace fails it or makes this GetValue
                    // throw; both paths end in clearing.
                    tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                }
                else
                {
                    // Assigning an empty buffer clears every field, because the first Substring on
                    // "" throws inside GetField and each later field reads as empty.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
         }
        
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Callers pass only values no longer than fieldLength, so PadRight gives exactly that
            // width; Trim removes leading spaces as well, so " A" stored in a two-character field
            // reads back as "A".
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before AddToRecord, which appends to this field and would otherwise start from
        /// null.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the field to that width; the tRecBuffer getter pads
        /// beforehand and passes -1, so the field is appended as given.
        /// </summary>
        private  void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                //Buffering to a fixed length
                _recordToBuild += field.PadRight(fieldLength);
            else
                //Buffering to an unknown (variable) length
                _recordToBuild += field;
        }

        /// <summary>
        /// Must run before the first GetField; the cursor restarts at one-based position 1 for
        /// every new record.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a zero or negative
        /// length returns the rest of the record.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string getFieldRet = "";

            try
            {
                // Once the cursor is -1, every later call returns the initial empty string without
                // touching the record.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        //Parsing to a fixed length
                        getFieldRet = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // After a fixed read the cursor sits just past the field, e.g. from 1
                        // after a 4-character read it moves to 5, the one-based start of
                        // CDCreatedDate.
                        _nextStartField += fieldLength;
                        // For a 200-character record the Filler read moves the cursor from 59 to
                        // 201, which is past the end, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        //Parsing to an undefined length
                        getFieldRet = _recordToSplit.Substring(_nextStartField - 1);
                        // A variable-length read consumes everything left, so no later field can
                        // get a value.
                        _nextStartField = -1;
                    }
                }
            }
            //Instring went beyond end of string
            catch
            {
                // A field that runs past the end of the record is dropped entirely rather than cut
                // short: in a 30-character record VerMinor reads offsets 26 to 28, then
                // BuildMinor's Substring(29, 3) throws, so BuildMinor and every field after it
                // come back empty; a null record also ends here.
                _nextStartField = -1;
                return string.Empty;
            }

            return getFieldRet;
        }

        /// <summary>
        /// Right-pads a short record to smallestLength; a record at or above that length is
        /// returned unchanged, not cut.
        /// </summary>
        private  string GetRecord(short smallestLength)
        {
            string getRecordRet = "";

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters, so the Substring
                    // leaves the string as it is.
                    getRecordRet = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    getRecordRet = _recordToBuild;
                }
            }
            else
            {
                // Because the setters cap every value at its width and the getter pads each one to
                // it, the built string is normally exactly 200 characters and arrives here.
                getRecordRet = _recordToBuild;
            }

            return getRecordRet;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Setting the flag rewrites the stored values at once instead of only affecting later
        /// assignments.
        /// </summary>
        public bool AutoTrimFields
        {
            get 
            {
                return _autoTrimFields; 
            }
            set 
            { 
                // The flag must change before the round trip below: the getter pads every field
                // back to its width and the setter re-parses it, so each value passes through
                // GetAutoTrimmedField under the new setting, e.g. CDForID "AB" becomes "AB" plus
                // five spaces when the flag is turned off.
                _autoTrimFields = value;
                //Re-Get the tRecBuffer with the new AutoTrimFields setting in effect.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Bound for the build, parse and clear loops; it is read-only and has to agree with the
        /// ColumnItemIndex members.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Minimum length GetRecord pads the built record to, and the total of the field widths.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// The whole record as one string; reading builds it from the current field values, and
        /// writing splits a string into them.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                //Set values to Populate the tRecBuffer with
                var getComObjRet = "";
                // Resets the build buffer so the result does not include text from an earlier
                // read.
                PrepAddToRecord();
                for (short counter = 0; counter <= (tFieldCount - 1); counter++)
                {
                    // No ordinal here has the name "VarPortion", so each field takes this padded
                    // branch.
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // Padding trimmed values back to their width keeps every field at its
                        // fixed offset, so a trimmed CDType "" still occupies one space.
                        AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(counter), -1);
                    }
                }

                //Populate the tRecBuffer
                getComObjRet = GetRecord(tFixedRecLen);

                // Each read rebuilds the string from the fields; nothing is cached.
                return getComObjRet;
            }

            // Characters after offset 199 are ignored, and a string too short for a field leaves
            // that field and all later ones empty, as traced in GetField.
            set
            {
                //Populate the tRecBuffer with Value Sent In
                PrepGetField(value);
                for (int counter = 0; counter <= (tFieldCount - 1); counter++)
                {
                    if (tFieldName((short)counter) != "VarPortion")
                    {
                        // The setter the slice reaches applies the current AutoTrimFields rule, so
                        // a slice of spaces becomes "" when trimming is on.
                        tSetFieldValue((short)counter, GetField(tFieldLength((short)counter)));
                    }
                    else if (tFieldName((short)counter) == "VarPortion")
                    {
                        tSetFieldValue((short)counter, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Every field property follows this pattern with its own width: input longer than the
        /// width keeps only its first characters, without trimming, and shorter or equal input goes
        /// through GetAutoTrimmedField.
        /// </summary>
        public string CDCreatedID
        {
            get
            {
                return _cDCreatedID;
            }

            set
            {
                // Truncation skips trimming, so "12345" is stored as "1234", while " 12 " of
                // length 4 is stored as "12" with AutoTrimFields on.
                if (value.Length > 4)
                    _cDCreatedID = value.Substring(0, 4);
                else
                    _cDCreatedID = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Eight characters wide; a longer string such as one with separators keeps only its first
        /// eight characters.
        /// </summary>
        public string CDCreatedDate
        {
            get
            {
                return _cDCreatedDate;
            }

            set
            {
                if (value.Length > 8)
                    _cDCreatedDate = value.Substring(0, 8);
                else
                    _cDCreatedDate = GetAutoTrimmedField(value, 8);
            }
        }
        public string CDType
        {
            get
            {
                return _cDType;
            }

            set
            {
                if (value.Length > 1)
                    _cDType = value.Substring(0, 1);
                else
                    _cDType = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Seven characters wide: "ABCDEFGH" is stored as "ABCDEFG", and "AB" is stored as "AB" or
        /// as "AB" plus five spaces depending on AutoTrimFields.
        /// </summary>
        public string CDForID
        {
            get
            {
                return _cDForID;
            }

            set
            {
                if (value.Length > 7)
                    _cDForID = value.Substring(0, 7);
                else
                    _cDForID = GetAutoTrimmedField(value, 7);
            }
        }
        public string CDForLocation
        {
            get
            {
                return _cDForLocation;
            }

            set
            {
                if (value.Length > 1)
                    _cDForLocation = value.Substring(0, 1);
                else
                    _cDForLocation = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Two characters wide, at offsets 21 and 22 of the record.
        /// </summary>
        public string CDForState
        {
            get
            {
                return _cDForState;
            }

            set
            {
                if (value.Length > 2)
                    _cDForState = value.Substring(0, 2);
                else
                    _cDForState = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// VerMajor, VerMinor, BuildMinor and BuildMajor are each three characters wide and sit
        /// consecutively at offsets 23, 26, 29 and 32.
        /// </summary>
        public string VerMajor
        {
            get
            {
                return _verMajor;
            }

            set
            {
                if (value.Length > 3)
                    _verMajor = value.Substring(0, 3);
                else
                    _verMajor = GetAutoTrimmedField(value, 3);
            }
        }
        public string VerMinor
        {
            get
            {
                return _verMinor;
            }

            set
            {
                if (value.Length > 3)
                    _verMinor = value.Substring(0, 3);
                else
                    _verMinor = GetAutoTrimmedField(value, 3);
            }
        }
        public string BuildMinor
        {
            get
            {
                return _buildMinor;
            }

            set
            {
                if (value.Length > 3)
                    _buildMinor = value.Substring(0, 3);
                else
                    _buildMinor = GetAutoTrimmedField(value, 3);
            }
        }
        public string BuildMajor
        {
            get
            {
                return _buildMajor;
            }

            set
            {
                if (value.Length > 3)
                    _buildMajor = value.Substring(0, 3);
                else
                    _buildMajor = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        /// The one-character install flags keep only the first character of longer input, so "YES"
        /// is stored as "Y"; an empty value becomes "" or one space depending on AutoTrimFields.
        /// </summary>
        public string InstallMPS
        {
            get
            {
                return _installMPS;
            }

            set
            {
                if (value.Length > 1)
                    _installMPS = value.Substring(0, 1);
                else
                    _installMPS = GetAutoTrimmedField(value, 1);
            }
        }
        public string InstallRMS
        {
            get
            {
                return _installRMS;
            }

            set
            {
                if (value.Length > 1)
                    _installRMS = value.Substring(0, 1);
                else
                    _installRMS = GetAutoTrimmedField(value, 1);
            }
        }
        public string InstallINV
        {
            get
            {
                return _installINV;
            }

            set
            {
                if (value.Length > 1)
                    _installINV = value.Substring(0, 1);
                else
                    _installINV = GetAutoTrimmedField(value, 1);
            }
        }
        public string InstallQST
        {
            get
            {
                return _installQST;
            }

            set
            {
                if (value.Length > 1)
                    _installQST = value.Substring(0, 1);
                else
                    _installQST = GetAutoTrimmedField(value, 1);
            }
        }
        public string InstallAMS
        {
            get
            {
                return _installAMS;
            }

            set
            {
                if (value.Length > 1)
                    _installAMS = value.Substring(0, 1);
                else
                    _installAMS = GetAutoTrimmedField(value, 1);
            }
        }
        public string InstallFMS
        {
            get
            {
                return _installFMS;
            }

            set
            {
                if (value.Length > 1)
                    _installFMS = value.Substring(0, 1);
                else
                    _installFMS = GetAutoTrimmedField(value, 1);
            }
        }
        public string InstallCIV
        {
            get
            {
                return _installCIV;
            }

            set
            {
                if (value.Length > 1)
                    _installCIV = value.Substring(0, 1);
                else
                    _installCIV = GetAutoTrimmedField(value, 1);
            }
        }
        public string InstallJMS
        {
            get
            {
                return _installJMS;
            }

            set
            {
                if (value.Length > 1)
                    _installJMS = value.Substring(0, 1);
                else
                    _installJMS = GetAutoTrimmedField(value, 1);
            }
        }
        public string InstallIBR
        {
            get
            {
                return _installIBR;
            }

            set
            {
                if (value.Length > 1)
                    _installIBR = value.Substring(0, 1);
                else
                    _installIBR = GetAutoTrimmedField(value, 1);
            }
        }
        public string InstallMPSLap
        {
            get
            {
                return _installMPSLap;
            }

            set
            {
                if (value.Length > 1)
                    _installMPSLap = value.Substring(0, 1);
                else
                    _installMPSLap = GetAutoTrimmedField(value, 1);
            }
        }
        public string InstallRMSLap
        {
            get
            {
                return _installRMSLap;
            }

            set
            {
                if (value.Length > 1)
                    _installRMSLap = value.Substring(0, 1);
                else
                    _installRMSLap = GetAutoTrimmedField(value, 1);
            }
        }
        public string InstallINVLap
        {
            get
            {
                return _installINVLap;
            }

            set
            {
                if (value.Length > 1)
                    _installINVLap = value.Substring(0, 1);
                else
                    _installINVLap = GetAutoTrimmedField(value, 1);
            }
        }
        public string InstallFMSLap
        {
            get
            {
                return _installFMSLap;
            }

            set
            {
                if (value.Length > 1)
                    _installFMSLap = value.Substring(0, 1);
                else
                    _installFMSLap = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Last of the one-character fields before the DataMax group; it sits at offset 48.
        /// </summary>
        public string InstallStandaloneAMS
        {
            get
            {
                return _installStandaloneAMS;
            }

            set
            {
                if (value.Length > 1)
                    _installStandaloneAMS = value.Substring(0, 1);
                else
                    _installStandaloneAMS = GetAutoTrimmedField(value, 1);
             }
        }
		public string InstallDataMax
		{
			get
			{
				return _installDataMax;
			}

			set
			{
				if (value.Length > 1)
					_installDataMax = value.Substring(0, 1);
				else
					_installDataMax = GetAutoTrimmedField(value, 1);
			}
		}
		public string InstallPacketCluster
		{
			get
			{
				return _installPacketCluster;
			}

			set
			{
				if (value.Length > 1)
					_installPacketCluster = value.Substring(0, 1);
				else
					_installPacketCluster = GetAutoTrimmedField(value, 1);
			}
		}
		public string InstallDigitize
		{
			get
			{
				return _installDigitize;
			}

			set
			{
				if (value.Length > 1)
					_installDigitize = value.Substring(0, 1);
				else
					_installDigitize = GetAutoTrimmedField(value, 1);
			}
		}
		public string InstallSigCom
		{
			get
			{
				return _installSigCom;
			}

			set
			{
				if (value.Length > 1)
					_installSigCom = value.Substring(0, 1);
				else
					_installSigCom = GetAutoTrimmedField(value, 1);
			}
		}
		public string InstallTelepartner
		{
			get
			{
				return _installTelepartner;
			}

			set
			{
				if (value.Length > 1)
					_installTelepartner = value.Substring(0, 1);
				else
					_installTelepartner = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// One character at offset 54, following the same capping and trimming rule as the other
		/// install flags.
		/// </summary>
		public string Install911
		{
			get
			{
				return _install911;
			}

			set
			{
				if (value.Length > 1)
					_install911 = value.Substring(0, 1);
				else
					_install911 = GetAutoTrimmedField(value, 1);
			}
		}
		public string InstallSpoke
		{
			get
			{
				return _installSpoke;
			}

			set
			{
				if (value.Length > 1)
					_installSpoke = value.Substring(0, 1);
				else
					_installSpoke = GetAutoTrimmedField(value, 1);
			}
		}
		public string InstallFingerprint
		{
			get
			{
				return _installFingerprint;
			}

			set
			{
				if (value.Length > 1)
					_installFingerprint = value.Substring(0, 1);
				else
					_installFingerprint = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Last named field, at offset 57; the filler follows at 58.
		/// </summary>
		public string InstallMobile
		{
			get
			{
				return _installMobile;
			}

			set
			{
				if (value.Length > 1)
					_installMobile = value.Substring(0, 1);
				else
					_installMobile = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// Carries the trailing 142 characters of the record, so text in that span survives a parse
		/// and rebuild.
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}

			set
			{
				// With AutoTrimFields on, a filler of spaces is stored as "", and the tRecBuffer
				// getter pads it back to 142 characters when building.
				if (value.Length > 142)
					_filler = value.Substring(0, 142);
				else
					_filler = GetAutoTrimmedField(value, 142);
			}
		}

		#endregion
	}

}
