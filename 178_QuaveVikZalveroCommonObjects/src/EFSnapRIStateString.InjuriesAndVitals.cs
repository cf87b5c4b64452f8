/*
 * Stores short text codes as properties whose setters cut every assigned value to a set width.
 * Most fields hold one character. Respiration holds two, and Systolic, Diastolic and Pulse hold
 * three. Each setter first compares the value's length with the width. A longer value is cut to
 * its leading characters with Substring and stored as is; a value at or under the width is passed
 * with that width to GetAutoTrimmedField, and the result is stored. No setter reads or writes
 * another property's field, so assignments can come in any order. Assigning null throws
 * NullReferenceException at the length check, before any field changes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    public partial class EFSnapRIStateString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// First of nine one-character fields for the Back region. The Abdomen, Pelvis, Arm, Hand,
        /// Thigh and Leg regions below repeat the same nine suffixes with the same setter. A longer
        /// value keeps only its first character, so "YES" is stored as "Y".
        /// </summary>
        public string MatrixBackAmputate
        {
            // The getter does no clipping of its own; it returns what the last assignment stored.
            get { return _matrixBackAmputate; }
            set
            {
                // The comparison is strict, so a one-character value such as "Y" goes to
                // GetAutoTrimmedField, not to Substring. Only values of two or more characters are
                // cut here.
                if(value.Length > 1)
                {
                    // Substring(0, 1) keeps the first character exactly as given, whitespace
                    // included: " Y" is stored as a single space.
                    _matrixBackAmputate = value.Substring(0, 1);
                    // The early return keeps the cut value from also going through
                    // GetAutoTrimmedField. Without it, the field would be overwritten with the
                    // helper's result for the full overlong string.
                    return;
                }
                // Only lengths 0 and 1 reach this call, so the helper never receives more than its
                // width here. The width appears in the comparison, the Substring count and this
                // argument, and all three must match.
                _matrixBackAmputate = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// Length counts UTF-16 code units. A character outside the Basic Multilingual Plane has
        /// length 2, so Substring(0, 1) keeps only its high surrogate.
        /// </summary>
        public string MatrixBackBurn
        {
            get { return _matrixBackBurn; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixBackBurn = value.Substring(0, 1);
                    return;
                }
                _matrixBackBurn = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// An empty string has length 0, so it skips the cut and goes to GetAutoTrimmedField with
        /// width 1. What is stored then is the helper's result.
        /// </summary>
        public string MatrixBackBlunt
        {
            get { return _matrixBackBlunt; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixBackBlunt = value.Substring(0, 1);
                    return;
                }
                _matrixBackBlunt = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// Assigning null throws NullReferenceException at value.Length, and _matrixBackFracture
        /// keeps its previous content.
        /// </summary>
        public string MatrixBackFracture
        {
            get { return _matrixBackFracture; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixBackFracture = value.Substring(0, 1);
                    return;
                }
                _matrixBackFracture = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// A letter written as a base letter plus a combining mark has length 2, so it is cut to
        /// the bare base letter.
        /// </summary>
        public string MatrixBackPain
        {
            get { return _matrixBackPain; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixBackPain = value.Substring(0, 1);
                    return;
                }
                _matrixBackPain = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// Extra text is dropped without any exception or signal to the caller: "N/A" stores "N".
        /// </summary>
        public string MatrixBackParalysis
        {
            get { return _matrixBackParalysis; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixBackParalysis = value.Substring(0, 1);
                    return;
                }
                _matrixBackParalysis = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// The cut happens on assignment. Reading right after assigning "PQ" returns "P", so
        /// comparing the read value with the input fails for overlong values.
        /// </summary>
        public string MatrixBackPenetrate
        {
            get { return _matrixBackPenetrate; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixBackPenetrate = value.Substring(0, 1);
                    return;
                }
                _matrixBackPenetrate = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// The cut branch stores the Substring result directly. Whatever GetAutoTrimmedField does
        /// to a value is therefore not applied to inputs of two or more characters.
        /// </summary>
        public string MatrixBackSoftClosed
        {
            get { return _matrixBackSoftClosed; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixBackSoftClosed = value.Substring(0, 1);
                    return;
                }
                _matrixBackSoftClosed = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// This field is separate from _matrixBackSoftClosed, and nothing in either setter stops
        /// both from holding a value at once.
        /// </summary>
        public string MatrixBackSoftOpen
        {
            get { return _matrixBackSoftOpen; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixBackSoftOpen = value.Substring(0, 1);
                    return;
                }
                _matrixBackSoftOpen = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// The Abdomen fields have their own backing fields, one for each Back field. Setting
        /// MatrixBackAmputate leaves MatrixAbdomenAmputate unchanged.
        /// </summary>
        public string MatrixAbdomenAmputate
        {
            get { return _matrixAbdomenAmputate; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixAbdomenAmputate = value.Substring(0, 1);
                    return;
                }
                _matrixAbdomenAmputate = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// Leading whitespace counts as the first character, so " 1" is stored as a single space,
        /// not as "1".
        /// </summary>
        public string MatrixAbdomenBurn
        {
            get { return _matrixAbdomenBurn; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixAbdomenBurn = value.Substring(0, 1);
                    return;
                }
                _matrixAbdomenBurn = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// A single-character input such as "0" is not cut. It reaches GetAutoTrimmedField with
        /// width 1.
        /// </summary>
        public string MatrixAbdomenBlunt
        {
            get { return _matrixAbdomenBlunt; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixAbdomenBlunt = value.Substring(0, 1);
                    return;
                }
                _matrixAbdomenBlunt = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// To widen this field, change the comparison, the Substring length and the helper argument
        /// together. For example, a width of 2 means "&gt; 2", Substring(0, 2) and
        /// GetAutoTrimmedField(value, 2), as in Respiration.
        /// </summary>
        public string MatrixAbdomenFracture
        {
            get { return _matrixAbdomenFracture; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixAbdomenFracture = value.Substring(0, 1);
                    return;
                }
                _matrixAbdomenFracture = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// The cut keeps the leading character rather than capping a number, so "10" becomes "1",
        /// not "9".
        /// </summary>
        public string MatrixAbdomenPain
        {
            get { return _matrixAbdomenPain; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixAbdomenPain = value.Substring(0, 1);
                    return;
                }
                _matrixAbdomenPain = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// Tabs and line breaks count toward the length. "Y\n" has length 2 and is cut to "Y"
        /// without reaching GetAutoTrimmedField.
        /// </summary>
        public string MatrixAbdomenParalysis
        {
            get { return _matrixAbdomenParalysis; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixAbdomenParalysis = value.Substring(0, 1);
                    return;
                }
                _matrixAbdomenParalysis = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// On the cut branch the first character is stored with no check on what it is: "#X" stores
        /// "#".
        /// </summary>
        public string MatrixAbdomenPenetrate
        {
            get { return _matrixAbdomenPenetrate; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixAbdomenPenetrate = value.Substring(0, 1);
                    return;
                }
                _matrixAbdomenPenetrate = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// Substring changes no letter case: "yes" stores "y", and "YES" stores "Y".
        /// </summary>
        public string MatrixAbdomenSoftClosed
        {
            get { return _matrixAbdomenSoftClosed; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixAbdomenSoftClosed = value.Substring(0, 1);
                    return;
                }
                _matrixAbdomenSoftClosed = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// The setter does not compare the new value with the current field. Assigning the same
        /// value again does the same work and stores the same result.
        /// </summary>
        public string MatrixAbdomenSoftOpen
        {
            get { return _matrixAbdomenSoftOpen; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixAbdomenSoftOpen = value.Substring(0, 1);
                    return;
                }
                _matrixAbdomenSoftOpen = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// The Pelvis fields follow the same one-character rule: "P2" stores "P".
        /// </summary>
        public string MatrixPelvisAmputate
        {
            get { return _matrixPelvisAmputate; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixPelvisAmputate = value.Substring(0, 1);
                    return;
                }
                _matrixPelvisAmputate = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// Two characters is the shortest input that takes the Substring branch: "XY" stores "X".
        /// </summary>
        public string MatrixPelvisBurn
        {
            get { return _matrixPelvisBurn; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixPelvisBurn = value.Substring(0, 1);
                    return;
                }
                _matrixPelvisBurn = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixPelvisBlunt
        {
            get { return _matrixPelvisBlunt; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixPelvisBlunt = value.Substring(0, 1);
                    return;
                }
                _matrixPelvisBlunt = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// A one-character value with a trailing space, such as "F ", has length 2. It is cut to
        /// "F" without reaching GetAutoTrimmedField.
        /// </summary>
        public string MatrixPelvisFracture
        {
            get { return _matrixPelvisFracture; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixPelvisFracture = value.Substring(0, 1);
                    return;
                }
                _matrixPelvisFracture = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixPelvisPain
        {
            get { return _matrixPelvisPain; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixPelvisPain = value.Substring(0, 1);
                    return;
                }
                _matrixPelvisPain = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// The order of assignments among the Pelvis fields does not matter, because each setter
        /// touches only its own backing field.
        /// </summary>
        public string MatrixPelvisParalysis
        {
            get { return _matrixPelvisParalysis; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixPelvisParalysis = value.Substring(0, 1);
                    return;
                }
                _matrixPelvisParalysis = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixPelvisPenetrate
        {
            get { return _matrixPelvisPenetrate; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixPelvisPenetrate = value.Substring(0, 1);
                    return;
                }
                _matrixPelvisPenetrate = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// Like the Back and Abdomen soft-tissue pair, this field is independent of
        /// MatrixPelvisSoftOpen.
        /// </summary>
        public string MatrixPelvisSoftClosed
        {
            get { return _matrixPelvisSoftClosed; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixPelvisSoftClosed = value.Substring(0, 1);
                    return;
                }
                _matrixPelvisSoftClosed = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixPelvisSoftOpen
        {
            get { return _matrixPelvisSoftOpen; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixPelvisSoftOpen = value.Substring(0, 1);
                    return;
                }
                _matrixPelvisSoftOpen = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// The Arm fields use the same one-character width: "LR" stores "L", and the rest of the
        /// input is lost.
        /// </summary>
        public string MatrixArmAmputate
        {
            get { return _matrixArmAmputate; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixArmAmputate = value.Substring(0, 1);
                    return;
                }
                _matrixArmAmputate = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// An input of many characters costs only one Substring call. The rest of the string is
        /// never inspected.
        /// </summary>
        public string MatrixArmBurn
        {
            get { return _matrixArmBurn; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixArmBurn = value.Substring(0, 1);
                    return;
                }
                _matrixArmBurn = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixArmBlunt
        {
            get { return _matrixArmBlunt; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixArmBlunt = value.Substring(0, 1);
                    return;
                }
                _matrixArmBlunt = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// With a single digit, "1" goes through GetAutoTrimmedField, while "12" is cut to "1" by
        /// Substring.
        /// </summary>
        public string MatrixArmFracture
        {
            get { return _matrixArmFracture; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixArmFracture = value.Substring(0, 1);
                    return;
                }
                _matrixArmFracture = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixArmPain
        {
            get { return _matrixArmPain; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixArmPain = value.Substring(0, 1);
                    return;
                }
                _matrixArmPain = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// Null input fails here as in every setter of this class, so callers must pass an empty
        /// string instead of null.
        /// </summary>
        public string MatrixArmParalysis
        {
            get { return _matrixArmParalysis; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixArmParalysis = value.Substring(0, 1);
                    return;
                }
                _matrixArmParalysis = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixArmPenetrate
        {
            get { return _matrixArmPenetrate; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixArmPenetrate = value.Substring(0, 1);
                    return;
                }
                _matrixArmPenetrate = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixArmSoftClosed
        {
            get { return _matrixArmSoftClosed; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixArmSoftClosed = value.Substring(0, 1);
                    return;
                }
                _matrixArmSoftClosed = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// The result is at most one character on the Substring branch. On the helper branch it is
        /// whatever GetAutoTrimmedField returns for width 1.
        /// </summary>
        public string MatrixArmSoftOpen
        {
            get { return _matrixArmSoftOpen; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixArmSoftOpen = value.Substring(0, 1);
                    return;
                }
                _matrixArmSoftOpen = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// The Hand fields repeat the nine-suffix pattern: "H1" stores "H".
        /// </summary>
        public string MatrixHandAmputate
        {
            get { return _matrixHandAmputate; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixHandAmputate = value.Substring(0, 1);
                    return;
                }
                _matrixHandAmputate = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixHandBurn
        {
            get { return _matrixHandBurn; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixHandBurn = value.Substring(0, 1);
                    return;
                }
                _matrixHandBurn = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// Mixed input such as "0X" keeps "0". Whether the value was meant to be numeric plays no
        /// part.
        /// </summary>
        public string MatrixHandBlunt
        {
            get { return _matrixHandBlunt; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixHandBlunt = value.Substring(0, 1);
                    return;
                }
                _matrixHandBlunt = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixHandFracture
        {
            get { return _matrixHandFracture; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixHandFracture = value.Substring(0, 1);
                    return;
                }
                _matrixHandFracture = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// The length check runs before any other work, so an exception from value.Length leaves
        /// _matrixHandPain untouched.
        /// </summary>
        public string MatrixHandPain
        {
            get { return _matrixHandPain; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixHandPain = value.Substring(0, 1);
                    return;
                }
                _matrixHandPain = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixHandParalysis
        {
            get { return _matrixHandParalysis; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixHandParalysis = value.Substring(0, 1);
                    return;
                }
                _matrixHandParalysis = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixHandPenetrate
        {
            get { return _matrixHandPenetrate; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixHandPenetrate = value.Substring(0, 1);
                    return;
                }
                _matrixHandPenetrate = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// The cut branch never calls GetAutoTrimmedField. That helper receives only strings of
        /// length 0 or 1 from this setter.
        /// </summary>
        public string MatrixHandSoftClosed
        {
            get { return _matrixHandSoftClosed; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixHandSoftClosed = value.Substring(0, 1);
                    return;
                }
                _matrixHandSoftClosed = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixHandSoftOpen
        {
            get { return _matrixHandSoftOpen; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixHandSoftOpen = value.Substring(0, 1);
                    return;
                }
                _matrixHandSoftOpen = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// The Thigh fields use the same width-1 setter: "T9" stores "T".
        /// </summary>
        public string MatrixThighAmputate
        {
            get { return _matrixThighAmputate; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixThighAmputate = value.Substring(0, 1);
                    return;
                }
                _matrixThighAmputate = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixThighBurn
        {
            get { return _matrixThighBurn; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixThighBurn = value.Substring(0, 1);
                    return;
                }
                _matrixThighBurn = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// The result of an overlong assignment depends only on its first character: "AZ" and "AB"
        /// both store "A".
        /// </summary>
        public string MatrixThighBlunt
        {
            get { return _matrixThighBlunt; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixThighBlunt = value.Substring(0, 1);
                    return;
                }
                _matrixThighBlunt = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixThighFracture
        {
            get { return _matrixThighFracture; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixThighFracture = value.Substring(0, 1);
                    return;
                }
                _matrixThighFracture = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// A string of spaces longer than one, such as "   ", is cut to a single space rather than
        /// passed to GetAutoTrimmedField.
        /// </summary>
        public string MatrixThighPain
        {
            get { return _matrixThighPain; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixThighPain = value.Substring(0, 1);
                    return;
                }
                _matrixThighPain = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixThighParalysis
        {
            get { return _matrixThighParalysis; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixThighParalysis = value.Substring(0, 1);
                    return;
                }
                _matrixThighParalysis = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixThighPenetrate
        {
            get { return _matrixThighPenetrate; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixThighPenetrate = value.Substring(0, 1);
                    return;
                }
                _matrixThighPenetrate = GetAutoTrimmedField (value, 1);
            }
        }

        /// <summary>
        /// Each Thigh field is independent of the matching Leg field below, although both use the
        /// same suffix.
        /// </summary>
        public string MatrixThighSoftClosed
        {
            get { return _matrixThighSoftClosed; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixThighSoftClosed = value.Substring(0, 1);
                    return;
                }
                _matrixThighSoftClosed = GetAutoTrimmedField (value, 1);
            }
        }

        public string MatrixThighSoftOpen
        {
            get { return _matrixThighSoftOpen; }
            set
            {
                if(value.Length > 1)
                {
                    _matrixThighSoftOpen = value.Substring(0, 1);
                    return;
                }
                _matrixThighSoftOpen = GetAutoTrimmedField (value, 1);
            }
        }

		/// <summary>
		/// The Leg fields close the matrix and use the same one-character rule: "L0" stores "L".
		/// </summary>
		public string MatrixLegAmputate
		{
			get { return _matrixLegAmputate; }
			set
			{
				if(value.Length > 1)
				{
					_matrixLegAmputate = value.Substring(0, 1);
					return;
				}
				_matrixLegAmputate = GetAutoTrimmedField (value, 1);
			}
		}

		public string MatrixLegBurn
		{
			get { return _matrixLegBurn; }
			set
			{
				if(value.Length > 1)
				{
					_matrixLegBurn = value.Substring(0, 1);
					return;
				}
				_matrixLegBurn = GetAutoTrimmedField (value, 1);
			}
		}

		/// <summary>
		/// The return after the Substring store is what keeps this branch from falling through to
		/// the helper call.
		/// </summary>
		public string MatrixLegBlunt
		{
			get { return _matrixLegBlunt; }
			set
			{
				if(value.Length > 1)
				{
					_matrixLegBlunt = value.Substring(0, 1);
					return;
				}
				_matrixLegBlunt = GetAutoTrimmedField (value, 1);
			}
		}

		public string MatrixLegFracture
		{
			get { return _matrixLegFracture; }
			set
			{
				if(value.Length > 1)
				{
					_matrixLegFracture = value.Substring(0, 1);
					return;
				}
				_matrixLegFracture = GetAutoTrimmedField (value, 1);
			}
		}

		/// <summary>
		/// A surrogate pair input is cut to half a pair here as well, because the check counts
		/// UTF-16 units.
		/// </summary>
		public string MatrixLegPain
		{
			get { return _matrixLegPain; }
			set
			{
				if(value.Length > 1)
				{
					_matrixLegPain = value.Substring(0, 1);
					return;
				}
				_matrixLegPain = GetAutoTrimmedField (value, 1);
			}
		}

		public string MatrixLegParalysis
		{
			get { return _matrixLegParalysis; }
			set
			{
				if(value.Length > 1)
				{
					_matrixLegParalysis = value.Substring(0, 1);
					return;
				}
				_matrixLegParalysis = GetAutoTrimmedField (value, 1);
			}
		}

		/// <summary>
		/// An empty string is the only input of length 0, and it is handed to GetAutoTrimmedField
		/// unchanged.
		/// </summary>
		public string MatrixLegPenetrate
		{
			get { return _matrixLegPenetrate; }
			set
			{
				if(value.Length > 1)
				{
					_matrixLegPenetrate = value.Substring(0, 1);
					return;
				}
				_matrixLegPenetrate = GetAutoTrimmedField (value, 1);
			}
		}

		public string MatrixLegSoftClosed
		{
			get { return _matrixLegSoftClosed; }
			set
			{
				if(value.Length > 1)
				{
					_matrixLegSoftClosed = value.Substring(0, 1);
					return;
				}
				_matrixLegSoftClosed = GetAutoTrimmedField (value, 1);
			}
		}

		/// <summary>
		/// This is the last matrix field. The properties that follow keep the same setter shape
		/// under different name prefixes.
		/// </summary>
		public string MatrixLegSoftOpen
		{
			get { return _matrixLegSoftOpen; }
			set
			{
				if(value.Length > 1)
				{
					_matrixLegSoftOpen = value.Substring(0, 1);
					return;
				}
				_matrixLegSoftOpen = GetAutoTrimmedField (value, 1);
			}
		}

        /// <summary>
        /// The Situation fields also hold one character each: "YN" stores "Y". None of them reads
        /// any Matrix field.
        /// </summary>
        public string SituationBurns
        {
            get { return _situationBurns; }
            set
            {
                if (value.Length > 1)
                {
                    _situationBurns = value.Substring(0, 1);
                    return;
                }
                _situationBurns = GetAutoTrimmedField(value, 1);
            }
        }

        public string SituationExtrication
        {
            get { return _situationExtrication; }
            set
            {
                if (value.Length > 1)
                {
                    _situationExtrication = value.Substring(0, 1);
                    return;
                }
                _situationExtrication = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// A one-character value such as "1" goes to GetAutoTrimmedField with width 1, not through
        /// Substring.
        /// </summary>
        public string SituationFall
        {
            get { return _situationFall; }
            set
            {
                if (value.Length > 1)
                {
                    _situationFall = value.Substring(0, 1);
                    return;
                }
                _situationFall = GetAutoTrimmedField(value, 1);
            }
        }

        public string SituationFlailChest
        {
            get { return _situationFlailChest; }
            set
            {
                if (value.Length > 1)
                {
                    _situationFlailChest = value.Substring(0, 1);
                    return;
                }
                _situationFlailChest = GetAutoTrimmedField(value, 1);
            }
        }

        public string SituationLimbParalysis
        {
            get { return _situationLimbParalysis; }
            set
            {
                if (value.Length > 1)
                {
                    _situationLimbParalysis = value.Substring(0, 1);
                    return;
                }
                _situationLimbParalysis = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// The cut keeps the first character of multi-word input: "No one" stores "N".
        /// </summary>
        public string SituationDeathSameMV
        {
            get { return _situationDeathSameMV; }
            set
            {
                if (value.Length > 1)
                {
                    _situationDeathSameMV = value.Substring(0, 1);
                    return;
                }
                _situationDeathSameMV = GetAutoTrimmedField(value, 1);
            }
        }

        public string SituationMVEjection
        {
            get { return _situationMVEjection; }
            set
            {
                if (value.Length > 1)
                {
                    _situationMVEjection = value.Substring(0, 1);
                    return;
                }
                _situationMVEjection = GetAutoTrimmedField(value, 1);
            }
        }

        public string SituationMVIntrusion
        {
            get { return _situationMVIntrusion; }
            set
            {
                if (value.Length > 1)
                {
                    _situationMVIntrusion = value.Substring(0, 1);
                    return;
                }
                _situationMVIntrusion = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Setting this field has no effect on SituationMVEjection or SituationMVIntrusion, which
        /// are kept in separate backing fields.
        /// </summary>
        public string SituationRollover
        {
            get { return _situationRollover; }
            set
            {
                if (value.Length > 1)
                {
                    _situationRollover = value.Substring(0, 1);
                    return;
                }
                _situationRollover = GetAutoTrimmedField(value, 1);
            }
        }

        public string SituationDeformity
        {
            get { return _situationDeformity; }
            set
            {
                if (value.Length > 1)
                {
                    _situationDeformity = value.Substring(0, 1);
                    return;
                }
                _situationDeformity = GetAutoTrimmedField(value, 1);
            }
        }

        public string SituationSteeringWheel
        {
            get { return _situationSteeringWheel; }
            set
            {
                if (value.Length > 1)
                {
                    _situationSteeringWheel = value.Substring(0, 1);
                    return;
                }
                _situationSteeringWheel = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// AssessedTS uses width 1 like its neighbours. "12" stores "1", losing the second digit.
        /// </summary>
        public string AssessedTS
        {
            get { return _assessedTS; }
            set
            {
                if (value.Length > 1)
                {
                    _assessedTS = value.Substring(0, 1);
                    return;
                }
                _assessedTS = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// The Protection fields use one-character width. Each is stored on its own, so several can
        /// be set at once, including ProtectionUnknown alongside a specific one.
        /// </summary>
        public string ProtectionSafetyBelt
        {
            get { return _protectionSafetyBelt; }
            set
            {
                if (value.Length > 1)
                {
                    _protectionSafetyBelt = value.Substring(0, 1);
                    return;
                }
                _protectionSafetyBelt = GetAutoTrimmedField(value, 1);
            }
        }

        public string ProtectionSafetySeat
        {
            get { return _protectionSafetySeat; }
            set
            {
                if (value.Length > 1)
                {
                    _protectionSafetySeat = value.Substring(0, 1);
                    return;
                }
                _protectionSafetySeat = GetAutoTrimmedField(value, 1);
            }
        }

        public string ProtectionAirBag
        {
            get { return _protectionAirBag; }
            set
            {
                if (value.Length > 1)
                {
                    _protectionAirBag = value.Substring(0, 1);
                    return;
                }
                _protectionAirBag = GetAutoTrimmedField(value, 1);
            }
        }

        public string ProtectionHelmet
        {
            get { return _protectionHelmet; }
            set
            {
                if (value.Length > 1)
                {
                    _protectionHelmet = value.Substring(0, 1);
                    return;
                }
                _protectionHelmet = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// No setter here clears another Protection field, so setting ProtectionUnknown leaves
        /// ProtectionHelmet as it was.
        /// </summary>
        public string ProtectionUnknown
        {
            get { return _protectionUnknown; }
            set
            {
                if (value.Length > 1)
                {
                    _protectionUnknown = value.Substring(0, 1);
                    return;
                }
                _protectionUnknown = GetAutoTrimmedField(value, 1);
            }
        }

        public string ProtectionNotAvailable
        {
            get { return _protectionNotAvailable; }
            set
            {
                if (value.Length > 1)
                {
                    _protectionNotAvailable = value.Substring(0, 1);
                    return;
                }
                _protectionNotAvailable = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// PatientLocation keeps one character: "FRONT" stores "F".
        /// </summary>
        public string PatientLocation
        {
            get { return _patientLocation; }
            set
            {
                if (value.Length > 1)
                {
                    _patientLocation = value.Substring(0, 1);
                    return;
                }
                _patientLocation = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Systolic is the first field with width 3. "1205" has length 4 and is cut to "120", which
        /// reads as a different number rather than raising an error.
        /// </summary>
        public string Systolic
        {
            get { return _systolic; }
            set
            {
                // The 3 in this comparison must match the Substring count and the helper width
                // below. For example, "98" has length 2 and goes to GetAutoTrimmedField(value, 3).
                if (value.Length > 3)
                {
                    _systolic = value.Substring(0, 3);
                    return;
                }
                _systolic = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Diastolic also uses width 3: "8000" stores "800", while "80" and "800" reach
        /// GetAutoTrimmedField uncut.
        /// </summary>
        public string Diastolic
        {
            get { return _diastolic; }
            set
            {
                if (value.Length > 3)
                {
                    _diastolic = value.Substring(0, 3);
                    return;
                }
                _diastolic = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Width drops back to 1 here, so "YES" stores "Y" even though the field next to it allows
        /// three characters.
        /// </summary>
        public string DiastolicPalpable
        {
            get { return _diastolicPalpable; }
            set
            {
                if (value.Length > 1)
                {
                    _diastolicPalpable = value.Substring(0, 1);
                    return;
                }
                _diastolicPalpable = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Pulse uses width 3: "1000" stores "100", and "72" goes to GetAutoTrimmedField with width
        /// 3.
        /// </summary>
        public string Pulse
        {
            get { return _pulse; }
            set
            {
                if (value.Length > 3)
                {
                    _pulse = value.Substring(0, 3);
                    return;
                }
                _pulse = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// PulseIrregular has width 1 and is independent of Pulse. Setting one never changes the
        /// other.
        /// </summary>
        public string PulseIrregular
        {
            get { return _pulseIrregular; }
            set
            {
                if (value.Length > 1)
                {
                    _pulseIrregular = value.Substring(0, 1);
                    return;
                }
                _pulseIrregular = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Respiration is the only field in this class with width 2: "123" stores "12", "8" reaches
        /// the helper, and "16" reaches it uncut.
        /// </summary>
        public string Respiration
        {
            get { return _respiration; }
            set
            {
                if (value.Length > 2)
                {
                    _respiration = value.Substring(0, 2);
                    return;
                }
                _respiration = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// RespIrregular goes back to width 1: "NO" stores "N".
        /// </summary>
        public string RespIrregular
        {
            get { return _respIrregular; }
            set
            {
                if (value.Length > 1)
                {
                    _respIrregular = value.Substring(0, 1);
                    return;
                }
                _respIrregular = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// The three Glasgow fields hold one character each, so a two-digit input such as "10" is
        /// cut to "1".
        /// </summary>
        public string GlasgowEyes
        {
            get { return _glasgowEyes; }
            set
            {
                if (value.Length > 1)
                {
                    _glasgowEyes = value.Substring(0, 1);
                    return;
                }
                _glasgowEyes = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// With width 1, only the first digit of any multi-digit input survives: "45" stores "4".
        /// </summary>
        public string GlasgowVerbal
        {
            get { return _glasgowVerbal; }
            set
            {
                if (value.Length > 1)
                {
                    _glasgowVerbal = value.Substring(0, 1);
                    return;
                }
                _glasgowVerbal = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// As with the other Glasgow fields, nothing here combines the three values or checks their
        /// range.
        /// </summary>
        public string GlasgowMotor
        {
            get { return _glasgowMotor; }
            set
            {
                if (value.Length > 1)
                {
                    _glasgowMotor = value.Substring(0, 1);
                    return;
                }
                _glasgowMotor = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// The Cpr fields hold one character each: "15" stores "1".
        /// </summary>
        public string CprArrestToCpr
        {
            get { return _cprArrestToCpr; }
            set
            {
                if (value.Length > 1)
                {
                    _cprArrestToCpr = value.Substring(0, 1);
                    return;
                }
                _cprArrestToCpr = GetAutoTrimmedField(value, 1);
            }
        }

        public string CprArrestToDef
        {
            get { return _cprArrestToDef; }
            set
            {
                if (value.Length > 1)
                {
                    _cprArrestToDef = value.Substring(0, 1);
                    return;
                }
                _cprArrestToDef = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Each Cpr field is set on its own, and no setter updates any of the others.
        /// </summary>
        public string CprArrestToALS
        {
            get { return _cprArrestToALS; }
            set
            {
                if (value.Length > 1)
                {
                    _cprArrestToALS = value.Substring(0, 1);
                    return;
                }
                _cprArrestToALS = GetAutoTrimmedField(value, 1);
            }
        }

        public string CprArrestWitnessed
        {
            get { return _cprArrestWitnessed; }
            set
            {
                if (value.Length > 1)
                {
                    _cprArrestWitnessed = value.Substring(0, 1);
                    return;
                }
                _cprArrestWitnessed = GetAutoTrimmedField(value, 1);
            }
        }

        public string CprBystanderCpr
        {
            get { return _cprBystanderCpr; }
            set
            {
                if (value.Length > 1)
                {
                    _cprBystanderCpr = value.Substring(0, 1);
                    return;
                }
                _cprBystanderCpr = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// "YES" and "Y1" both store "Y", so any information after the first character is lost.
        /// </summary>
        public string CprPulseRestored
        {
            get { return _cprPulseRestored; }
            set
            {
                if (value.Length > 1)
                {
                    _cprPulseRestored = value.Substring(0, 1);
                    return;
                }
                _cprPulseRestored = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// The Pupils fields hold one character per side and measure: "LR" stores "L".
        /// </summary>
        public string PupilsLeftConstriction
        {
            get { return _pupilsLeftConstriction; }
            set
            {
                if (value.Length > 1)
                {
                    _pupilsLeftConstriction = value.Substring(0, 1);
                    return;
                }
                _pupilsLeftConstriction = GetAutoTrimmedField(value, 1);
            }
        }

        public string PupilsLeftResponse
        {
            get { return _pupilsLeftResponse; }
            set
            {
                if (value.Length > 1)
                {
                    _pupilsLeftResponse = value.Substring(0, 1);
                    return;
                }
                _pupilsLeftResponse = GetAutoTrimmedField(value, 1);
            }
        }

        public string PupilsRightConstriction
        {
            get { return _pupilsRightConstriction; }
            set
            {
                if (value.Length > 1)
                {
                    _pupilsRightConstriction = value.Substring(0, 1);
                    return;
                }
                _pupilsRightConstriction = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// The right-side fields do not mirror the left ones. Each of the four has its own backing
        /// field and setter.
        /// </summary>
        public string PupilsRightResponse
        {
            get { return _pupilsRightResponse; }
            set
            {
                if (value.Length > 1)
                {
                    _pupilsRightResponse = value.Substring(0, 1);
                    return;
                }
                _pupilsRightResponse = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// The Misc fields keep the one-character rule: "NO" stores "N".
        /// </summary>
        public string MiscNoContactBlood
        {
            get { return _miscNoContactBlood; }
            set
            {
                if (value.Length > 1)
                {
                    _miscNoContactBlood = value.Substring(0, 1);
                    return;
                }
                _miscNoContactBlood = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// The CM1, CM2 and CM3 fields are three separate one-character fields, with no link among
        /// them in these setters.
        /// </summary>
        public string MiscCM1ContactBlood
        {
            get { return _miscCM1ContactBlood; }
            set
            {
                if (value.Length > 1)
                {
                    _miscCM1ContactBlood = value.Substring(0, 1);
                    return;
                }
                _miscCM1ContactBlood = GetAutoTrimmedField(value, 1);
            }
        }

        public string MiscCM2ContactBlood
        {
            get { return _miscCM2ContactBlood; }
            set
            {
                if (value.Length > 1)
                {
                    _miscCM2ContactBlood = value.Substring(0, 1);
                    return;
                }
                _miscCM2ContactBlood = GetAutoTrimmedField(value, 1);
            }
        }

        public string MiscCM3ContactBlood
        {
            get { return _miscCM3ContactBlood; }
            set
            {
                if (value.Length > 1)
                {
                    _miscCM3ContactBlood = value.Substring(0, 1);
                    return;
                }
                _miscCM3ContactBlood = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// A null value throws at the length check here too, so MiscReportFiled keeps its previous
        /// value.
        /// </summary>
        public string MiscReportFiled
        {
            get { return _miscReportFiled; }
            set
            {
                if (value.Length > 1)
                {
                    _miscReportFiled = value.Substring(0, 1);
                    return;
                }
                _miscReportFiled = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// This is the last property in this part of the class. It uses the same width-1 cut and
        /// the same GetAutoTrimmedField call as the rest.
        /// </summary>
        public string MiscComfortOneProtocol
        {
            get { return _miscComfortOneProtocol; }
            set
            {
                if (value.Length > 1)
                {
                    _miscComfortOneProtocol = value.Substring(0, 1);
                    return;
                }
                _miscComfortOneProtocol = GetAutoTrimmedField(value, 1);
            }
        }

    }
}
