using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
	public partial class Cmplaint : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Sum of the widths of fields 0 to 72; VarPortion starts at this offset.
		/// </summary>
		private short _fixedRecordLength = 1343;
		private int _fieldCount = 74;
		
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				//push every field through the size checker to make sure none are oversided and flush the trim space if enabled
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		
		public int tFieldCount { get { return _fieldCount; } }
		public short tFixedRecLen { get { return _fixedRecordLength; } }
		
		public string tRecBuffer
		{
			get
			{
				//initialize the temporary record buffer
				String recordBuffer = string.Empty;
				PrepAddToRecord();
				
				//build the record from the object properties
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
				    if (this.tFieldName(i) != "VarPortion")
				    {
				        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), this.tFieldLength(i));
				    }
				    else if (this.tFieldName(i) == "VarPortion")
				    {
				        // The tail is appended with no width, so it is never padded or cut.
				        AddToRecord(this.tGetFieldValue(i), -1);
				    }
				}
				
				recordBuffer = GetRecord(this.tFixedRecLen);
				return recordBuffer;
			}
		    set
		    {
		    	PrepGetField(value);
		    	
		    	//split the record into object properties
		    	for (short i = 0; i <= this.tFieldCount - 1; i++)
		    	{
		    		if (this.tFieldName(i) != "VarPortion")
		    		{
		    			this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
		    		}
		    		else if (this.tFieldName(i) == "VarPortion")
		    		{
		    			this.tSetFieldValue(i, GetField(-1));
		    		}
		    	}
		    }
		}
	}
}
