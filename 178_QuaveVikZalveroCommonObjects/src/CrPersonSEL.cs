/*
 * Builds and splits the fixed-width text of the record. The tRecBuffer getter joins every field,
 * each padded to its width, and pads the result to at least 631 characters. Its setter reads the
 * text field by field in index order through a shared cursor and assigns each piece through the
 * property setters. The build and split helpers share instance fields, so each pass must start
 * with its Prep call.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
	public partial class CrPerson
	{
        private string _recordToBuild = string.Empty;
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// One-based position of the next character to read. It is -1 once the text is used up,
        /// after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField = 0;
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;	
		}
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength>0)
			{
				_recordToBuild += (field.PadRight(fieldLength));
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
		private string GetField(short fieldLength)
		{
			string resultBuilder = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						resultBuilder = _recordToSplit.Substring(_nextStartField - 1, System.Math.Min(fieldLength, _recordToSplit.Length - (_nextStartField - 1)));
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						resultBuilder = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws when the record cannot be read, and that field and every later
				// one come back empty. A record too short for a field returns the characters it
				// has for that field, e.g. a 630-character record keeps 185 of Filler's 186.
				_nextStartField = -1;
				return string.Empty;
			}
			return resultBuilder;
		}
		private string GetRecord(short smallestLength)
		{
            string resultBuilder = string.Empty;
			// This only pads: text already at least smallestLength long is returned unchanged,
			// never cut.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					resultBuilder = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);	
				}
				else
				{
					resultBuilder = _recordToBuild;	
				}
			}
			else
			{
				resultBuilder = _recordToBuild;	
			}
			return resultBuilder;
		}
		
		
		public string tRecBuffer
		{
			set
			{
				PrepGetField(value);
				// Text beyond 631 characters is ignored. Shorter text leaves the fields past its
				// end empty.
				for (short x = 0; x <= (tFieldCount - 1); x++)
				{
					if (tFieldName(x) != "VarPortion")
					{
						tSetFieldValue(x, GetField(tFieldLength(x)));
					}
					else
					{
						if (tFieldName(x) == "VarPortion")
						{
							tSetFieldValue(x, GetField(-1));
						}
					}
				}
			}
			get
			{
                string resultBuilder = string.Empty;
				PrepAddToRecord();
				for (short x = 0; x <= (tFieldCount - 1); x++)
				{
					if (tFieldName(x) != "VarPortion")
					{
						AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
					}
					else
					{
						if (tFieldName(x) == "VarPortion")
						{
							AddToRecord(tGetFieldValue(x), -1);
						}
					}
				}
				return (GetRecord(tFixedRecLen));
			}
		}
		public short tFixedRecLen
		{
			get
			{
				return (_fixedRecordLength);
			}
		}
	}
}
