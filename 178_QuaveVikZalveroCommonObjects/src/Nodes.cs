/*
 * Converts between one 170-character fixed-width text record and four string fields, Towncode
 * (10), Roadname (50), Nodenumber (10) and Nodedesc (100). Each property setter cuts its value to
 * width and pads it, or trims it when AutoTrimFields is on. The tRecBuffer getter joins the padded
 * fields in index order, and its setter cuts an input into slices in that order with a one-based
 * cursor shared with GetField. Characters beyond position 170 are ignored, and a built record is
 * always 170 characters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable]
	public class Nodes : IDisposable, IZalveroCommonObject
	{

		#region Private Variables

		/// <summary>
		/// Sum of the four widths, 10 + 50 + 10 + 100.
		/// </summary>
		private short _fixedRecordLength = 170;
		private int _fieldCount = 4;
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		private string _towncode = string.Empty;
		private string _roadname = string.Empty;
		private string _nodenumber = string.Empty;
		private string _nodedesc = string.Empty;
		private string _recordToSplit = string.Empty;
		private short _nextStartField = -1;
		private string _recordToBuild = string.Empty;

		#endregion

		#region Public Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			// Re-parses the current record so each stored value is trimmed or re-padded under the
			// new setting.
			set { _autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
		}
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		public string tRecBuffer
		{
			get
			{
				_recordToBuild = string.Empty;
				PrepAddToRecord();
				for (short fieldCtr = 0; fieldCtr <= (this.tFieldCount - 1); fieldCtr++)
				{
					// No field is named VarPortion, so every field is padded to its width here.
					if (tFieldName(fieldCtr) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(fieldCtr).PadRight(tFieldLength(fieldCtr)), -1);
					}
					else if (tFieldName(fieldCtr) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(fieldCtr), -1);
					}
				}
				// The build is already 170 characters, so GetRecord returns it unchanged.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				for (short fieldCtr = 0; fieldCtr <= (this.tFieldCount - 1); fieldCtr++)
				{
					if (tFieldName(fieldCtr) != "VarPortion")
					{
						// A 65-character input fills Towncode and Roadname (60 characters).
						// Nodenumber needs offsets 60 to 69, so its slice fails and it and
						// Nodedesc get empty values, which their setters pad unless trim mode is
						// on.
						tSetFieldValue(fieldCtr,GetField(tFieldLength(fieldCtr)));
					}
					else if (tFieldName(fieldCtr) == "VarPortion")
					{
						tSetFieldValue(fieldCtr,GetField( - 1));
					}
				}
			}
		}
		public string Towncode
		{
			get { return _towncode; }
			set 
			{
				// Longer values are cut to 10 without trimming, and a null value throws on Length.
				// The other setters follow the same pattern with their widths.
				if (value.Length > 10)
				{
					_towncode = value.Substring(0, 10);
				}
				else
				{
					_towncode = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string Roadname
		{
			get { return _roadname; }
			set 
			{
				if (value.Length > 50)
				{
					_roadname = value.Substring(0, 50);
				}
				else
				{
					_roadname = GetAutoTrimmedField(value, 50);
				}
			}
		}
		public string Nodenumber
		{
			get { return _nodenumber; }
			set 
			{
				if (value.Length > 10)
				{
					_nodenumber = value.Substring(0, 10);
				}
				else
				{
					_nodenumber = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string Nodedesc
		{
			get { return _nodedesc; }
			set 
			{
				// Width 100 ends the record at 170; changing it requires matching changes in
				// tFieldLength and the fixed length.
				if (value.Length > 100)
				{
					_nodedesc = value.Substring(0, 100);
				}
				else
				{
					_nodedesc = GetAutoTrimmedField(value, 100);
				}
			}
		}

		#endregion

		#region Constructor/Destructor

		public Nodes()
		{
		}

		/// <summary>
		/// No resources are held; only the _disposed flag is set.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true); 
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{ 
			if (!this._disposed)
			{
				// If disposing equals true, dispose all managed 
				// and unmanaged resources. 
				if (disposing)
				{
					// Dispose managed resources.
				}
				// Release unmanaged resources. If disposing is false, 
				// only the following code is executed.
										_disposed = true; 
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Unknown numbers return an empty string; tFieldByName maps the names back to 0 to 3, and
		/// other names to -1.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "Towncode";
				case 1:
					return "Roadname";
				case 2:
					return "Nodenumber";
				case 3:
					return "Nodedesc";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "Towncode":
					return 0;
				case "Roadname":
					return 1;
				case "Nodenumber":
					return 2;
				case "Nodedesc":
					return 3;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets; for example, Nodedesc starts at 70 = 60 + 10. Unknown numbers return
		/// 0, and no member here reads them.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 10;
				case 2:
					return 60;
				case 3:
					return 70;
				default:
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 10;
				case 1:
					return 50;
				case 2:
					return 10;
				case 3:
					return 100;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.Towncode;
				case 1:
					return this.Roadname;
				case 2:
					return this.Nodenumber;
				case 3:
					return this.Nodedesc;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.Towncode = fieldValue;
					break;
				case 1:
					this.Roadname = fieldValue;
					break;
				case 2:
					this.Nodenumber = fieldValue;
					break;
				case 3:
					this.Nodedesc = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// Each field becomes its width in spaces, or empty in trim mode.
			for (short fieldCtr = 0; fieldCtr <= (this.tFieldCount - 1); fieldCtr++)
			{
				tSetFieldValue(fieldCtr, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type names are compared. An empty buffer is loaded for a
					// mismatch, a null source or a reflection failure.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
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

		#endregion

		#region Private Methods

		/// <summary>
		/// Trims both ends in trim mode, otherwise pads to fieldLength; setters call it only for
		/// values that fit.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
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
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Takes fieldLength characters at the one-based cursor and advances it, so from cursor 1 a
		/// 10-character read leaves it at 11. A failed Substring sets -1 and returns an empty
		/// string, and so do all later reads.
		/// </summary>
		private string GetField(short fieldLength)
		{

			string returnValue = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						returnValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}

			return returnValue;

		}

		/// <summary>
		/// Pads a shorter build up to smallestLength and never truncates a longer one.
		/// </summary>
		private string GetRecord(short smallestLength)
		{

			string returnValue = string.Empty;

			if ((_recordToBuild.Length) < smallestLength)
			{
				if (smallestLength > 0)
				{
					returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnValue = _recordToBuild;
				}
			}
			else
			{
				returnValue = _recordToBuild;
			}

			return returnValue;

		}

		#endregion

	}
}
