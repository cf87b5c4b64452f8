/*
 * Holds the attributes of one key segment as plain values, with no checks, derived values or links
 * between them. BtrieveKeys gathers these objects in insertion order through AddSegment and
 * returns them by 1-based segment number, so segment 1 is the first one added. Setting one
 * property never changes another.
 */
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Has only the implicit parameterless constructor, so callers create an instance and then
    /// assign each property they need.
    /// </summary>
    public class BtrKey
    {
        #region Members

        /// <summary>
        /// The numeric fields start at zero, and the short type caps KeyNum, Position and Length at
        /// 32767.
        /// </summary>
        private short _keyNum;
        private short _position;
        private short _length;
        /// <summary>
        /// This count is an int, unlike the other numbers here, so it can go beyond the short
        /// range.
        /// </summary>
        private int _numOfUniqueValues;
        /// <summary>
        /// Starts at the enum's zero value until assigned, whatever IsExtendedType holds.
        /// </summary>
        private BtrKeyExtendedType _extendedType;
        /// <summary>
        /// Starts as an empty string rather than null, though the setter stores null if given it.
        /// </summary>
        private string _nullVal = string.Empty;
        private short _acsNum;
        /// <summary>
        /// Every boolean flag starts false until assigned.
        /// </summary>
        private bool _allowsDuplicates;
        private bool _modifiable;
        private bool _isString;
        private bool _isBinary;
        private bool _allSegmentNull;
        private bool _lastSegment;
        private bool _sortedByACS;
        private bool _ascendingSort;
        private bool _repeatingDuplicates;
        private bool _isExtendedType;
        private bool _anySegmentNull;
        private bool _caseSensitive;
        private bool _multiACS;

        #endregion

        #region Properties

        /// <summary>
        /// Each setter stores the value exactly as given, so negative or zero numbers are kept.
        /// </summary>
        public short KeyNum
        {
            get => _keyNum;
            set => _keyNum = value;
        }

        public short Position
        {
            get => _position;
            set => _position = value;
        }

        public short Length
        {
            get => _length;
            set => _length = value;
        }

        public int NumOfUniqueValues
        {
            get => _numOfUniqueValues;
            set => _numOfUniqueValues = value;
        }

        public BtrKeyExtendedType ExtendedType
        {
            get => _extendedType;
            set => _extendedType = value;
        }

        public string NullVal
        {
            get => _nullVal;
            set => _nullVal = value;
        }

        /// <summary>
        /// Stored apart from SortedByACS and MultiACS; setting the number does not change either
        /// flag.
        /// </summary>
        public short ACSNum
        {
            get => _acsNum;
            set => _acsNum = value;
        }

        public bool AllowsDuplicates
        {
            get => _allowsDuplicates;
            set => _allowsDuplicates = value;
        }

        public bool Modifiable
        {
            get => _modifiable;
            set => _modifiable = value;
        }

        public bool IsString
        {
            get => _isString;
            set => _isString = value;
        }

        public bool IsBinary
        {
            get => _isBinary;
            set => _isBinary = value;
        }

        public bool AllSegmentNull
        {
            get => _allSegmentNull;
            set => _allSegmentNull = value;
        }

        public bool LastSegment
        {
            get => _lastSegment;
            set => _lastSegment = value;
        }

        public bool SortedByACS
        {
            get => _sortedByACS;
            set => _sortedByACS = value;
        }

        public bool AscendingSort
        {
            get => _ascendingSort;
            set => _ascendingSort = value;
        }

        public bool RepeatingDuplicates
        {
            get => _repeatingDuplicates;
            set => _repeatingDuplicates = value;
        }

        public bool IsExtendedType
        {
            get => _isExtendedType;
            set => _isExtendedType = value;
        }

        public bool AnySegmentNull
        {
            get => _anySegmentNull;
            set => _anySegmentNull = value;
        }

        public bool CaseSensitive
        {
            get => _caseSensitive;
            set => _caseSensitive = value;
        }

        public bool MultiACS
        {
            get => _multiACS;
            set => _multiACS = value;
        }

        #endregion

        #region Constructors


        #endregion
    }
}
