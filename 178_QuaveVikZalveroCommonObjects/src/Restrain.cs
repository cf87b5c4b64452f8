/*
 * Holds one restraint record as 58 named string fields and converts it to and from a single
 * 273-character fixed-width line. Each property setter cuts its value to the field's width, then
 * pads it with spaces or trims it, depending on AutoTrimFields. Reading tRecBuffer walks fields 0
 * to 57 through the tFieldName, tFieldLength and tGetFieldValue tables, padding and concatenating
 * each value. Writing tRecBuffer cuts the input into consecutive slices of those widths and passes
 * each through tSetFieldValue. Progress for both directions lives in private instance fields
 * shared across calls. The widths in the setters and in tFieldLength, and the 273 total, must all
 * agree, because parsing relies on widths alone.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Xml.Serialization;

using QuaveVik.Zalvero.Common.Enumerations;

// ReSharper disable once CheckNamespace
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Implements the Restrain Application Object.
    /// </summary>
    [Serializable]
    public class Restrain : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Sum of all 58 widths from tFieldLength. Offsets run 0 to 272: field 57 starts at 263
        /// with width 10 and ends exactly at 273. The tRecBuffer getter pads a shorter build up to
        /// this length.
        /// </summary>
        private readonly short _fixedRecordLength = 273;
        /// <summary>
        /// Number of indices the field tables answer for (0 to 57). Every loop over fields runs
        /// from 0 to this count minus one, so adding a field means changing this count and all five
        /// switch tables together.
        /// </summary>
        private readonly int _fieldCount = 58;
        /// <summary>
        /// Set by Dispose and read only by the guard in Dispose(bool).
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// False by default, so a new instance pads each assigned value to its full width. See
        /// GetAutoTrimmedField for both behaviours.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Backing fields start as empty strings, not null. This lets the tRecBuffer getter pad
        /// them before any setter has run. A field that was never assigned stays unpadded here even
        /// with trimming off.
        /// </summary>
        private string _restraintNum = string.Empty;
        private string _callNum = string.Empty;
        private string _arrestNum = string.Empty;
        private string _incidentNum = string.Empty;
        private string _suspectNum = string.Empty;
        private string _officerID = string.Empty;
        private string _orderEffectiveDate = string.Empty;
        private string _orderEffectiveTime = string.Empty;
        private string _orderExpDate = string.Empty;
        private string _orderExpTime = string.Empty;
        private string _order1 = string.Empty;
        private string _order2 = string.Empty;
        private string _order3 = string.Empty;
        private string _order4 = string.Empty;
        private string _order5 = string.Empty;
        private string _order6 = string.Empty;
        private string _order7 = string.Empty;
        private string _order8 = string.Empty;
        private string _order9 = string.Empty;
        private string _order10 = string.Empty;
        private string _order11 = string.Empty;
        private string _order12 = string.Empty;
        private string _order13 = string.Empty;
        private string _order14 = string.Empty;
        private string _order15 = string.Empty;
        private string _order16 = string.Empty;
        private string _order17 = string.Empty;
        private string _order18 = string.Empty;
        private string _order19 = string.Empty;
        private string _order20 = string.Empty;
        private string _extensionEffectiveDate = string.Empty;
        private string _extensionEffectiveTime = string.Empty;
        private string _extensionExpDate = string.Empty;
        private string _extensionExpTime = string.Empty;
        private string _juvenilesYN = string.Empty;
        private string _sexCrimesYN = string.Empty;
        private string _alcoholUsedYN = string.Empty;
        private string _drugsUsedYN = string.Empty;
        private string _illnessYN = string.Empty;
        private string _childrenYN = string.Empty;
        private string _status = string.Empty;
        private string _statusDate = string.Empty;
        private string _docketRefNum = string.Empty;
        private string _unused = string.Empty;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _servedYN = string.Empty;
        private string _orderType = string.Empty;
        private string _neverExpires = string.Empty;
        private string _nCICRefStat = string.Empty;
        private string _nCICRefDate = string.Empty;
        private string _nCICRefNum = string.Empty;
        /// <summary>
        /// Input of the most recent tRecBuffer assignment, sliced by GetField. It is null until the
        /// first assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// Accumulator for the tRecBuffer getter. PrepAddToRecord resets it, AddToRecord grows it
        /// and GetRecord reads it.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// 1-based cursor into _recordToSplit for the next slice. A value of -1 means the input is
        /// used up or a slice failed; after that, GetField returns empty strings.
        /// </summary>
        private Int16 _nextStartField;

        /// <summary>
        /// Sets or gets boolean value to indicate if text fields
        /// are automatically trimmed instead of padded to their field length
        /// </summary>
        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                _autoTrimFields = value;
                // Round-trips the record through the getter and setter so every stored field is
                // normalised again under the new mode. With trimming turned on, a RestraintNum
                // stored as "AB" plus 18 spaces becomes "AB"; turned off, it is padded back to 20
                // characters. Leading spaces are also lost when trimming turns on, since Trim
                // strips both ends.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Returns the Number of Fields in the Restrain Record
        /// </summary>
        /// <returns>Integer</returns>
        public int tFieldCount => _fieldCount;

        /// <summary>
        /// Returns the Fixed Record Length of the Restrain Record
        /// </summary>
        /// <returns>Int16</returns>
        public Int16 tFixedRecLen => _fixedRecordLength;

        /// <summary>
        /// Provides access to the entire Restrain record 
        /// in a fixed-length string
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string tRecBuffer
        {
            // Silences a code-analysis complexity warning for this getter; it has no effect at run
            // time.
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Imported and untested.")]
            get
            {
                // Resets the shared accumulator first; without this, each read would append to the
                // output of the previous read.
                PrepAddToRecord();

                // Fields are appended strictly in index order 0 to 57. This ordering is what
                // places each field at the offset listed by tFieldStartPosition, which this loop
                // never calls.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Pads to the field width so every slot is full even for values stored
                        // while trimming was on, or never set. PadRight does not cut, but the
                        // setters never store more than the width. Passing -1 makes AddToRecord
                        // append the padded text unchanged.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    // Field Is Variable-Length Portion Of Record
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // With every field at full width the build is exactly 273 characters, so GetRecord
                // returns it as is.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                // Stores the input and moves the cursor back to position 1. Assigning null or an
                // empty string makes the first slice fail, so every field then receives an empty
                // string.
                PrepGetField(value);

                // Each field takes the next slice at the cursor, and the cursor advances by that
                // field's width. Characters beyond offset 272 are ignored.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Values go through the public setters, so the current AutoTrimFields mode
                        // applies to each slice. Example with a 25-character input: field 0 gets
                        // characters 0–19 and the cursor moves to 21. Field 1 then asks for 15
                        // characters from offset 20 where only 5 remain, so Substring throws and
                        // GetField returns empty and sets the cursor to -1. Fields 1 through 57
                        // are all set from empty strings.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 20 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string RestraintNum
        {
            get => _restraintNum;

            set
            {
                // A value longer than 20 keeps its first 20 characters and is stored as cut,
                // without trimming even when AutoTrimFields is on. So a 25-character value that
                // starts with a space keeps that space. Values of 20 or fewer go through
                // GetAutoTrimmedField. A null value throws NullReferenceException at this Length
                // check.
                if (value.Length > 20)
                {
                    _restraintNum = value.Substring(0, 20);
                }
                else
                {
                    // Field 0, offsets 0–19 of the record. For example, "R1" is stored as "R1"
                    // plus 18 spaces with trimming off, or as "R1" with it on.
                    _restraintNum = GetAutoTrimmedField(value,20);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 15 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string CallNum
        {
            get => _callNum;

            set
            {
                // Field 1, offsets 20–34. Values over 15 characters are cut to 15; shorter ones
                // are padded to 15 or trimmed.
                if (value.Length > 15)
                {
                    _callNum = value.Substring(0, 15);
                }
                else
                {
                    _callNum = GetAutoTrimmedField(value,15);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 20 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string ArrestNum
        {
            get => _arrestNum;

            set
            {
                // Field 2, offsets 35–54. A 22-character value loses its last 2 characters; "A7"
                // becomes "A7" plus 18 spaces unless trimming is on.
                if (value.Length > 20)
                {
                    _arrestNum = value.Substring(0, 20);
                }
                else
                {
                    _arrestNum = GetAutoTrimmedField(value,20);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 20 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string IncidentNum
        {
            get => _incidentNum;

            set
            {
                // Field 3, offsets 55–74, with the same 20-character cut-then-pad-or-trim rule as
                // RestraintNum.
                if (value.Length > 20)
                {
                    _incidentNum = value.Substring(0, 20);
                }
                else
                {
                    _incidentNum = GetAutoTrimmedField(value,20);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 3 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string SuspectNum
        {
            get => _suspectNum;

            set
            {
                // Field 4, offsets 75–77. "1234" is stored as "123", and "1" becomes "1" plus 2
                // spaces with trimming off.
                if (value.Length > 3)
                {
                    _suspectNum = value.Substring(0, 3);
                }
                else
                {
                    _suspectNum = GetAutoTrimmedField(value,3);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 7 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string OfficerID
        {
            get => _officerID;

            set
            {
                // Field 5, offsets 78–84. Values over 7 characters keep their first 7.
                if (value.Length > 7)
                {
                    _officerID = value.Substring(0, 7);
                }
                else
                {
                    _officerID = GetAutoTrimmedField(value,7);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 8 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string OrderEffectiveDate
        {
            get => _orderEffectiveDate;

            set
            {
                // Field 6, offsets 85–92. A 10-character value keeps its first 8, and no format
                // check is made on the content.
                if (value.Length > 8)
                {
                    _orderEffectiveDate = value.Substring(0, 8);
                }
                else
                {
                    _orderEffectiveDate = GetAutoTrimmedField(value,8);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 4 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string OrderEffectiveTime
        {
            get => _orderEffectiveTime;

            set
            {
                // Field 7, offsets 93–96. "12345" is stored as "1234"; "12" becomes "12" plus 2
                // spaces unless trimming is on.
                if (value.Length > 4)
                {
                    _orderEffectiveTime = value.Substring(0, 4);
                }
                else
                {
                    _orderEffectiveTime = GetAutoTrimmedField(value,4);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 8 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string OrderExpDate
        {
            get => _orderExpDate;

            set
            {
                // Field 8, offsets 97–104. Values over 8 characters are cut to 8; shorter ones are
                // padded or trimmed.
                if (value.Length > 8)
                {
                    _orderExpDate = value.Substring(0, 8);
                }
                else
                {
                    _orderExpDate = GetAutoTrimmedField(value,8);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 4 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string OrderExpTime
        {
            get => _orderExpTime;

            set
            {
                // Field 9, offsets 105–108, with a 4-character width like OrderEffectiveTime.
                if (value.Length > 4)
                {
                    _orderExpTime = value.Substring(0, 4);
                }
                else
                {
                    _orderExpTime = GetAutoTrimmedField(value,4);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order1
        {
            get => _order1;

            set
            {
                // Field 10, offsets 109–110. "ABC" is stored as "AB"; "A" becomes "A " with
                // trimming off, or "A" with it on.
                if (value.Length > 2)
                {
                    _order1 = value.Substring(0, 2);
                }
                else
                {
                    _order1 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order2
        {
            get => _order2;

            set
            {
                // Field 11, offsets 111–112. Values over 2 characters are cut to 2.
                if (value.Length > 2)
                {
                    _order2 = value.Substring(0, 2);
                }
                else
                {
                    _order2 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order3
        {
            get => _order3;

            set
            {
                // Field 12, offsets 113–114, following the same 2-character rule as Order1.
                if (value.Length > 2)
                {
                    _order3 = value.Substring(0, 2);
                }
                else
                {
                    _order3 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order4
        {
            get => _order4;

            set
            {
                // Field 13, offsets 115–116. A 3-character value loses its last character.
                if (value.Length > 2)
                {
                    _order4 = value.Substring(0, 2);
                }
                else
                {
                    _order4 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order5
        {
            get => _order5;

            set
            {
                // Field 14, offsets 117–118. A value of " B" stays " B" with trimming off and
                // becomes "B" with it on.
                if (value.Length > 2)
                {
                    _order5 = value.Substring(0, 2);
                }
                else
                {
                    _order5 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order6
        {
            get => _order6;

            set
            {
                // Field 15, offsets 119–120. Values over 2 characters are cut to 2.
                if (value.Length > 2)
                {
                    _order6 = value.Substring(0, 2);
                }
                else
                {
                    _order6 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order7
        {
            get => _order7;

            set
            {
                // Field 16, offsets 121–122. Shorter values are padded to 2 or trimmed, according
                // to AutoTrimFields.
                if (value.Length > 2)
                {
                    _order7 = value.Substring(0, 2);
                }
                else
                {
                    _order7 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order8
        {
            get => _order8;

            set
            {
                // Field 17, offsets 123–124, with the same 2-character width as the other numbered
                // Order fields.
                if (value.Length > 2)
                {
                    _order8 = value.Substring(0, 2);
                }
                else
                {
                    _order8 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order9
        {
            get => _order9;

            set
            {
                // Field 18, offsets 125–126. "XYZ" becomes "XY".
                if (value.Length > 2)
                {
                    _order9 = value.Substring(0, 2);
                }
                else
                {
                    _order9 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order10
        {
            get => _order10;

            set
            {
                // Field 19, offsets 127–128. Values over 2 characters are cut to 2.
                if (value.Length > 2)
                {
                    _order10 = value.Substring(0, 2);
                }
                else
                {
                    _order10 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order11
        {
            get => _order11;

            set
            {
                // Field 20, offsets 129–130. An empty string becomes two spaces with trimming off,
                // or stays empty with it on.
                if (value.Length > 2)
                {
                    _order11 = value.Substring(0, 2);
                }
                else
                {
                    _order11 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order12
        {
            get => _order12;

            set
            {
                // Field 21, offsets 131–132, with the 2-character cut-then-pad-or-trim rule.
                if (value.Length > 2)
                {
                    _order12 = value.Substring(0, 2);
                }
                else
                {
                    _order12 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order13
        {
            get => _order13;

            set
            {
                // Field 22, offsets 133–134. A 5-character value keeps only its first 2
                // characters.
                if (value.Length > 2)
                {
                    _order13 = value.Substring(0, 2);
                }
                else
                {
                    _order13 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order14
        {
            get => _order14;

            set
            {
                // Field 23, offsets 135–136. Values over 2 characters are cut to 2.
                if (value.Length > 2)
                {
                    _order14 = value.Substring(0, 2);
                }
                else
                {
                    _order14 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order15
        {
            get => _order15;

            set
            {
                // Field 24, offsets 137–138, following the same rule as Order1.
                if (value.Length > 2)
                {
                    _order15 = value.Substring(0, 2);
                }
                else
                {
                    _order15 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order16
        {
            get => _order16;

            set
            {
                // Field 25, offsets 139–140. "Q" is stored as "Q " unless trimming is on.
                if (value.Length > 2)
                {
                    _order16 = value.Substring(0, 2);
                }
                else
                {
                    _order16 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order17
        {
            get => _order17;

            set
            {
                // Field 26, offsets 141–142. Values over 2 characters are cut to 2.
                if (value.Length > 2)
                {
                    _order17 = value.Substring(0, 2);
                }
                else
                {
                    _order17 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order18
        {
            get => _order18;

            set
            {
                // Field 27, offsets 143–144, with the 2-character width.
                if (value.Length > 2)
                {
                    _order18 = value.Substring(0, 2);
                }
                else
                {
                    _order18 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order19
        {
            get => _order19;

            set
            {
                // Field 28, offsets 145–146. "ABC" becomes "AB".
                if (value.Length > 2)
                {
                    _order19 = value.Substring(0, 2);
                }
                else
                {
                    _order19 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Order20
        {
            get => _order20;

            set
            {
                // Field 29, the last of the numbered Order fields, at offsets 147–148. Field 30
                // starts right after it, at 149.
                if (value.Length > 2)
                {
                    _order20 = value.Substring(0, 2);
                }
                else
                {
                    _order20 = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 8 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string ExtensionEffectiveDate
        {
            get => _extensionEffectiveDate;

            set
            {
                // Field 30, offsets 149–156. Values over 8 characters keep their first 8; shorter
                // ones are padded or trimmed.
                if (value.Length > 8)
                {
                    _extensionEffectiveDate = value.Substring(0, 8);
                }
                else
                {
                    _extensionEffectiveDate = GetAutoTrimmedField(value,8);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 4 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string ExtensionEffectiveTime
        {
            get => _extensionEffectiveTime;

            set
            {
                // Field 31, offsets 157–160. "12345" is stored as "1234".
                if (value.Length > 4)
                {
                    _extensionEffectiveTime = value.Substring(0, 4);
                }
                else
                {
                    _extensionEffectiveTime = GetAutoTrimmedField(value,4);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 8 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string ExtensionExpDate
        {
            get => _extensionExpDate;

            set
            {
                // Field 32, offsets 161–168, with an 8-character width like
                // ExtensionEffectiveDate.
                if (value.Length > 8)
                {
                    _extensionExpDate = value.Substring(0, 8);
                }
                else
                {
                    _extensionExpDate = GetAutoTrimmedField(value,8);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 4 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string ExtensionExpTime
        {
            get => _extensionExpTime;

            set
            {
                // Field 33, offsets 169–172. Values over 4 characters are cut to 4.
                if (value.Length > 4)
                {
                    _extensionExpTime = value.Substring(0, 4);
                }
                else
                {
                    _extensionExpTime = GetAutoTrimmedField(value,4);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 1 Character.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string JuvenilesYN
        {
            get => _juvenilesYN;

            set
            {
                // Field 34, the single character at offset 173. "YES" is stored as "Y"; an empty
                // string becomes one space with trimming off, or stays empty with it on.
                if (value.Length > 1)
                {
                    _juvenilesYN = value.Substring(0, 1);
                }
                else
                {
                    _juvenilesYN = GetAutoTrimmedField(value,1);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 1 Character.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string SexCrimesYN
        {
            get => _sexCrimesYN;

            set
            {
                // Field 35, offset 174. Only the first character of a longer value is kept.
                if (value.Length > 1)
                {
                    _sexCrimesYN = value.Substring(0, 1);
                }
                else
                {
                    _sexCrimesYN = GetAutoTrimmedField(value,1);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 1 Character.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string AlcoholUsedYN
        {
            get => _alcoholUsedYN;

            set
            {
                // Field 36, offset 175, with a 1-character width.
                if (value.Length > 1)
                {
                    _alcoholUsedYN = value.Substring(0, 1);
                }
                else
                {
                    _alcoholUsedYN = GetAutoTrimmedField(value,1);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 1 Character.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string DrugsUsedYN
        {
            get => _drugsUsedYN;

            set
            {
                // Field 37, offset 176. "NO" is stored as "N".
                if (value.Length > 1)
                {
                    _drugsUsedYN = value.Substring(0, 1);
                }
                else
                {
                    _drugsUsedYN = GetAutoTrimmedField(value,1);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 1 Character.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string IllnessYN
        {
            get => _illnessYN;

            set
            {
                // Field 38, offset 177. Only the first character of a longer value is kept.
                if (value.Length > 1)
                {
                    _illnessYN = value.Substring(0, 1);
                }
                else
                {
                    _illnessYN = GetAutoTrimmedField(value,1);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 1 Character.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string ChildrenYN
        {
            get => _childrenYN;

            set
            {
                // Field 39, offset 178, with a 1-character width.
                if (value.Length > 1)
                {
                    _childrenYN = value.Substring(0, 1);
                }
                else
                {
                    _childrenYN = GetAutoTrimmedField(value,1);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 1 Character.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Status
        {
            get => _status;

            set
            {
                // Field 40, offset 179. A space set with trimming on is stored as an empty string,
                // which the tRecBuffer getter pads back to one space.
                if (value.Length > 1)
                {
                    _status = value.Substring(0, 1);
                }
                else
                {
                    _status = GetAutoTrimmedField(value,1);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 8 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string StatusDate
        {
            get => _statusDate;

            set
            {
                // Field 41, offsets 180–187. Values over 8 characters keep their first 8.
                if (value.Length > 8)
                {
                    _statusDate = value.Substring(0, 8);
                }
                else
                {
                    _statusDate = GetAutoTrimmedField(value,8);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 7 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string DocketRefNum
        {
            get => _docketRefNum;

            set
            {
                // Field 42, offsets 188–194. Values over 7 characters keep their first 7.
                if (value.Length > 7)
                {
                    _docketRefNum = value.Substring(0, 7);
                }
                else
                {
                    _docketRefNum = GetAutoTrimmedField(value,7);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 11 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Unused
        {
            get => _unused;

            set
            {
                // Field 43, offsets 195–205, the only field with width 11. A 12-character value
                // loses its last character.
                if (value.Length > 11)
                {
                    _unused = value.Substring(0, 11);
                }
                else
                {
                    _unused = GetAutoTrimmedField(value,11);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 3 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Troop
        {
            get => _troop;

            set
            {
                // Field 44, offsets 206–208. "ABCD" becomes "ABC".
                if (value.Length > 3)
                {
                    _troop = value.Substring(0, 3);
                }
                else
                {
                    _troop = GetAutoTrimmedField(value,3);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 3 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string Barracks
        {
            get => _barracks;

            set
            {
                // Field 45, offsets 209–211, with the same 3-character width as Troop.
                if (value.Length > 3)
                {
                    _barracks = value.Substring(0, 3);
                }
                else
                {
                    _barracks = GetAutoTrimmedField(value,3);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 8 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string CreatedDate
        {
            get => _createdDate;

            set
            {
                // Field 46, offsets 212–219. Values over 8 characters are cut to 8.
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value,8);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 4 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string CreatedTime
        {
            get => _createdTime;

            set
            {
                // Field 47, offsets 220–223. Values over 4 characters are cut to 4.
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value,4);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 7 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string CreatedID
        {
            get => _createdID;

            set
            {
                // Field 48, offsets 224–230. Values over 7 characters keep their first 7.
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value,7);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 8 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string ModifiedDate
        {
            get => _modifiedDate;

            set
            {
                // Field 49, offsets 231–238, with an 8-character width like CreatedDate.
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value,8);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 4 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string ModifiedTime
        {
            get => _modifiedTime;

            set
            {
                // Field 50, offsets 239–242. "09305" is stored as "0930".
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value,4);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 7 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string ModifiedID
        {
            get => _modifiedID;

            set
            {
                // Field 51, offsets 243–249. Values over 7 characters keep their first 7.
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value,7);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 1 Character.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string ServedYN
        {
            get => _servedYN;

            set
            {
                // Field 52, the single character at offset 250.
                if (value.Length > 1)
                {
                    _servedYN = value.Substring(0, 1);
                }
                else
                {
                    _servedYN = GetAutoTrimmedField(value,1);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 2 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string OrderType
        {
            get => _orderType;

            set
            {
                // Field 53, offsets 251–252. "ABC" becomes "AB"; "A" becomes "A " unless trimming
                // is on.
                if (value.Length > 2)
                {
                    _orderType = value.Substring(0, 2);
                }
                else
                {
                    _orderType = GetAutoTrimmedField(value,2);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 1 Character.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string NeverExpires
        {
            get => _neverExpires;

            set
            {
                // Field 54, offset 253. Only the first character is kept.
                if (value.Length > 1)
                {
                    _neverExpires = value.Substring(0, 1);
                }
                else
                {
                    _neverExpires = GetAutoTrimmedField(value,1);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 1 Character.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string NCICRefStat
        {
            get => _nCICRefStat;

            set
            {
                // Field 55, offset 254, with a 1-character width.
                if (value.Length > 1)
                {
                    _nCICRefStat = value.Substring(0, 1);
                }
                else
                {
                    _nCICRefStat = GetAutoTrimmedField(value,1);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 8 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string NCICRefDate
        {
            get => _nCICRefDate;

            set
            {
                // Field 56, offsets 255–262. Values over 8 characters keep their first 8.
                if (value.Length > 8)
                {
                    _nCICRefDate = value.Substring(0, 8);
                }
                else
                {
                    _nCICRefDate = GetAutoTrimmedField(value,8);
                }
            }
        }

        /// <summary>
        /// Maximum Length Is 10 Characters.
        /// </summary>
        /// <value>String</value>
        /// <returns>String</returns>
        public string NCICRefNum
        {
            get => _nCICRefNum;

            set
            {
                // Field 57 and the last field, at offsets 263–272, so its end is the 273-character
                // record length. An 11-character value loses its last character.
                if (value.Length > 10)
                {
                    _nCICRefNum = value.Substring(0, 10);
                }
                else
                {
                    _nCICRefNum = GetAutoTrimmedField(value,10);
                }
            }
        }

        /// <summary>
        /// Public Parameterless Constructor
        /// </summary>
        public Restrain()
        {
        }

        /// <summary>
        /// Disposes of Managed and Unmanaged resources
        /// </summary>
        public void Dispose()
        {
            // Runs the shared cleanup path, then tells the runtime that this object needs no
            // finalization.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Only marks the object as disposed; nothing is released, and a second call changes
            // nothing. No other member checks the flag, so the object stays fully usable after
            // Dispose.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Gets Field Name of Field Specified
        /// </summary>
        /// <param name="fieldNumber">Field You Wish To Get The Name For</param>
        /// <returns>String</returns>
        public string tFieldName(Int16 fieldNumber)
        {
            // Maps an index to the name of its matching property. The same names are the keys in
            // tFieldByName, so the two methods are inverses for 0–57.
            switch (fieldNumber)
            {
                case 0:
                    return "RestraintNum";

                case 1:
                    return "CallNum";

                case 2:
                    return "ArrestNum";

                case 3:
                    return "IncidentNum";

                case 4:
                    return "SuspectNum";

                case 5:
                    return "OfficerID";

                case 6:
                    return "OrderEffectiveDate";

                case 7:
                    return "OrderEffectiveTime";

                case 8:
                    return "OrderExpDate";

                case 9:
                    return "OrderExpTime";

                case 10:
                    return "Order1";

                case 11:
                    return "Order2";

                case 12:
                    return "Order3";

                case 13:
                    return "Order4";

                case 14:
                    return "Order5";

                case 15:
                    return "Order6";

                case 16:
                    return "Order7";

                case 17:
                    return "Order8";

                case 18:
                    return "Order9";

                case 19:
                    return "Order10";

                case 20:
                    return "Order11";

                case 21:
                    return "Order12";

                case 22:
                    return "Order13";

                case 23:
                    return "Order14";

                case 24:
                    return "Order15";

                case 25:
                    return "Order16";

                case 26:
                    return "Order17";

                case 27:
                    return "Order18";

                case 28:
                    return "Order19";

                case 29:
                    return "Order20";

                case 30:
                    return "ExtensionEffectiveDate";

                case 31:
                    return "ExtensionEffectiveTime";

                case 32:
                    return "ExtensionExpDate";

                case 33:
                    return "ExtensionExpTime";

                case 34:
                    return "JuvenilesYN";

                case 35:
                    return "SexCrimesYN";

                case 36:
                    return "AlcoholUsedYN";

                case 37:
                    return "DrugsUsedYN";

                case 38:
                    return "IllnessYN";

                case 39:
                    return "ChildrenYN";

                case 40:
                    return "Status";

                case 41:
                    return "StatusDate";

                case 42:
                    return "DocketRefNum";

                case 43:
                    return "Unused";

                case 44:
                    return "Troop";

                case 45:
                    return "Barracks";

                case 46:
                    return "CreatedDate";

                case 47:
                    return "CreatedTime";

                case 48:
                    return "CreatedID";

                case 49:
                    return "ModifiedDate";

                case 50:
                    return "ModifiedTime";

                case 51:
                    return "ModifiedID";

                case 52:
                    return "ServedYN";

                case 53:
                    return "OrderType";

                case 54:
                    return "NeverExpires";

                case 55:
                    return "NCICRefStat";

                case 56:
                    return "NCICRefDate";

                case 57:
                    return "NCICRefNum";

                // Any index outside 0–57, including a negative one, yields an empty string rather
                // than an exception.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets Field Number of Field Name Specified
        /// </summary>
        /// <param name="fieldName">Field Name For Field You Wish To Get The Number For</param>
        /// <returns>Int16</returns>
        public Int16 tFieldByName(string fieldName)
        {
            // Matching is case-sensitive, so "restraintnum" is not found.
            switch (fieldName)
            {
                case "RestraintNum":
                    return 0;

                case "CallNum":
                    return 1;

                case "ArrestNum":
                    return 2;

                case "IncidentNum":
                    return 3;

                case "SuspectNum":
                    return 4;

                case "OfficerID":
                    return 5;

                case "OrderEffectiveDate":
                    return 6;

                case "OrderEffectiveTime":
                    return 7;

                case "OrderExpDate":
                    return 8;

                case "OrderExpTime":
                    return 9;

                case "Order1":
                    return 10;

                case "Order2":
                    return 11;

                case "Order3":
                    return 12;

                case "Order4":
                    return 13;

                case "Order5":
                    return 14;

                case "Order6":
                    return 15;

                case "Order7":
                    return 16;

                case "Order8":
                    return 17;

                case "Order9":
                    return 18;

                case "Order10":
                    return 19;

                case "Order11":
                    return 20;

                case "Order12":
                    return 21;

                case "Order13":
                    return 22;

                case "Order14":
                    return 23;

                case "Order15":
                    return 24;

                case "Order16":
                    return 25;

                case "Order17":
                    return 26;

                case "Order18":
                    return 27;

                case "Order19":
                    return 28;

                case "Order20":
                    return 29;

                case "ExtensionEffectiveDate":
                    return 30;

                case "ExtensionEffectiveTime":
                    return 31;

                case "ExtensionExpDate":
                    return 32;

                case "ExtensionExpTime":
                    return 33;

                case "JuvenilesYN":
                    return 34;

                case "SexCrimesYN":
                    return 35;

                case "AlcoholUsedYN":
                    return 36;

                case "DrugsUsedYN":
                    return 37;

                case "IllnessYN":
                    return 38;

                case "ChildrenYN":
                    return 39;

                case "Status":
                    return 40;

                case "StatusDate":
                    return 41;

                case "DocketRefNum":
                    return 42;

                case "Unused":
                    return 43;

                case "Troop":
                    return 44;

                case "Barracks":
                    return 45;

                case "CreatedDate":
                    return 46;

                case "CreatedTime":
                    return 47;

                case "CreatedID":
                    return 48;

                case "ModifiedDate":
                    return 49;

                case "ModifiedTime":
                    return 50;

                case "ModifiedID":
                    return 51;

                case "ServedYN":
                    return 52;

                case "OrderType":
                    return 53;

                case "NeverExpires":
                    return 54;

                case "NCICRefStat":
                    return 55;

                case "NCICRefDate":
                    return 56;

                case "NCICRefNum":
                    return 57;

                // Unknown names fall through to -1, and so does null, because a switch on a null
                // string reaches default. Passing -1 on to tFieldLength or tGetFieldValue gives 0
                // or an empty string.
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gets The Starting Position In A Fixed-Length Record String For The Specified Field
        /// </summary>
        /// <param name="fieldNumber">Field Number To Retrieve The Start Position For</param>
        /// <returns>Int16</returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based offsets, each equal to the previous start plus the previous width. For
            // example, field 4 starts at 75 because field 3 starts at 55 with width 20. tRecBuffer
            // places fields by appending them in order, so this table must be kept in step with
            // tFieldLength by hand.
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 20;

                case 2:
                    return 35;

                case 3:
                    return 55;

                case 4:
                    return 75;

                case 5:
                    return 78;

                case 6:
                    return 85;

                case 7:
                    return 93;

                case 8:
                    return 97;

                case 9:
                    return 105;

                case 10:
                    return 109;

                case 11:
                    return 111;

                case 12:
                    return 113;

                case 13:
                    return 115;

                case 14:
                    return 117;

                case 15:
                    return 119;

                case 16:
                    return 121;

                case 17:
                    return 123;

                case 18:
                    return 125;

                case 19:
                    return 127;

                case 20:
                    return 129;

                case 21:
                    return 131;

                case 22:
                    return 133;

                case 23:
                    return 135;

                case 24:
                    return 137;

                case 25:
                    return 139;

                case 26:
                    return 141;

                case 27:
                    return 143;

                case 28:
                    return 145;

                case 29:
                    return 147;

                case 30:
                    return 149;

                case 31:
                    return 157;

                case 32:
                    return 161;

                case 33:
                    return 169;

                case 34:
                    return 173;

                case 35:
                    return 174;

                case 36:
                    return 175;

                case 37:
                    return 176;

                case 38:
                    return 177;

                case 39:
                    return 178;

                case 40:
                    return 179;

                case 41:
                    return 180;

                case 42:
                    return 188;

                case 43:
                    return 195;

                case 44:
                    return 206;

                case 45:
                    return 209;

                case 46:
                    return 212;

                case 47:
                    return 220;

                case 48:
                    return 224;

                case 49:
                    return 231;

                case 50:
                    return 239;

                case 51:
                    return 243;

                case 52:
                    return 250;

                case 53:
                    return 251;

                case 54:
                    return 253;

                case 55:
                    return 254;

                case 56:
                    return 255;

                case 57:
                    return 263;

                // An out-of-range index returns 0, the same as field 0, so this value alone cannot
                // tell the two apart.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Gets Field Length For The Specified Field
        /// </summary>
        /// <param name="fieldNumber">Field Number To Get The Field Length For</param>
        /// <returns>Int16</returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // The widths here add up to 273 and match the cut length in each property setter.
            // tRecBuffer uses them both to pad on read and to slice on write.
            switch (fieldNumber)
            {
                case 0:
                    return 20;

                case 1:
                    return 15;

                case 2:
                    return 20;

                case 3:
                    return 20;

                case 4:
                    return 3;

                case 5:
                    return 7;

                case 6:
                    return 8;

                case 7:
                    return 4;

                case 8:
                    return 8;

                case 9:
                    return 4;

                case 10:
                    return 2;

                case 11:
                    return 2;

                case 12:
                    return 2;

                case 13:
                    return 2;

                case 14:
                    return 2;

                case 15:
                    return 2;

                case 16:
                    return 2;

                case 17:
                    return 2;

                case 18:
                    return 2;

                case 19:
                    return 2;

                case 20:
                    return 2;

                case 21:
                    return 2;

                case 22:
                    return 2;

                case 23:
                    return 2;

                case 24:
                    return 2;

                case 25:
                    return 2;

                case 26:
                    return 2;

                case 27:
                    return 2;

                case 28:
                    return 2;

                case 29:
                    return 2;

                case 30:
                    return 8;

                case 31:
                    return 4;

                case 32:
                    return 8;

                case 33:
                    return 4;

                case 34:
                    return 1;

                case 35:
                    return 1;

                case 36:
                    return 1;

                case 37:
                    return 1;

                case 38:
                    return 1;

                case 39:
                    return 1;

                case 40:
                    return 1;

                case 41:
                    return 8;

                case 42:
                    return 7;

                case 43:
                    return 11;

                case 44:
                    return 3;

                case 45:
                    return 3;

                case 46:
                    return 8;

                case 47:
                    return 4;

                case 48:
                    return 7;

                case 49:
                    return 8;

                case 50:
                    return 4;

                case 51:
                    return 7;

                case 52:
                    return 1;

                case 53:
                    return 2;

                case 54:
                    return 1;

                case 55:
                    return 1;

                case 56:
                    return 8;

                case 57:
                    return 10;

                // Width 0 for an unknown index. PadRight(0) leaves a value unchanged, and GetField
                // with 0 takes the rest of the input.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Gets Value For The Specified Field
        /// </summary>
        /// <param name="fieldNumber">Field Number To Get The Field Value For</param>
        /// <returns>String</returns>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            // Returns the stored value, which may be shorter than its width when trimming is on or
            // the field was never set. Callers that need fixed width must pad it, as the
            // tRecBuffer getter does.
            switch (fieldNumber)
            {
                case 0:
                    return RestraintNum;

                case 1:
                    return CallNum;

                case 2:
                    return ArrestNum;

                case 3:
                    return IncidentNum;

                case 4:
                    return SuspectNum;

                case 5:
                    return OfficerID;

                case 6:
                    return OrderEffectiveDate;

                case 7:
                    return OrderEffectiveTime;

                case 8:
                    return OrderExpDate;

                case 9:
                    return OrderExpTime;

                case 10:
                    return Order1;

                case 11:
                    return Order2;

                case 12:
                    return Order3;

                case 13:
                    return Order4;

                case 14:
                    return Order5;

                case 15:
                    return Order6;

                case 16:
                    return Order7;

                case 17:
                    return Order8;

                case 18:
                    return Order9;

                case 19:
                    return Order10;

                case 20:
                    return Order11;

                case 21:
                    return Order12;

                case 22:
                    return Order13;

                case 23:
                    return Order14;

                case 24:
                    return Order15;

                case 25:
                    return Order16;

                case 26:
                    return Order17;

                case 27:
                    return Order18;

                case 28:
                    return Order19;

                case 29:
                    return Order20;

                case 30:
                    return ExtensionEffectiveDate;

                case 31:
                    return ExtensionEffectiveTime;

                case 32:
                    return ExtensionExpDate;

                case 33:
                    return ExtensionExpTime;

                case 34:
                    return JuvenilesYN;

                case 35:
                    return SexCrimesYN;

                case 36:
                    return AlcoholUsedYN;

                case 37:
                    return DrugsUsedYN;

                case 38:
                    return IllnessYN;

                case 39:
                    return ChildrenYN;

                case 40:
                    return Status;

                case 41:
                    return StatusDate;

                case 42:
                    return DocketRefNum;

                case 43:
                    return Unused;

                case 44:
                    return Troop;

                case 45:
                    return Barracks;

                case 46:
                    return CreatedDate;

                case 47:
                    return CreatedTime;

                case 48:
                    return CreatedID;

                case 49:
                    return ModifiedDate;

                case 50:
                    return ModifiedTime;

                case 51:
                    return ModifiedID;

                case 52:
                    return ServedYN;

                case 53:
                    return OrderType;

                case 54:
                    return NeverExpires;

                case 55:
                    return NCICRefStat;

                case 56:
                    return NCICRefDate;

                case 57:
                    return NCICRefNum;

                // Out-of-range indices read as empty rather than throwing.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Set Field Specified To The Specified Field Value
        /// </summary>
        /// <param name="fieldNumber">Field To Set</param>
        /// <param name="fieldValue">Field Value To Set For Specified Field</param>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Assigns through the public property setters, so the width cut and the pad-or-trim
            // rule apply. For any index 0–57, a null fieldValue throws NullReferenceException; any
            // other index is ignored without effect.
            switch (fieldNumber)
            {
                case 0:
                    RestraintNum = fieldValue;
                    break;

                case 1:
                    CallNum = fieldValue;
                    break;

                case 2:
                    ArrestNum = fieldValue;
                    break;

                case 3:
                    IncidentNum = fieldValue;
                    break;

                case 4:
                    SuspectNum = fieldValue;
                    break;

                case 5:
                    OfficerID = fieldValue;
                    break;

                case 6:
                    OrderEffectiveDate = fieldValue;
                    break;

                case 7:
                    OrderEffectiveTime = fieldValue;
                    break;

                case 8:
                    OrderExpDate = fieldValue;
                    break;

                case 9:
                    OrderExpTime = fieldValue;
                    break;

                case 10:
                    Order1 = fieldValue;
                    break;

                case 11:
                    Order2 = fieldValue;
                    break;

                case 12:
                    Order3 = fieldValue;
                    break;

                case 13:
                    Order4 = fieldValue;
                    break;

                case 14:
                    Order5 = fieldValue;
                    break;

                case 15:
                    Order6 = fieldValue;
                    break;

                case 16:
                    Order7 = fieldValue;
                    break;

                case 17:
                    Order8 = fieldValue;
                    break;

                case 18:
                    Order9 = fieldValue;
                    break;

                case 19:
                    Order10 = fieldValue;
                    break;

                case 20:
                    Order11 = fieldValue;
                    break;

                case 21:
                    Order12 = fieldValue;
                    break;

                case 22:
                    Order13 = fieldValue;
                    break;

                case 23:
                    Order14 = fieldValue;
                    break;

                case 24:
                    Order15 = fieldValue;
                    break;

                case 25:
                    Order16 = fieldValue;
                    break;

                case 26:
                    Order17 = fieldValue;
                    break;

                case 27:
                    Order18 = fieldValue;
                    break;

                case 28:
                    Order19 = fieldValue;
                    break;

                case 29:
                    Order20 = fieldValue;
                    break;

                case 30:
                    ExtensionEffectiveDate = fieldValue;
                    break;

                case 31:
                    ExtensionEffectiveTime = fieldValue;
                    break;

                case 32:
                    ExtensionExpDate = fieldValue;
                    break;

                case 33:
                    ExtensionExpTime = fieldValue;
                    break;

                case 34:
                    JuvenilesYN = fieldValue;
                    break;

                case 35:
                    SexCrimesYN = fieldValue;
                    break;

                case 36:
                    AlcoholUsedYN = fieldValue;
                    break;

                case 37:
                    DrugsUsedYN = fieldValue;
                    break;

                case 38:
                    IllnessYN = fieldValue;
                    break;

                case 39:
                    ChildrenYN = fieldValue;
                    break;

                case 40:
                    Status = fieldValue;
                    break;

                case 41:
                    StatusDate = fieldValue;
                    break;

                case 42:
                    DocketRefNum = fieldValue;
                    break;

                case 43:
                    Unused = fieldValue;
                    break;

                case 44:
                    Troop = fieldValue;
                    break;

                case 45:
                    Barracks = fieldValue;
                    break;

                case 46:
                    CreatedDate = fieldValue;
                    break;

                case 47:
                    CreatedTime = fieldValue;
                    break;

                case 48:
                    CreatedID = fieldValue;
                    break;

                case 49:
                    ModifiedDate = fieldValue;
                    break;

                case 50:
                    ModifiedTime = fieldValue;
                    break;

                case 51:
                    ModifiedID = fieldValue;
                    break;

                case 52:
                    ServedYN = fieldValue;
                    break;

                case 53:
                    OrderType = fieldValue;
                    break;

                case 54:
                    NeverExpires = fieldValue;
                    break;

                case 55:
                    NCICRefStat = fieldValue;
                    break;

                case 56:
                    NCICRefDate = fieldValue;
                    break;

                case 57:
                    NCICRefNum = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clear Record (Set All Fields To Empty String)
        /// </summary>
        public void tClearRec()
        {
            // Assigns empty strings through the setters, so the cleared value depends on
            // AutoTrimFields. RestraintNum, for example, holds 20 spaces with trimming off and an
            // empty string with it on. Either way, the next tRecBuffer read returns 273 spaces.
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clone Record From Another Instance of Restrain Into This Object, Type Must Be Restrain
        /// </summary>
        /// <param name="sourceRecObj">Restrain Object “Source” To Use When Cloning To self.</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Confirm Object Is Restrain Type
                if (sourceRecObj != null)
                {
                    // Compares simple type names only, without namespace. A source of a derived
                    // type has a different name and is treated as a mismatch.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reads the source's whole fixed-width record through reflection and
                        // parses it into this object. The copy is therefore shaped by this
                        // object's AutoTrimFields setting, not the source's. The property is
                        // looked up on this object's type, so a source with the same simple name
                        // but a different type makes GetValue throw, and the catch clears this
                        // record.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").
                            GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type clears every field the same way an empty buffer
                        // does: the first slice fails and all 58 setters receive empty strings.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source is handled the same way, by clearing every field.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception during the copy falls back to the same clearing assignment.
                // Because GetField catches its own failures, this clearing itself does not throw.
                tRecBuffer = string.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes whitespace at both ends, so " 7 " becomes "7". Padding with width 3
            // turns "7" into "7" plus 2 spaces. A value longer than fieldLength is not cut here;
            // the setters cut it before calling.
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            // Must run before each build, since AddToRecord only ever appends.
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, Int16 fieldLength)
        {
            // A positive width pads the field; zero or a negative width appends it unchanged,
            // which is what the tRecBuffer getter requests after padding the value itself. Padding
            // never shortens a field that is already longer.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            // Accepts null or short input without checks; any problem shows up as a caught
            // exception inside GetField.
            _recordToSplit = entireRecord;
            // The cursor is 1-based, so GetField subtracts 1 before calling Substring.
            _nextStartField = 1;
        }

        private string GetField(Int16 fieldLength)
        {
            string res = string.Empty;
            try
            {
                // Once the cursor is -1, every later call skips this block and returns the empty
                // initial result. This is why all fields after a failed slice come back empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws ArgumentOutOfRangeException when fewer than fieldLength
                        // characters remain, and NullReferenceException on null input. Both are
                        // handled by the catch below.
                        res = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // With a 273-character record, field 57 (width 10 from offset 263) leaves
                        // the cursor at 274, past the length, so it becomes -1. A record exactly
                        // 20 characters long closes the cursor the same way after field 0.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A zero or negative width takes everything from the cursor to the end and
                        // then closes the cursor.
                        res = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A field that is only partly present is dropped whole, not returned truncated.
                // With a 100-character input, fields 0 to 7 parse normally. Field 8 needs offsets
                // 97–104, but only 97–99 exist, so OrderExpDate and every later field become
                // empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return res;
        }

        private string GetRecord(Int16 smallestLength)
        {
            string res = string.Empty;
            // Only pads and never cuts: a build at or over smallestLength is returned unchanged.
            // For example, a 260-character build with smallestLength 273 gains 13 trailing spaces.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    res = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    res = _recordToBuild;
                }
            }
            else
            {
                res = _recordToBuild;
            }
            return res;
        }
    }
}
