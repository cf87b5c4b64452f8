/*
 * Converts a Help record between eight string properties and one text buffer: seven fixed-width
 * fields fill the first 1024 characters, and VarPortion holds any text after them. Reading
 * tRecBuffer pads each fixed value to its tFieldLength width and appends VarPortion. Assigning
 * tRecBuffer moves a cursor through the text and hands each slice to tSetFieldValue, whose
 * property setters cut, pad or trim the value. The builder string and the cursor are instance
 * fields, reset at the start of each pass by PrepAddToRecord or PrepGetField. tClone and
 * AutoTrimFields both work by assigning text back through this parser.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class Help : IDisposable, IZalveroCommonObject
	{
		private bool _disposed;

		/// <summary>
		/// Sum of the seven fixed widths, 8+4+3+50+5+5+949 = 1024, which is also the offset where
		/// VarPortion starts.
		/// </summary>
		private readonly short _fixedRecordLength = 1024;
		private readonly int _fieldCount = 8;

		#region "Fields"

		private string _helpName = string.Empty;
		private string _mapID = string.Empty;
		private string _seq = string.Empty;
		private string _topicID = string.Empty;
		private string _optionalWidth = string.Empty;
		private string _optionalHeight = string.Empty;
		private string _variable = string.Empty;
		private string _varPortion = string.Empty;

		#endregion

		public Help() {}

		#region "'Generic' Methods"

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				_disposed = true;
			}
		}

		#endregion

		#region "Record Generation Methods"

		/// <summary>
		/// Index-to-name table. The buffer loops compare these names with "VarPortion" to choose
		/// the variable-length rule, so index 7 must keep that exact name.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "HelpName";
				case 1:
					return "MapID";
				case 2:
					return "Seq";
				case 3:
					return "TopicID";
				case 4:
					return "OptionalWidth";
				case 5:
					return "OptionalHeight";
				case 6:
					return "Variable";
				case 7:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "HelpName":
					return 0;
				case "MapID":
					return 1;
				case "Seq":
					return 2;
				case "TopicID":
					return 3;
				case "OptionalWidth":
					return 4;
				case "OptionalHeight":
					return 5;
				case "Variable":
					return 6;
				case "VarPortion":
					return 7;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each the previous start plus the previous width, e.g. TopicID at 12
		/// + 3 = 15. tRecBuffer walks fields in index order and does not read these values.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 8;
				case 2:
					return 12;
				case 3:
					return 15;
				case 4:
					return 65;
				case 5:
					return 70;
				case 6:
					return 75;
				case 7:
					return 1024;
				default:
					return 0;
			}
		}

		/// <summary>
		/// These widths drive padding on build and slicing on parse. The 15360 reported for
		/// VarPortion is not applied by tRecBuffer, which appends or reads all of that text.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 8;
				case 1:
					return 4;
				case 2:
					return 3;
				case 3:
					return 50;
				case 4:
					return 5;
				case 5:
					return 5;
				case 6:
					return 949;
				case 7:
					return 15360;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return HelpName;
				case 1:
					return MapID;
				case 2:
					return Seq;
				case 3:
					return TopicID;
				case 4:
					return OptionalWidth;
				case 5:
					return OptionalHeight;
				case 6:
					return Variable;
				case 7:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					HelpName = fieldValue;
					return;
				case 1:
					MapID = fieldValue;
					return;
				case 2:
					Seq = fieldValue;
					return;
				case 3:
					TopicID = fieldValue;
					return;
				case 4:
					OptionalWidth = fieldValue;
					return;
				case 5:
					OptionalHeight = fieldValue;
					return;
				case 6:
					Variable = fieldValue;
					return;
				case 7:
					VarPortion = fieldValue;
					return;
			}
		}

		#endregion

		#region "'Contract' Methods"

		/// <summary>
		/// Each field receives an empty string, which its setter turns into spaces of full width
		/// unless AutoTrimFields is on. The final pass, with i equal to 8, matches no case in
		/// tSetFieldValue.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= this.tFieldCount; i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Only a source with the same simple type name is copied, by reading its tRecBuffer
		/// through reflection and parsing that text here. A null source, another name or any
		/// exception parses an empty string instead, which blanks every field.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				this.tRecBuffer = string.Empty;
			}
		}

		public int tFieldCount
		{
			get { return this._fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
		}

		public string tRecBuffer
		{
			get {
				string returnValue = string.Empty;
				short i;

				PrepAddToRecord();

				for (i = 0; i <= (this.tFieldCount - 1); i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}

				// The fixed part is always 1024 characters here, so the result is 1024 plus
				// VarPortion's length, e.g. 1027 when VarPortion is "XYZ".
				return this.GetRecord(this.tFixedRecLen);
			}
			set {
				string tmpWork;

				PrepGetField(value);

				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						tmpWork = GetField(tFieldLength(i));
						this.tSetFieldValue(i, tmpWork);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tmpWork = GetField(-1);
						this.tSetFieldValue(i, tmpWork);
					}
				}
			}
		}

		#endregion

		#region "New Methods"

		private bool _autoTrimFields;
		/// <summary>
		/// Setting the flag re-parses the record built under the old rule, so stored values are
		/// re-trimmed or re-padded at once. The flag must be stored before that round trip.
		/// </summary>
		public bool AutoTrimFields {
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				tRecBuffer = tRecBuffer;
			}
		}
		/// <summary>
		/// Only values no longer than the width reach here. Trim strips both ends, so leading
		/// spaces are lost as well.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}

		private string _recordToSplit;
		private short _nextStartField;

		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			else
				this._recordToBuild = this._recordToBuild + field;
		}

		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		/// <summary>
		/// Returns the next fieldLength characters, or the rest of the text when fieldLength is not
		/// positive, and advances the cursor. Substring throws when too few characters remain, so a
		/// partial field yields empty and ends parsing. For example, a 10-character record gives
		/// HelpName its 8 characters and leaves MapID and every later field empty.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnValue = string.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				this._nextStartField = -1;
				return string.Empty;
			}

			return returnValue;
		}

		private string GetRecord(short smallestLength)
		{
			string returnValue = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnValue = this._recordToBuild;
				}
			}
			else
			{
				returnValue = this._recordToBuild;
			}

			return returnValue;
		}

		public string HelpName {
			get { return this._helpName; }
			// "ABCDEFGHIJ" becomes "ABCDEFGH". " AB" becomes " AB" plus five spaces, or "AB" with
			// AutoTrimFields on. A null value throws at value.Length.
			set { if (value.Length > 8) { this._helpName = value.Substring(0, 8); } else {  this._helpName = GetAutoTrimmedField(value, 8); } }
		}
		public string MapID {
			get { return this._mapID; }
			set { if (value.Length > 4) { this._mapID = value.Substring(0, 4); } else {  this._mapID = GetAutoTrimmedField(value, 4); } }
		}
		public string Seq {
			get { return this._seq; }
			set { if (value.Length > 3) { this._seq = value.Substring(0, 3); } else {  this._seq = GetAutoTrimmedField(value, 3); } }
		}
		public string TopicID {
			get { return this._topicID; }
			set { if (value.Length > 50) { this._topicID = value.Substring(0, 50); } else {  this._topicID = GetAutoTrimmedField(value, 50); } }
		}
		public string OptionalWidth {
			get { return this._optionalWidth; }
			set { if (value.Length > 5) { this._optionalWidth = value.Substring(0, 5); } else {  this._optionalWidth = GetAutoTrimmedField(value, 5); } }
		}
		public string OptionalHeight {
			get { return this._optionalHeight; }
			set { if (value.Length > 5) { this._optionalHeight = value.Substring(0, 5); } else {  this._optionalHeight = GetAutoTrimmedField(value, 5); } }
		}
		public string Variable {
			get { return this._variable; }
			set { if (value.Length > 949) { this._variable = value.Substring(0, 949); } else {  this._variable = GetAutoTrimmedField(value, 949); } }
		}
		public string VarPortion {
			get { return this._varPortion; }
			// No width limit and no trimming; the text is appended after the fixed part as given.
			set { this._varPortion = value; }
		}

		#endregion
	}
}
