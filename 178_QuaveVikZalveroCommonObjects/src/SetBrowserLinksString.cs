/*
 * Converts one browser link entry between named string properties and a text line whose first 326
 * characters hold six fixed-width fields, followed by a VarPortion of any length. The setters cut
 * fixed fields to width, then pad or trim them according to AutoTrimFields; VarPortion is stored
 * as given. tRecBuffer joins the fields in order through PrepAddToRecord, AddToRecord and
 * GetRecord. It splits a line in the same order through PrepGetField and GetField, which share one
 * cursor, and VarPortion takes whatever follows position 326.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using System.Reflection;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Field numbers 0 to 6 must name the same field in every switch below. VarPortion is number 6,
	/// and tRecBuffer recognises it by its name.
	/// </summary>
	[Serializable()]
	public class SetBrowserLinksString : System.IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		/// <summary>
		/// 5+20+100+100+1+100 = 326, the width of the fixed part only; it is also VarPortion's
		/// start in tFieldStartPosition.
		/// </summary>
		private short _fixedRecordLength = 326;
		private int _fieldCount = 7;
		private bool _autoTrimFields;
		private string _order = string.Empty;
		private string _webLink = string.Empty;
		private string _linkURL = string.Empty;
		private string _toolTip = string.Empty;
		private string _active = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;

		public SetBrowserLinksString()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				// Note disposing has been done.
				_disposed = true;
			}
		}

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set 
			{
				_autoTrimFields = value;
				// VarPortion is sliced and stored without trimming, so this round trip changes
				// only the six fixed fields.
				this.tRecBuffer = this.tRecBuffer; //needs to rebuild the fields so the autotrim is applied
			}
		}

		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		//Determined by adding all the tFixedSize values together
		public System.Int16 tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		public string tFieldName(System.Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "Order";
				case 1:
					return "WebLink";
				case 2:
					return "LinkURL";
				case 3:
					return "ToolTip";
				case 4:
					return "Active";
				case 5:
					return "Filler";
				case 6:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		// Returns 0 based index or -1 if it doesn't exist.
		public System.Int16 tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "Order":
					return 0;
				case "WebLink":
					return 1;
				case "LinkURL":
					return 2;
				case "ToolTip":
					return 3;
				case "Active":
					return 4;
				case "Filler":
					return 5;
				case "VarPortion":
					return 6;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Byte based start position.
		/// </summary>
		/// <param name="fieldNumber">0 based field number.</param>
		public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
		{
			// Starts are running sums of the widths, e.g. Active at 225 = ToolTip's 125 + 100.
			// Unknown numbers return 0, the same as field 0.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 5;
				case 2:
					return 25;
				case 3:
					return 125;
				case 4:
					return 225;
				case 5:
					return 226;
				case 6:
					return 326;
				default:
					return 0;
			}
		}

		/// <param name="fieldNumber">0 based field number.</param>
		public System.Int16 tFieldLength(System.Int16 fieldNumber)
		{
			// The 16058 for VarPortion is only reported here; its setter and tRecBuffer accept it
			// at any length.
			switch (fieldNumber)
			{
				case 0:
					return 5;
				case 1:
					return 20;
				case 2:
					return 100;
				case 3:
					return 100;
				case 4:
					return 1;
				case 5:
					return 100;
				case 6:
					return 16058;
				default:
					return 0;
			}
		}

		/// <summary>
		/// The display order.
		/// </summary>
		public string Order
		{
			get { return _order; }
			set
			{
				// Width 5, cut or padded like every fixed-field setter: with trimming off, "12" is
				// stored as "12" plus three spaces.
				if (value.Length > 5)
					_order = value.Substring(0, 5);
				else
					_order = this.GetAutoTrimmedField(value, 5);
			}
		}

		/// <summary>
		/// The URL friendly name to use in the toolbar.
		/// </summary>
		public string WebLink
		{
			get { return _webLink; }
			set
			{
				if (value.Length > 20)
					_webLink = value.Substring(0, 20);
				else
					_webLink = this.GetAutoTrimmedField(value, 20);
			}
		}

		/// <summary>
		/// To URL to display when the toolbar link is clicked.
		/// </summary>
		public string LinkURL
		{
			get { return _linkURL; }
			set
			{
				if (value.Length > 100)
					_linkURL = value.Substring(0, 100);
				else
					_linkURL = this.GetAutoTrimmedField(value, 100);
			}
		}

		/// <summary>
		/// The tip to display when the user mouses over the link.
		/// </summary>
		public string ToolTip
		{
			get { return _toolTip; }
			set
			{
				if (value.Length > 100)
					_toolTip = value.Substring(0, 100);
				else
					_toolTip = this.GetAutoTrimmedField(value, 100);
			}
		}

		/// <summary>
		/// Whether or not this link is active.
		/// </summary>
		public string Active
		{
			get { return _active; }
			set
			{
				if (value.Length > 1)
					_active = value.Substring(0, 1);
				else
					_active = this.GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Alignment filler.
		/// </summary>
		public string Filler
		{
			get { return _filler; }
			set
			{
				if (value.Length > 100)
					_filler = value.Substring(0, 100);
				else
					_filler = this.GetAutoTrimmedField(value, 100);
			}
		}

		/// <summary>
		/// Reserved for future use.
		/// </summary>
		public string VarPortion
		{
			get { return _varPortion; }
			// No cutting, padding or trimming, so the value keeps its own length and tRecBuffer
			// appends it as is.
			set { _varPortion = value; }
		}

		/// <summary>
		/// Returns the specified field value.
		/// </summary>
		public string tGetFieldValue(System.Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.Order;
				case 1:
					return this.WebLink;
				case 2:
					return this.LinkURL;
				case 3:
					return this.ToolTip;
				case 4:
					return this.Active;
				case 5:
					return this.Filler;
				case 6:
					return this.VarPortion;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Sets the field value.
		/// </summary>
		public void tSetFieldValue(System.Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.Order = fieldValue;
					break;
				case 1:
					this.WebLink = fieldValue;
					break;
				case 2:
					this.LinkURL = fieldValue;
					break;
				case 3:
					this.ToolTip = fieldValue;
					break;
				case 4:
					this.Active = fieldValue;
					break;
				case 5:
					this.Filler = fieldValue;
					break;
				case 6:
					this.VarPortion = fieldValue;
					break;
			}
		}

		public System.String tRecBuffer
		{
			get
			{
				string r = string.Empty;

				this.PrepAddToRecord();

				for (int ctr = 0; ctr <= this.tFieldCount - 1; ctr++)
				{
					// Fixed fields are padded to their widths and VarPortion is appended bare. The
					// line is therefore 326 characters plus VarPortion's length, and GetRecord
					// never pads it.
					if (tFieldName(Convert.ToInt16(ctr)) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(Convert.ToInt16(ctr)).PadRight(this.tFieldLength(Convert.ToInt16(ctr))), -1);
					else if (tFieldName(Convert.ToInt16(ctr)) == "VarPortion")
						this.AddToRecord(this.tGetFieldValue(Convert.ToInt16(ctr)), -1);
				}

				r = this.GetRecord(this.tFixedRecLen);

				return r;
			}

			set
			{
				this.PrepGetField(value);

				for (int ctr = 0; ctr <= this.tFieldCount - 1; ctr++)
				{
					// Fixed fields are sliced by width; VarPortion is read with -1 and takes the
					// rest of the line from 0-based 326. A line of exactly 326 characters leaves
					// the cursor at -1 after Filler, so VarPortion comes back empty. A shorter
					// line also blanks the field that crosses its end and every field after it.
					if (tFieldName(Convert.ToInt16(ctr)) != "VarPortion")
						this.tSetFieldValue(Convert.ToInt16(ctr), this.GetField(this.tFieldLength(Convert.ToInt16(ctr))));
					else if (tFieldName(Convert.ToInt16(ctr)) == "VarPortion")
						this.tSetFieldValue(Convert.ToInt16(ctr), this.GetField(-1));
				}
			}
		}
		#region Methods
		/// <summary>
		/// Clears the object.
		/// </summary>
		public void tClearRec()
		{
			// Fixed fields become spaces or empty strings according to AutoTrimFields, and
			// VarPortion becomes an empty string. The next tRecBuffer read is therefore exactly
			// 326 characters.
			for (int ctr = 0; ctr <= this.tFieldCount; ctr++)
			{
				this.tSetFieldValue(Convert.ToInt16(ctr), string.Empty);
			}
		}

		/// <summary>
		/// Clones the object.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// The copy passes through the text line, so VarPortion is carried over whole.
					// A null source, a type mismatch or any exception clears every field.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
						this.tRecBuffer = string.Empty;
				}
				else
					this.tRecBuffer = string.Empty;
			}
			catch
			{
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion
		#region PrivateMethods
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}
		#endregion
		#region PrivateMethods

		private string _recordToBuild = string.Empty;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}

		private string _recordToSplit = string.Empty;
		private short _nextStartField = 1;

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Only the VarPortion call passes a non-positive length, which takes everything from the
		/// cursor onward and marks the line as used up.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string r = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						r = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

						_nextStartField = (short)(_nextStartField + fieldLength);

						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						r = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return r;
		}

		private string GetRecord(short smallestLength)
		{
			string r = string.Empty;

			// Only a line shorter than 326 can reach the padding here, since tRecBuffer always
			// builds at least the six full-width fields.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					r = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					r = _recordToBuild;
			}
			else
				r = _recordToBuild;

			return r;
		}
		#endregion
	}
}
