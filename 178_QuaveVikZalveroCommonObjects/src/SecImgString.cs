/*
 * Maps a 300-character fixed-width text record to twelve string properties and back: eleven
 * one-character fields followed by a 289-character FILLER. The tRecBuffer getter walks the fields
 * in index order through tFieldName, tFieldLength and tGetFieldValue, appending each padded value
 * to a build buffer. Its setter slices the incoming string with a moving cursor and passes each
 * slice through tSetFieldValue into the property setters. Those setters cut or pad each value to
 * its field width, or trim it when AutoTrimFields is on, so what a property holds depends on the
 * trim mode in force when it was set.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class SecImgString : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Total record width: eleven one-character fields plus the 289-character FILLER give 11 +
		/// 289 = 300; GetRecord pads a shorter build up to this length.
		/// </summary>
		private short _fixedRecordLength = 300;
		private int _fieldCount = 12;
		private bool _autoTrimFields = false;
		private string _cameraScanner = string.Empty;
		private string _attachImages = string.Empty;
		private string _driveDir = string.Empty;
		private string _photoArray = string.Empty;
		private string _printImages = string.Empty;
		private string _maintainImages = string.Empty;
		private string _deleteImageRec = string.Empty;
		private string _saveFileToDisk = string.Empty;
		private string _viewImageInfo = string.Empty;
		private string _allowHiResolution = string.Empty;
		private string _maintainLineups = string.Empty;
		private string _fILLER = string.Empty;
		/// <summary>
		/// Parse state shared by PrepGetField and GetField; _nextStartField is a 1-based cursor
		/// into _recordToSplit, and -1 marks the record as exhausted.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Build buffer that PrepAddToRecord resets, AddToRecord appends to and GetRecord reads.
		/// </summary>
		private string _recordToBuild;
		private bool _disposed;

		public bool AutoTrimFields {
			get { return this._autoTrimFields; }
			set {
				// The flag is set before the round-trip below so that re-parsing the current
				// record re-runs every property setter under the new mode. For example, with
				// trimming switched on, a stored " " becomes "".
				this._autoTrimFields = value;
				this.tRecBuffer = this.tRecBuffer;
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
			get
			{
				this.PrepAddToRecord();

				// Fields are appended in index order, so a field's position in the output is the
				// sum of the widths before it. No field is named "VarPortion", so each value takes
				// the padded branch.
				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{
					switch (this.tFieldName(i)) {
						case "VarPortion":
							this.AddToRecord(this.tGetFieldValue(i), -1);
							break;
						default:
							this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
							break;
					}
				}
				// Each padded value is at least its field width, so the build is normally 300
				// characters; GetRecord only pads when it is shorter and never cuts a longer one.
				return this.GetRecord(this.tFixedRecLen);;
			}
			set
			{
				// Each GetField call advances the cursor, so fields must be read in this index
				// order. Example: a 5-character input fills fields 0-4, and the cursor becomes 6 >
				// 5, then -1. Fields 5-11 get empty strings, which the setters pad to spaces
				// unless trimming is on.
				this.PrepGetField(value);

				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{
					switch (this.tFieldName(i)) {
						case "VarPortion":
							this.tSetFieldValue(i, this.GetField(-1));
							break;
						default:
							this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
							break;
					}
				}
			}
		}

		public string tFieldName(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return "CameraScanner";
				case 1:
					return "AttachImages";
				case 2:
					return "DriveDir";
				case 3:
					return "PhotoArray";
				case 4:
					return "PrintImages";
				case 5:
					return "MaintainImages";
				case 6:
					return "DeleteImageRec";
				case 7:
					return "SaveFileToDisk";
				case 8:
					return "ViewImageInfo";
				case 9:
					return "AllowHiResolution";
				case 10:
					return "MaintainLineups";
				case 11:
					return "FILLER";
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Inverse of tFieldName with the same case-sensitive names; any unknown name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName) {
			switch (fieldName) {
				case "CameraScanner":
					return 0;
				case "AttachImages":
					return 1;
				case "DriveDir":
					return 2;
				case "PhotoArray":
					return 3;
				case "PrintImages":
					return 4;
				case "MaintainImages":
					return 5;
				case "DeleteImageRec":
					return 6;
				case "SaveFileToDisk":
					return 7;
				case "ViewImageInfo":
					return 8;
				case "AllowHiResolution":
					return 9;
				case "MaintainLineups":
					return 10;
				case "FILLER":
					return 11;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Returns the field's own index for 0 through 11 and 0 otherwise; tRecBuffer lays out the
		/// record through tFieldLength and does not call this method.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 2;
				case 3:
					return 3;
				case 4:
					return 4;
				case 5:
					return 5;
				case 6:
					return 6;
				case 7:
					return 7;
				case 8:
					return 8;
				case 9:
					return 9;
				case 10:
					return 10;
				case 11:
					return 11;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Widths used both to pad on build and to slice on parse; they must sum to tFixedRecLen
		/// (11 × 1 + 289 = 300). Unknown numbers give 0.
		/// </summary>
		public short tFieldLength(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return 1;
				case 1:
					return 1;
				case 2:
					return 1;
				case 3:
					return 1;
				case 4:
					return 1;
				case 5:
					return 1;
				case 6:
					return 1;
				case 7:
					return 1;
				case 8:
					return 1;
				case 9:
					return 1;
				case 10:
					return 1;
				case 11:
					return 289;
				default:
					return 0;
			}
		}
		public string tGetFieldValue(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return this.CameraScanner;
				case 1:
					return this.AttachImages;
				case 2:
					return this.DriveDir;
				case 3:
					return this.PhotoArray;
				case 4:
					return this.PrintImages;
				case 5:
					return this.MaintainImages;
				case 6:
					return this.DeleteImageRec;
				case 7:
					return this.SaveFileToDisk;
				case 8:
					return this.ViewImageInfo;
				case 9:
					return this.AllowHiResolution;
				case 10:
					return this.MaintainLineups;
				case 11:
					return this.FILLER;
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Numbers outside 0-11 are ignored. A null value reaches the property setter, where
		/// value.Length throws.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch (fieldNumber) {
				case 0:
					this.CameraScanner = fieldValue;
					break;
				case 1:
					this.AttachImages = fieldValue;
					break;
				case 2:
					this.DriveDir = fieldValue;
					break;
				case 3:
					this.PhotoArray = fieldValue;
					break;
				case 4:
					this.PrintImages = fieldValue;
					break;
				case 5:
					this.MaintainImages = fieldValue;
					break;
				case 6:
					this.DeleteImageRec = fieldValue;
					break;
				case 7:
					this.SaveFileToDisk = fieldValue;
					break;
				case 8:
					this.ViewImageInfo = fieldValue;
					break;
				case 9:
					this.AllowHiResolution = fieldValue;
					break;
				case 10:
					this.MaintainLineups = fieldValue;
					break;
				case 11:
					this.FILLER = fieldValue;
					break;
			}
		}
		public void tClearRec() {
			// Empty strings go through the setters, so fields end up as spaces when AutoTrimFields
			// is off and as "" when it is on.
			for (short i = 0; i <= (this.tFieldCount - 1); i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}
		public void tClone(object sourceRecObj) {
			try
			{
				// Types are matched by short Name only. The source is read through this instance's
				// tRecBuffer property, so a same-named type from another namespace throws in
				// GetValue and lands in the catch.
				if (sourceRecObj != null && sourceRecObj.GetType().Name == this.GetType().Name)
				{
					this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
				}
				else
				{
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any failure leaves a record parsed from an empty string, which means every field
				// is empty.
				this.tRecBuffer = string.Empty;
			}
		}

		public string CameraScanner {
			get { return this._cameraScanner; }
			set {
				// Values of length 0 or 1 go through GetAutoTrimmedField; longer values keep only
				// their first character and are not trimmed. Example with trimming off: "" becomes
				// " " and "ABC" becomes "A".
				if (value.Length <= 1) {
					this._cameraScanner = this.GetAutoTrimmedField(value, 1);
				} else {
					this._cameraScanner = value.Substring(0, 1);
				}
			}
		}
		public string AttachImages {
			get { return this._attachImages; }
			set {
				if (value.Length <= 1) {
					this._attachImages = this.GetAutoTrimmedField(value, 1);
				} else {
					this._attachImages = value.Substring(0, 1);
				}
			}
		}
		public string DriveDir {
			get { return this._driveDir; }
			set {
				if (value.Length <= 1) {
					this._driveDir = this.GetAutoTrimmedField(value, 1);
				} else {
					this._driveDir = value.Substring(0, 1);
				}
			}
		}
		public string PhotoArray {
			get { return this._photoArray; }
			set {
				if (value.Length <= 1) {
					this._photoArray = this.GetAutoTrimmedField(value, 1);
				} else {
					this._photoArray = value.Substring(0, 1);
				}
			}
		}
		public string PrintImages {
			get { return this._printImages; }
			set {
				if (value.Length <= 1) {
					this._printImages = this.GetAutoTrimmedField(value, 1);
				} else {
					this._printImages = value.Substring(0, 1);
				}
			}
		}
		public string MaintainImages {
			get { return this._maintainImages; }
			set {
				if (value.Length <= 1) {
					this._maintainImages = this.GetAutoTrimmedField(value, 1);
				} else {
					this._maintainImages = value.Substring(0, 1);
				}
			}
		}
		public string DeleteImageRec {
			get { return this._deleteImageRec; }
			set {
				if (value.Length <= 1) {
					this._deleteImageRec = this.GetAutoTrimmedField(value, 1);
				} else {
					this._deleteImageRec = value.Substring(0, 1);
				}
			}
		}
		public string SaveFileToDisk {
			get { return this._saveFileToDisk; }
			set {
				if (value.Length <= 1) {
					this._saveFileToDisk = this.GetAutoTrimmedField(value, 1);
				} else {
					this._saveFileToDisk = value.Substring(0, 1);
				}
			}
		}
		public string ViewImageInfo {
			get { return this._viewImageInfo; }
			set {
				if (value.Length <= 1) {
					this._viewImageInfo = this.GetAutoTrimmedField(value, 1);
				} else {
					this._viewImageInfo = value.Substring(0, 1);
				}
			}
		}
		public string AllowHiResolution {
			get { return this._allowHiResolution; }
			set {
				if (value.Length <= 1) {
					this._allowHiResolution = this.GetAutoTrimmedField(value, 1);
				} else {
					this._allowHiResolution = value.Substring(0, 1);
				}
			}
		}
		public string MaintainLineups {
			get { return this._maintainLineups; }
			set {
				if (value.Length <= 1) {
					this._maintainLineups = this.GetAutoTrimmedField(value, 1);
				} else {
					this._maintainLineups = value.Substring(0, 1);
				}
			}
		}
		public string FILLER {
			get { return this._fILLER; }
			set {
				// Same rule as the one-character fields, at width 289: up to 289 characters are
				// padded or trimmed, and anything longer is cut to its first 289.
				if (value.Length <= 289) {
					this._fILLER = this.GetAutoTrimmedField(value, 289);
				} else {
					this._fILLER = value.Substring(0, 289);
				}
			}
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only records that disposal happened; the instance holds nothing but strings and numbers.
		/// </summary>
		private void Dispose(bool disposing) {
			if (!_disposed) {
				_disposed = true;
			}
		}

		/// <summary>
		/// With trimming on, whitespace is removed from both ends and the result can be shorter
		/// than fieldLength; otherwise the value is padded to fieldLength.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			if (this._autoTrimFields) {
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			// A length of zero or less appends the field as given; tRecBuffer always passes -1 and
			// pads beforehand.
			if (fieldLength > 0)
			{
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else {
				this._recordToBuild = this._recordToBuild + field;
			}
		}
		private string GetRecord(short smallestLength)
		{
			string returnValue = string.Empty;

			// Output is padded up to smallestLength but never truncated. A smallestLength of zero
			// or less returns the build unchanged.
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
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			// The cursor starts at 1 because GetField treats it as a 1-based position and
			// subtracts 1 before calling Substring.
			this._nextStartField = 1;
		}
		private string GetField(short fieldLength)
		{
			string returnValue = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when the remaining text is shorter than fieldLength,
						// for example a 150-character record reaching FILLER at offset 11. The
						// catch then returns "" and closes the cursor, so any partial tail is
						// dropped.
						returnValue = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
						this._nextStartField = (short)(this._nextStartField + (fieldLength));
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// A length of zero or less takes the rest of the record and closes the
						// cursor.
						returnValue = this._recordToSplit.Substring((this._nextStartField - 1));
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Setting the cursor to -1 makes every later call return "", including a null
				// record, which throws at the first Substring.
				this._nextStartField = -1;
				return string.Empty;
			}
			return returnValue;
		}
	}
}
