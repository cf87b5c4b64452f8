/*
 * Adds to the partial class EFSnapRIStateString a long run of public string properties, grouped by
 * section comments, each backed by its own private field. Every getter returns its field exactly
 * as stored. Every setter caps the stored value at one character. A value longer than one is cut
 * with Substring(0, 1), and a value of length zero or one is passed to GetAutoTrimmedField with a
 * width of 1, and that result is stored. The properties share no state with each other and can be
 * set in any order.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    public partial class EFSnapRIStateString : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// A longer input reads back as its first character only. Setting "Yes" and then reading
        /// returns "Y".
        /// </summary>
        public string MiscOrderRevoked
        {
            // Returns the backing field unchanged, with no trimming or default applied on read.
            // All width handling happens in the setter.
            get
            {
                return _miscOrderRevoked;
            }
            set
            {
                // Length counts UTF-16 code units, so any string of two or more units takes the
                // cut branch. A null value throws NullReferenceException here, before either
                // branch runs, so the stored value stays as it was.
                if (value.Length > 1)
                {
                    // Example: "Yes" has Length 3, and 3 > 1 is true, so only "Y" is stored. The
                    // rest is dropped without error, and GetAutoTrimmedField is not called.
                    _miscOrderRevoked = value.Substring(0, 1);
                }
                else
                {
                    // Reached only for lengths 0 and 1, so GetAutoTrimmedField never receives a
                    // string wider than the width 1 it is given. An empty string also lands here.
                    _miscOrderRevoked = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Uses the same one-character rule as MiscOrderRevoked. "N/A" is stored as "N", so
        /// different multi-character inputs that share a first letter become identical.
        /// </summary>
        public string EKG
        {
            get
            {
                return _eKG;
            }
            set
            {
                // Leading whitespace is not skipped on this branch. " Y" has length 2 and stores
                // the space, because only shorter values pass through GetAutoTrimmedField.
                if (value.Length > 1)
                {
                    _eKG = value.Substring(0, 1);
                }
                else
                {
                    _eKG = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Setting "10" stores "1", so counts longer than one digit do not survive the setter.
        /// </summary>
        public string PVCs
        {
            get
            {
                return _pVCs;
            }
            set
            {
                // The test uses greater-than, so a single character such as "0" is not treated as
                // too long and goes to the helper instead.
                if (value.Length > 1)
                {
                    _pVCs = value.Substring(0, 1);
                }
                else
                {
                    _pVCs = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// The stored value is capped at one character even for free text. "Refused" is kept as
        /// "R".
        /// </summary>
        public string ReasonForNoVitals
        {
            get
            {
                return _reasonForNoVitals;
            }
            set
            {
                if (value.Length > 1)
                {
                    _reasonForNoVitals = value.Substring(0, 1);
                }
                else
                {
                    _reasonForNoVitals = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //BLS Interventions
        public string BlsAbdominalThrust
        {
            // From here on, every BLS property uses the same two-branch setter. A one-character
            // input such as "X" goes through GetAutoTrimmedField("X", 1) rather than being stored
            // directly.
            get
            {
                return _blsAbdominalThrust;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsAbdominalThrust = value.Substring(0, 1);
                }
                else
                {
                    _blsAbdominalThrust = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Setting an empty string takes the else branch. The stored value is then whatever
        /// GetAutoTrimmedField returns for "" with width 1.
        /// </summary>
        public string BlsBackBlows
        {
            get
            {
                return _blsBackBlows;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsBackBlows = value.Substring(0, 1);
                }
                else
                {
                    _blsBackBlows = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Writes touch only this property's own backing field. No other BLS flag is read or
        /// changed.
        /// </summary>
        public string BlsETIntubation
        {
            get
            {
                return _blsETIntubation;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsETIntubation = value.Substring(0, 1);
                }
                else
                {
                    _blsETIntubation = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// "NO" is cut to "N", so a caller that compares the read-back value with what it just
        /// wrote will see a mismatch.
        /// </summary>
        public string BlsEOA
        {
            get
            {
                return _blsEOA;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsEOA = value.Substring(0, 1);
                }
                else
                {
                    _blsEOA = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Reading has no side effects. Repeated reads return the same string until the next
        /// assignment.
        /// </summary>
        public string BlsManual
        {
            get
            {
                return _blsManual;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsManual = value.Substring(0, 1);
                }
                else
                {
                    _blsManual = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Truncation keeps the first UTF-16 unit. A character stored as a surrogate pair has
        /// Length 2, so only its high surrogate is kept.
        /// </summary>
        public string BlsNasopharyngeal
        {
            get
            {
                return _blsNasopharyngeal;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsNasopharyngeal = value.Substring(0, 1);
                }
                else
                {
                    _blsNasopharyngeal = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// An input of exactly one character never reaches Substring, because 1 &gt; 1 is false.
        /// </summary>
        public string BlsOropharyngeal
        {
            get
            {
                return _blsOropharyngeal;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsOropharyngeal = value.Substring(0, 1);
                }
                else
                {
                    _blsOropharyngeal = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// On the long path only the first character matters, so "Yes" and "Y?" both store "Y".
        /// </summary>
        public string BlsPocketMask
        {
            get
            {
                return _blsPocketMask;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsPocketMask = value.Substring(0, 1);
                }
                else
                {
                    _blsPocketMask = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Both branches assign the field. Every non-null assignment therefore overwrites the
        /// previous value, and none leaves it untouched.
        /// </summary>
        public string BlsDemandValve
        {
            get
            {
                return _blsDemandValve;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsDemandValve = value.Substring(0, 1);
                }
                else
                {
                    _blsDemandValve = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Input such as "true" is not read as a boolean. It is stored as the character "t".
        /// </summary>
        public string BlsBagValveMask
        {
            get
            {
                return _blsBagValveMask;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsBagValveMask = value.Substring(0, 1);
                }
                else
                {
                    _blsBagValveMask = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// The digits in the name place no limit on the value. Any string is accepted and only its
        /// width is limited, so "15" becomes "1".
        /// </summary>
        public string BlsOxygen1to9
        {
            get
            {
                return _blsOxygen1to9;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsOxygen1to9 = value.Substring(0, 1);
                }
                else
                {
                    _blsOxygen1to9 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Has its own field, separate from BlsOxygen1to9. Setting one does not clear or adjust the
        /// other.
        /// </summary>
        public string BlsOxygen10to15
        {
            get
            {
                return _blsOxygen10to15;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsOxygen10to15 = value.Substring(0, 1);
                }
                else
                {
                    _blsOxygen10to15 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Substring does not change case. "yes" stores "y", so readers comparing against an
        /// uppercase letter must handle case themselves.
        /// </summary>
        public string BlsCSpineStabilize
        {
            get
            {
                return _blsCSpineStabilize;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsCSpineStabilize = value.Substring(0, 1);
                }
                else
                {
                    _blsCSpineStabilize = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// The cut branch accepts any leading character, including digits and punctuation. No
        /// character-level check happens here.
        /// </summary>
        public string BlsCSpineImmobilize
        {
            get
            {
                return _blsCSpineImmobilize;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsCSpineImmobilize = value.Substring(0, 1);
                }
                else
                {
                    _blsCSpineImmobilize = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Trailing characters never matter on the long path. "Y " and "Yes" both store "Y".
        /// </summary>
        public string BlsCervicalCollar
        {
            get
            {
                return _blsCervicalCollar;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsCervicalCollar = value.Substring(0, 1);
                }
                else
                {
                    _blsCervicalCollar = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Sits next to BlsBoardShort but is independent of it. Each setter writes only its own
        /// field.
        /// </summary>
        public string BlsBoardLong
        {
            get
            {
                return _blsBoardLong;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsBoardLong = value.Substring(0, 1);
                }
                else
                {
                    _blsBoardLong = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// A null assignment throws before either branch, so the value stored by the previous set
        /// remains.
        /// </summary>
        public string BlsBoardShort
        {
            get
            {
                return _blsBoardShort;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsBoardShort = value.Substring(0, 1);
                }
                else
                {
                    _blsBoardShort = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// The long path always yields exactly one character. An empty stored value can only come
        /// from the GetAutoTrimmedField path.
        /// </summary>
        public string BlsSplintExtremity
        {
            get
            {
                return _blsSplintExtremity;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsSplintExtremity = value.Substring(0, 1);
                }
                else
                {
                    _blsSplintExtremity = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// After any assignment of two or more characters, the field holds exactly one character.
        /// That is the only width this setter guarantees by itself.
        /// </summary>
        public string BlsSplintTraction
        {
            get
            {
                return _blsSplintTraction;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsSplintTraction = value.Substring(0, 1);
                }
                else
                {
                    _blsSplintTraction = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example trace: "Y" has Length 1, and 1 &gt; 1 is false, so the stored value is
        /// GetAutoTrimmedField("Y", 1).
        /// </summary>
        public string BlsCpr
        {
            get
            {
                return _blsCpr;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsCpr = value.Substring(0, 1);
                }
                else
                {
                    _blsCpr = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example trace: "NA" has Length 2, and 2 &gt; 1 is true, so Substring(0, 1) stores "N".
        /// </summary>
        public string BlsColdHotPack
        {
            get
            {
                return _blsColdHotPack;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsColdHotPack = value.Substring(0, 1);
                }
                else
                {
                    _blsColdHotPack = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Independent of AlsDefibCardiovert further down. The two can hold different characters at
        /// the same time.
        /// </summary>
        public string BlsDefibrillation
        {
            get
            {
                return _blsDefibrillation;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsDefibrillation = value.Substring(0, 1);
                }
                else
                {
                    _blsDefibrillation = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// The width 1 passed to GetAutoTrimmedField matches the length 1 used by Substring, so
        /// both branches aim at the same one-character width.
        /// </summary>
        public string BlsDelivery
        {
            get
            {
                return _blsDelivery;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsDelivery = value.Substring(0, 1);
                }
                else
                {
                    _blsDelivery = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Not linked to ContribFactorsSelfExtrication in the contributing-factors group. Each has
        /// its own backing field.
        /// </summary>
        public string BlsExtrication
        {
            get
            {
                return _blsExtrication;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsExtrication = value.Substring(0, 1);
                }
                else
                {
                    _blsExtrication = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// A value of two spaces stores a single space. The long path copies the first code unit
        /// whatever it is.
        /// </summary>
        public string BlsIrrigation
        {
            get
            {
                return _blsIrrigation;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsIrrigation = value.Substring(0, 1);
                }
                else
                {
                    _blsIrrigation = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Shares only a name prefix with BlsMastShock. The two fields are written by separate
        /// setters.
        /// </summary>
        public string BlsMastSplint
        {
            get
            {
                return _blsMastSplint;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsMastSplint = value.Substring(0, 1);
                }
                else
                {
                    _blsMastSplint = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "MAST" has Length 4 and is stored as "M".
        /// </summary>
        public string BlsMastShock
        {
            get
            {
                return _blsMastShock;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsMastShock = value.Substring(0, 1);
                }
                else
                {
                    _blsMastShock = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// The long path does no mapping. The first character of the input becomes the stored
        /// value, so "1x" stores "1".
        /// </summary>
        public string BlsSuctioning
        {
            get
            {
                return _blsSuctioning;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsSuctioning = value.Substring(0, 1);
                }
                else
                {
                    _blsSuctioning = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Last of the BLS properties. The ALS group below uses the same setter pattern with its
        /// own fields.
        /// </summary>
        public string BlsWoundManagement
        {
            get
            {
                return _blsWoundManagement;
            }
            set
            {
                if (value.Length > 1)
                {
                    _blsWoundManagement = value.Substring(0, 1);
                }
                else
                {
                    _blsWoundManagement = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //ALS Interventions
        public string AlsBloodDraw
        {
            // First of the ALS group. As with the BLS flags, reading returns the stored string
            // without checking it again.
            get
            {
                return _alsBloodDraw;
            }
            set
            {
                if (value.Length > 1)
                {
                    _alsBloodDraw = value.Substring(0, 1);
                }
                else
                {
                    _alsBloodDraw = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Setting "" replaces any earlier character with the result of GetAutoTrimmedField for an
        /// empty input, not with an empty string directly.
        /// </summary>
        public string AlsCardiacPacing
        {
            get
            {
                return _alsCardiacPacing;
            }
            set
            {
                if (value.Length > 1)
                {
                    _alsCardiacPacing = value.Substring(0, 1);
                }
                else
                {
                    _alsCardiacPacing = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "Done" has Length 4 and is stored as "D". Nothing about the remaining letters
        /// is kept.
        /// </summary>
        public string AlsDefibCardiovert
        {
            get
            {
                return _alsDefibCardiovert;
            }
            set
            {
                if (value.Length > 1)
                {
                    _alsDefibCardiovert = value.Substring(0, 1);
                }
                else
                {
                    _alsDefibCardiovert = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Separate from the EKG property near the top of the file. Setting one leaves the other
        /// unchanged.
        /// </summary>
        public string AlsEKG
        {
            get
            {
                return _alsEKG;
            }
            set
            {
                if (value.Length > 1)
                {
                    _alsEKG = value.Substring(0, 1);
                }
                else
                {
                    _alsEKG = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Substring(0, 1) runs only on strings of length 2 or more, so it cannot throw
        /// ArgumentOutOfRangeException here.
        /// </summary>
        public string AlsCricothyrotomy
        {
            get
            {
                return _alsCricothyrotomy;
            }
            set
            {
                if (value.Length > 1)
                {
                    _alsCricothyrotomy = value.Substring(0, 1);
                }
                else
                {
                    _alsCricothyrotomy = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "2" (length 1) goes to GetAutoTrimmedField("2", 1), while "22" (length 2) is
        /// cut to "2" without the helper.
        /// </summary>
        public string AlsIVCentral
        {
            get
            {
                return _alsIVCentral;
            }
            set
            {
                if (value.Length > 1)
                {
                    _alsIVCentral = value.Substring(0, 1);
                }
                else
                {
                    _alsIVCentral = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Count-like inputs lose digits. Setting "12" stores "1", so values meant as counts must
        /// fit in one character.
        /// </summary>
        public string AlsIVPeripheral
        {
            get
            {
                return _alsIVPeripheral;
            }
            set
            {
                if (value.Length > 1)
                {
                    _alsIVPeripheral = value.Substring(0, 1);
                }
                else
                {
                    _alsIVPeripheral = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// No check is made against the current value before writing. Assigning the same input
        /// again simply repeats the store.
        /// </summary>
        public string AlsIVIntraosseous
        {
            get
            {
                return _alsIVIntraosseous;
            }
            set
            {
                if (value.Length > 1)
                {
                    _alsIVIntraosseous = value.Substring(0, 1);
                }
                else
                {
                    _alsIVIntraosseous = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "AB" stores "A". The second character is discarded silently, with no exception.
        /// </summary>
        public string AlsNeedleThoracostomy
        {
            get
            {
                return _alsNeedleThoracostomy;
            }
            set
            {
                if (value.Length > 1)
                {
                    _alsNeedleThoracostomy = value.Substring(0, 1);
                }
                else
                {
                    _alsNeedleThoracostomy = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Reads are plain field returns, so the value seen is whatever the last successful set
        /// stored.
        /// </summary>
        public string AlsNGTube
        {
            get
            {
                return _alsNGTube;
            }
            set
            {
                if (value.Length > 1)
                {
                    _alsNGTube = value.Substring(0, 1);
                }
                else
                {
                    _alsNGTube = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// First of the IV-type flags, still under the ALS section comment. Each fluid type has its
        /// own one-character field.
        /// </summary>
        public string IVTypeD5W
        {
            get
            {
                return _iVTypeD5W;
            }
            set
            {
                if (value.Length > 1)
                {
                    _iVTypeD5W = value.Substring(0, 1);
                }
                else
                {
                    _iVTypeD5W = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// "Y\n" has Length 2 and stores "Y". A trailing newline is removed by the cut, not by any
        /// trimming.
        /// </summary>
        public string IVTypeHetastarch
        {
            get
            {
                return _iVTypeHetastarch;
            }
            set
            {
                if (value.Length > 1)
                {
                    _iVTypeHetastarch = value.Substring(0, 1);
                }
                else
                {
                    _iVTypeHetastarch = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Independent of the other IV types. Nothing here enforces that only one fluid type is
        /// flagged at a time.
        /// </summary>
        public string IVTypeNormalSaline
        {
            get
            {
                return _iVTypeNormalSaline;
            }
            set
            {
                if (value.Length > 1)
                {
                    _iVTypeNormalSaline = value.Substring(0, 1);
                }
                else
                {
                    _iVTypeNormalSaline = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example trace: "yes" has Length 3, Substring(0, 1) gives "y", and "y" is stored in
        /// lowercase.
        /// </summary>
        public string IVTypeRingersLact
        {
            get
            {
                return _iVTypeRingersLact;
            }
            set
            {
                if (value.Length > 1)
                {
                    _iVTypeRingersLact = value.Substring(0, 1);
                }
                else
                {
                    _iVTypeRingersLact = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Only one character is kept, even for a catch-all entry. "Blood" is stored as "B".
        /// </summary>
        public string IVTypeOther
        {
            get
            {
                return _iVTypeOther;
            }
            set
            {
                if (value.Length > 1)
                {
                    _iVTypeOther = value.Substring(0, 1);
                }
                else
                {
                    _iVTypeOther = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //Medical Control
        public string MedCtrlTelephone
        {
            // First of the medical-control flags. Each contact method has its own flag and a
            // separate Unsuccessful flag, written by separate setters.
            get
            {
                return _medCtrlTelephone;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medCtrlTelephone = value.Substring(0, 1);
                }
                else
                {
                    _medCtrlTelephone = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Setting this does not clear MedCtrlTelephone, so both can hold values at the same time.
        /// </summary>
        public string MedCtrlTelephoneUnsuccessful
        {
            get
            {
                return _medCtrlTelephoneUnsuccessful;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medCtrlTelephoneUnsuccessful = value.Substring(0, 1);
                }
                else
                {
                    _medCtrlTelephoneUnsuccessful = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "Y" takes the helper path with width 1, while "YES" is cut to "Y" directly.
        /// </summary>
        public string MedCtrlCellular
        {
            get
            {
                return _medCtrlCellular;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medCtrlCellular = value.Substring(0, 1);
                }
                else
                {
                    _medCtrlCellular = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// A null assignment throws NullReferenceException at the Length check and leaves the
        /// earlier value stored.
        /// </summary>
        public string MedCtrlCellularUnsuccessful
        {
            get
            {
                return _medCtrlCellularUnsuccessful;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medCtrlCellularUnsuccessful = value.Substring(0, 1);
                }
                else
                {
                    _medCtrlCellularUnsuccessful = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// No check is made against MedCtrlRadioUnsuccessful. How the two values relate is left to
        /// the caller.
        /// </summary>
        public string MedCtrlRadio
        {
            get
            {
                return _medCtrlRadio;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medCtrlRadio = value.Substring(0, 1);
                }
                else
                {
                    _medCtrlRadio = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Last of the medical-control pairs, with the same one-character cap as the rest.
        /// </summary>
        public string MedCtrlRadioUnsuccessful
        {
            get
            {
                return _medCtrlRadioUnsuccessful;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medCtrlRadioUnsuccessful = value.Substring(0, 1);
                }
                else
                {
                    _medCtrlRadioUnsuccessful = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //Contributing Factors
        public string ContribFactorsAlcohol
        {
            // First contributing-factor flag. The getter returns the field as stored, with no
            // fallback for a property that was never set.
            get
            {
                return _contribFactorsAlcohol;
            }
            set
            {
                if (value.Length > 1)
                {
                    _contribFactorsAlcohol = value.Substring(0, 1);
                }
                else
                {
                    _contribFactorsAlcohol = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "Opioid" stores "O", so the substance name itself is not kept.
        /// </summary>
        public string ContribFactorsSubstances
        {
            get
            {
                return _contribFactorsSubstances;
            }
            set
            {
                if (value.Length > 1)
                {
                    _contribFactorsSubstances = value.Substring(0, 1);
                }
                else
                {
                    _contribFactorsSubstances = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Behaves like every other flag here, capped at one character whatever the input length.
        /// </summary>
        public string ContribFactorsDelayinDetection
        {
            get
            {
                return _contribFactorsDelayinDetection;
            }
            set
            {
                if (value.Length > 1)
                {
                    _contribFactorsDelayinDetection = value.Substring(0, 1);
                }
                else
                {
                    _contribFactorsDelayinDetection = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Two-character codes do not survive. "HM" stores "H".
        /// </summary>
        public string ContribFactorsHazMat
        {
            get
            {
                return _contribFactorsHazMat;
            }
            set
            {
                if (value.Length > 1)
                {
                    _contribFactorsHazMat = value.Substring(0, 1);
                }
                else
                {
                    _contribFactorsHazMat = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: an empty string goes through GetAutoTrimmedField("", 1), and the helper's
        /// result is what the getter later returns.
        /// </summary>
        public string ContribFactorsSelfExtrication
        {
            get
            {
                return _contribFactorsSelfExtrication;
            }
            set
            {
                if (value.Length > 1)
                {
                    _contribFactorsSelfExtrication = value.Substring(0, 1);
                }
                else
                {
                    _contribFactorsSelfExtrication = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Longer descriptions are cut to their first character rather than rejected.
        /// </summary>
        public string ContribFactorsOther
        {
            get
            {
                return _contribFactorsOther;
            }
            set
            {
                if (value.Length > 1)
                {
                    _contribFactorsOther = value.Substring(0, 1);
                }
                else
                {
                    _contribFactorsOther = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Falls under the same section comment and has the same cap. "Nurse" is stored as "N".
        /// </summary>
        public string ReceivedBy
        {
            get
            {
                return _receivedBy;
            }
            set
            {
                if (value.Length > 1)
                {
                    _receivedBy = value.Substring(0, 1);
                }
                else
                {
                    _receivedBy = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// A name longer than one character keeps only its first letter. Two names that share an
        /// initial therefore store the same value.
        /// </summary>
        public string DivertingFacility
        {
            get
            {
                return _divertingFacility;
            }
            set
            {
                if (value.Length > 1)
                {
                    _divertingFacility = value.Substring(0, 1);
                }
                else
                {
                    _divertingFacility = GetAutoTrimmedField(value, 1);
                }
            }
        }

        //Medications
        public string MedAcetaminophen
        {
            // First of the medication flags. Each drug has its own field and the same two-branch
            // setter, so flags for different drugs are set independently.
            get
            {
                return _medAcetaminophen;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medAcetaminophen = value.Substring(0, 1);
                }
                else
                {
                    _medAcetaminophen = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "Given" has Length 5 and is stored as "G".
        /// </summary>
        public string MedActivatedCharcoal
        {
            get
            {
                return _medActivatedCharcoal;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medActivatedCharcoal = value.Substring(0, 1);
                }
                else
                {
                    _medActivatedCharcoal = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// A single-character input such as "1" is never cut. It goes straight to
        /// GetAutoTrimmedField with width 1.
        /// </summary>
        public string MedAdenosine
        {
            get
            {
                return _medAdenosine;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medAdenosine = value.Substring(0, 1);
                }
                else
                {
                    _medAdenosine = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Writing this flag has no effect on any other medication property.
        /// </summary>
        public string MedAlbuterol
        {
            get
            {
                return _medAlbuterol;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medAlbuterol = value.Substring(0, 1);
                }
                else
                {
                    _medAlbuterol = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: " N" (leading space) stores " ", because the long branch copies the first unit
        /// without trimming.
        /// </summary>
        public string MedAntacid
        {
            get
            {
                return _medAntacid;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medAntacid = value.Substring(0, 1);
                }
                else
                {
                    _medAntacid = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// An empty assignment routes through the helper path, not the Substring path.
        /// </summary>
        public string MedAspirin
        {
            get
            {
                return _medAspirin;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medAspirin = value.Substring(0, 1);
                }
                else
                {
                    _medAspirin = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// A dose written as "0.5" is reduced to "0". Dose text is not preserved.
        /// </summary>
        public string MedAtropine
        {
            get
            {
                return _medAtropine;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medAtropine = value.Substring(0, 1);
                }
                else
                {
                    _medAtropine = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// The name is used as it stands. The setter is the same one-character pattern as its
        /// neighbours.
        /// </summary>
        public string MedBenedryl
        {
            get
            {
                return _medBenedryl;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medBenedryl = value.Substring(0, 1);
                }
                else
                {
                    _medBenedryl = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// A null value throws at the Length check before either branch, so a caller cannot clear
        /// this property by assigning null.
        /// </summary>
        public string MedBretylium
        {
            get
            {
                return _medBretylium;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medBretylium = value.Substring(0, 1);
                }
                else
                {
                    _medBretylium = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "CaCl" stores "C".
        /// </summary>
        public string MedCalciumChloride
        {
            get
            {
                return _medCalciumChloride;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medCalciumChloride = value.Substring(0, 1);
                }
                else
                {
                    _medCalciumChloride = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Independent of MedD50 below. Each has its own field and setter.
        /// </summary>
        public string MedD25
        {
            get
            {
                return _medD25;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medD25 = value.Substring(0, 1);
                }
                else
                {
                    _medD25 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "50" stores "5", so a number longer than one digit is not kept.
        /// </summary>
        public string MedD50
        {
            get
            {
                return _medD50;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medD50 = value.Substring(0, 1);
                }
                else
                {
                    _medD50 = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// After a long input, the field holds exactly one character, whatever the input's length.
        /// </summary>
        public string MedDiazepamGel
        {
            get
            {
                return _medDiazepamGel;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medDiazepamGel = value.Substring(0, 1);
                }
                else
                {
                    _medDiazepamGel = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example trace: "X" has Length 1 and is not greater than 1, so GetAutoTrimmedField("X",
        /// 1) supplies the stored value.
        /// </summary>
        public string MedDiltiazem
        {
            get
            {
                return _medDiltiazem;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medDiltiazem = value.Substring(0, 1);
                }
                else
                {
                    _medDiltiazem = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Values are stored per property, with no cross-check against other vasoactive or cardiac
        /// drug flags.
        /// </summary>
        public string MedDopamine
        {
            get
            {
                return _medDopamine;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medDopamine = value.Substring(0, 1);
                }
                else
                {
                    _medDopamine = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Separate from MedEpiSubcutaneous. Setting either one leaves the other unchanged.
        /// </summary>
        public string MedEpinephrine
        {
            get
            {
                return _medEpinephrine;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medEpinephrine = value.Substring(0, 1);
                }
                else
                {
                    _medEpinephrine = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "SQ" stores "S".
        /// </summary>
        public string MedEpiSubcutaneous
        {
            get
            {
                return _medEpiSubcutaneous;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medEpiSubcutaneous = value.Substring(0, 1);
                }
                else
                {
                    _medEpiSubcutaneous = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// A first character outside the Basic Multilingual Plane has Length 2, so only its high
        /// surrogate is stored.
        /// </summary>
        public string MedGlucagon
        {
            get
            {
                return _medGlucagon;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medGlucagon = value.Substring(0, 1);
                }
                else
                {
                    _medGlucagon = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Every non-null assignment overwrites the field on one of the two branches.
        /// </summary>
        public string MedIpecac
        {
            get
            {
                return _medIpecac;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medIpecac = value.Substring(0, 1);
                }
                else
                {
                    _medIpecac = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "40mg" stores "4". Units and dose are both lost.
        /// </summary>
        public string MedLasix
        {
            get
            {
                return _medLasix;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medLasix = value.Substring(0, 1);
                }
                else
                {
                    _medLasix = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// A value with a trailing space, such as "Y ", has Length 2 and stores "Y".
        /// </summary>
        public string MedLidocaine
        {
            get
            {
                return _medLidocaine;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medLidocaine = value.Substring(0, 1);
                }
                else
                {
                    _medLidocaine = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Reading back after setting "Yes" returns "Y", not the original string.
        /// </summary>
        public string MedMidazolam
        {
            get
            {
                return _medMidazolam;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medMidazolam = value.Substring(0, 1);
                }
                else
                {
                    _medMidazolam = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// The stored value is case-sensitive as given. "n" and "N" are kept as different values.
        /// </summary>
        public string MedMorphine
        {
            get
            {
                return _medMorphine;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medMorphine = value.Substring(0, 1);
                }
                else
                {
                    _medMorphine = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example trace: "No" has Length 2, so Substring(0, 1) stores "N".
        /// </summary>
        public string MedNaloxone
        {
            get
            {
                return _medNaloxone;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medNaloxone = value.Substring(0, 1);
                }
                else
                {
                    _medNaloxone = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// A one-character input is never cut. It always passes through GetAutoTrimmedField with
        /// width 1.
        /// </summary>
        public string MedNitroglycerine
        {
            get
            {
                return _medNitroglycerine;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medNitroglycerine = value.Substring(0, 1);
                }
                else
                {
                    _medNitroglycerine = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Independent of MedD25 and MedD50 above. No rule links the glucose-related flags.
        /// </summary>
        public string MedOralGlucose
        {
            get
            {
                return _medOralGlucose;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medOralGlucose = value.Substring(0, 1);
                }
                else
                {
                    _medOralGlucose = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "PB" stores "P".
        /// </summary>
        public string MedPhenobarbitol
        {
            get
            {
                return _medPhenobarbitol;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medPhenobarbitol = value.Substring(0, 1);
                }
                else
                {
                    _medPhenobarbitol = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// The name's casing is used as it stands. Storage follows the same one-character rule.
        /// </summary>
        public string MedProparacaineHCl
        {
            get
            {
                return _medProparacaineHCl;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medProparacaineHCl = value.Substring(0, 1);
                }
                else
                {
                    _medProparacaineHCl = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "1 amp" stores "1". Everything after the first character is dropped.
        /// </summary>
        public string MedSodiumBicarb
        {
            get
            {
                return _medSodiumBicarb;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medSodiumBicarb = value.Substring(0, 1);
                }
                else
                {
                    _medSodiumBicarb = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// A null assignment throws NullReferenceException and leaves the earlier stored value in
        /// place.
        /// </summary>
        public string MedSolumedrol
        {
            get
            {
                return _medSolumedrol;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medSolumedrol = value.Substring(0, 1);
                }
                else
                {
                    _medSolumedrol = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// An empty string goes to the helper path, so the stored value depends on
        /// GetAutoTrimmedField("", 1).
        /// </summary>
        public string MedTerbutaline
        {
            get
            {
                return _medTerbutaline;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medTerbutaline = value.Substring(0, 1);
                }
                else
                {
                    _medTerbutaline = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Inputs of any length are accepted without an exception as long as they are not null.
        /// </summary>
        public string MedThiamine
        {
            get
            {
                return _medThiamine;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medThiamine = value.Substring(0, 1);
                }
                else
                {
                    _medThiamine = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Separate from MedDiazepamGel, with its own field. Setting one does not affect the other.
        /// </summary>
        public string MedValium
        {
            get
            {
                return _medValium;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medValium = value.Substring(0, 1);
                }
                else
                {
                    _medValium = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Example: "Ver" stores "V".
        /// </summary>
        public string MedVerapamil
        {
            get
            {
                return _medVerapamil;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medVerapamil = value.Substring(0, 1);
                }
                else
                {
                    _medVerapamil = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Last property in the file. Only the first character of an unlisted medication is kept,
        /// so "Other drug" is stored as "O".
        /// </summary>
        public string MedOther
        {
            get
            {
                return _medOther;
            }
            set
            {
                if (value.Length > 1)
                {
                    _medOther = value.Substring(0, 1);
                }
                else
                {
                    _medOther = GetAutoTrimmedField(value, 1);
                }
            }
        }
    }
}
