/*
 * Maps a 128-character fixed-width text record of 28 fields (five notice groups of Letter, Days,
 * PenaltySPN and PenaltyAmount, then ReferAfter, TowBootAfter, three date fields and three filler
 * fields) to string properties and back. Each property setter cuts or pads its value to the
 * field's width, so the tRecBuffer getter can join the fields in field-number order into the full
 * record. The tRecBuffer setter walks the same order with a shared cursor to split a string back
 * into the properties. The tField* methods describe the layout by field number so callers can
 * handle fields generically, and tClearRec, tClone and the AutoTrimFields setter all work by going
 * through the setters or the buffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class PTDefString: IDisposable, IZalveroCommonObject
    {		
		/// <summary>
		/// Set by Dispose(bool) and read only there; the class holds no other resources.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// Total record width, equal to the sum of tFieldLength for fields 0–27: five notice groups
		/// of 7+3+1+6 = 85, plus four 3-wide fields = 12, three 8-wide dates = 24 and 7 for
		/// Filler3, giving 128.
		/// </summary>
		private short _fixedRecordLength = 128;
		/// <summary>
		/// Must match the number of cases in every tField* switch, because the loops run field
		/// numbers 0 through _fieldCount - 1.
		/// </summary>
		private int _fieldCount  = 28;
		/// <summary>
		/// When false, setters right-pad shorter values with spaces to the field width; when true,
		/// they trim them instead.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// Backing fields start empty and afterwards hold whatever the matching setter produced,
		/// which is never longer than the field width.
		/// </summary>
		private string _notice1_Letter = string.Empty;
		private string _notice1_Days = string.Empty;
		private string _notice1_PenaltySPN = string.Empty;
		private string _notice1_PenaltyAmount = string.Empty;
		private string _notice2_Letter = string.Empty;
		private string _notice2_Days = string.Empty;
		private string _notice2_PenaltySPN = string.Empty;
		private string _notice2_PenaltyAmount = string.Empty;
		private string _notice3_Letter = string.Empty;
		private string _notice3_Days = string.Empty;
		private string _notice3_PenaltySPN = string.Empty;
		private string _notice3_PenaltyAmount = string.Empty;
		private string _notice4_Letter = string.Empty;
		private string _notice4_Days = string.Empty;
		private string _notice4_PenaltySPN = string.Empty;
		private string _notice4_PenaltyAmount = string.Empty;
		private string _notice5_Letter = string.Empty;
		private string _notice5_Days = string.Empty;
		private string _notice5_PenaltySPN = string.Empty;
		private string _notice5_PenaltyAmount = string.Empty;
		private string _referAfter = string.Empty;
		private string _towBootAfter = string.Empty;
		private string _filler1 = string.Empty;
		private string _filler2 = string.Empty;
		private string _lastNoticePrintingDate = string.Empty;
		private string _lastOwnerLookupDate = string.Empty;
		private string _lastDateSealed = string.Empty;
		private string _filler3 = string.Empty;

		#region	+ AutoTrimFields -

		public bool AutoTrimFields 
		{
			get 
			{
				return _autoTrimFields; 
			}
			set
			{
				_autoTrimFields = value;
				// Reading the buffer and assigning it back pushes every field through its setter
				// again, so values already stored are re-padded or re-trimmed under the new mode;
				// without it, old values would keep the previous mode's form.
				tRecBuffer = tRecBuffer;
			} 
		}
		
		#endregion
	

		#region	+	Construction/Destruction           	

		public PTDefString()
		{
		}    
	
		
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);

		}
		
		/// <summary>
		/// Only records that disposal happened; repeated calls do nothing further.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
				this._disposed = true;
			}
		}
      
		#endregion
     

		#region	+	tFieldName -

		/// <summary>
		/// Reverse of tFieldByName for numbers 0–27, e.g. 24 gives "LastNoticePrintingDate"; any
		/// other number gives an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{ 
			case 0: 
				return "Notice1_Letter";
			case 1: 
				return "Notice1_Days";
			case 2: 
				return "Notice1_PenaltySPN";
			case 3: 
				return "Notice1_PenaltyAmount";
			case 4: 
				return "Notice2_Letter";
			case 5: 
				return "Notice2_Days";
			case 6: 
				return "Notice2_PenaltySPN";
			case 7: 
				return "Notice2_PenaltyAmount";
			case 8: 
				return "Notice3_Letter";
			case 9: 
				return "Notice3_Days";
			case 10: 
				return "Notice3_PenaltySPN";
			case 11: 
				return "Notice3_PenaltyAmount";
			case 12: 
				return "Notice4_Letter";
			case 13: 
				return "Notice4_Days";
			case 14: 
				return "Notice4_PenaltySPN";
			case 15: 
				return "Notice4_PenaltyAmount";
			case 16: 
				return "Notice5_Letter";
			case 17: 
				return "Notice5_Days";
			case 18: 
				return "Notice5_PenaltySPN";
			case 19: 
				return "Notice5_PenaltyAmount";
			case 20: 
				return "ReferAfter";
			case 21: 
				return "TowBootAfter";
			case 22: 
				return "Filler1";
			case 23: 
				return "Filler2";
			case 24: 
				return "LastNoticePrintingDate";
			case 25: 
				return "LastOwnerLookupDate";
			case 26: 
				return "LastDateSealed";
			case 27: 
				return "Filler3";
			default:
				return string.Empty;
			}
		}  
		
		#endregion

		
		#region	+	tFieldByName -

		/// <summary>
		/// The string switch is ordinal and case-sensitive, so "referafter" returns -1 just like an
		/// unknown name.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{ 
			case "Notice1_Letter": 
				return 0;
			case "Notice1_Days": 
				return 1;
			case "Notice1_PenaltySPN": 
				return 2;
			case "Notice1_PenaltyAmount": 
				return 3;
			case "Notice2_Letter": 
				return 4;
			case "Notice2_Days": 
				return 5;
			case "Notice2_PenaltySPN": 
				return 6;
			case "Notice2_PenaltyAmount": 
				return 7;
			case "Notice3_Letter": 
				return 8;
			case "Notice3_Days": 
				return 9;
			case "Notice3_PenaltySPN": 
				return 10;
			case "Notice3_PenaltyAmount": 
				return 11;
			case "Notice4_Letter": 
				return 12;
			case "Notice4_Days": 
				return 13;
			case "Notice4_PenaltySPN": 
				return 14;
			case "Notice4_PenaltyAmount": 
				return 15;
			case "Notice5_Letter": 
				return 16;
			case "Notice5_Days": 
				return 17;
			case "Notice5_PenaltySPN": 
				return 18;
			case "Notice5_PenaltyAmount": 
				return 19;
			case "ReferAfter": 
				return 20;
			case "TowBootAfter": 
				return 21;
			case "Filler1": 
				return 22;
			case "Filler2": 
				return 23;
			case "LastNoticePrintingDate": 
				return 24;
			case "LastOwnerLookupDate": 
				return 25;
			case "LastDateSealed": 
				return 26;
			case "Filler3": 
				return 27;
			default:
				return -1;
			}
		}
		
		#endregion


		#region	+	tFieldStartPosition -

		/// <summary>
		/// Zero-based offset of each field, equal to the sum of the widths before it, e.g. field 24
		/// starts at 85 + 4×3 = 97. The tRecBuffer getter and setter never consult this table; they
		/// walk the fields in order by width, so this table and tFieldLength must be changed
		/// together.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{ 
			case 0: 
				return 0;
			case 1: 
				return 7;
			case 2: 
				return 10;
			case 3: 
				return 11;
			case 4: 
				return 17;
			case 5: 
				return 24;
			case 6: 
				return 27;
			case 7: 
				return 28;
			case 8: 
				return 34;
			case 9: 
				return 41;
			case 10: 
				return 44;
			case 11: 
				return 45;
			case 12: 
				return 51;
			case 13: 
				return 58;
			case 14: 
				return 61;
			case 15: 
				return 62;
			case 16: 
				return 68;
			case 17: 
				return 75;
			case 18: 
				return 78;
			case 19: 
				return 79;
			case 20: 
				return 85;
			case 21: 
				return 88;
			case 22: 
				return 91;
			case 23: 
				return 94;
			case 24: 
				return 97;
			case 25: 
				return 105;
			case 26: 
				return 113;
			case 27: 
				return 121;
			default:
				return 0;
			}
		}
		
		#endregion
	

		#region	+	tFieldLength -

		/// <summary>
		/// Width of each field, matching the truncation limit in its property setter; unknown
		/// numbers give 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{ 
			case 0: 
				return 7;
			case 1: 
				return 3;
			case 2: 
				return 1;
			case 3: 
				return 6;
			case 4: 
				return 7;
			case 5: 
				return 3;
			case 6: 
				return 1;
			case 7: 
				return 6;
			case 8: 
				return 7;
			case 9: 
				return 3;
			case 10: 
				return 1;
			case 11: 
				return 6;
			case 12: 
				return 7;
			case 13: 
				return 3;
			case 14: 
				return 1;
			case 15: 
				return 6;
			case 16: 
				return 7;
			case 17: 
				return 3;
			case 18: 
				return 1;
			case 19: 
				return 6;
			case 20: 
				return 3;
			case 21: 
				return 3;
			case 22: 
				return 3;
			case 23: 
				return 3;
			case 24: 
				return 8;
			case 25: 
				return 8;
			case 26: 
				return 8;
			case 27: 
				return 7;
			default:
				return 0;
			}
		}

		#endregion
	

		#region	+	tGetFieldValue -

		/// <summary>
		/// Returns the stored value as the setter left it (padded or trimmed), or an empty string
		/// for an unknown number.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{ 
			case 0: 
				return this.Notice1_Letter; 
			case 1: 
				return this.Notice1_Days; 
			case 2: 
				return this.Notice1_PenaltySPN; 
			case 3: 
				return this.Notice1_PenaltyAmount; 
			case 4: 
				return this.Notice2_Letter; 
			case 5: 
				return this.Notice2_Days; 
			case 6: 
				return this.Notice2_PenaltySPN; 
			case 7: 
				return this.Notice2_PenaltyAmount; 
			case 8: 
				return this.Notice3_Letter; 
			case 9: 
				return this.Notice3_Days; 
			case 10: 
				return this.Notice3_PenaltySPN; 
			case 11: 
				return this.Notice3_PenaltyAmount; 
			case 12: 
				return this.Notice4_Letter; 
			case 13: 
				return this.Notice4_Days; 
			case 14: 
				return this.Notice4_PenaltySPN; 
			case 15: 
				return this.Notice4_PenaltyAmount; 
			case 16: 
				return this.Notice5_Letter; 
			case 17: 
				return this.Notice5_Days; 
			case 18: 
				return this.Notice5_PenaltySPN; 
			case 19: 
				return this.Notice5_PenaltyAmount; 
			case 20: 
				return this.ReferAfter; 
			case 21: 
				return this.TowBootAfter; 
			case 22: 
				return this.Filler1; 
			case 23: 
				return this.Filler2; 
			case 24: 
				return this.LastNoticePrintingDate; 
			case 25: 
				return this.LastOwnerLookupDate; 
			case 26: 
				return this.LastDateSealed; 
			case 27: 
				return this.Filler3; 
			default:
				return string.Empty;
			}
		}
		
		#endregion
	

		#region	+	tSetFieldValue -

		/// <summary>
		/// Unknown numbers are ignored. A null value throws NullReferenceException, because each
		/// property setter reads value.Length.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{ 
				case 0: 
				this.Notice1_Letter = fieldValue;
					break;
				case 1: 
				this.Notice1_Days = fieldValue;
					break;
				case 2: 
				this.Notice1_PenaltySPN = fieldValue;
					break;
				case 3: 
				this.Notice1_PenaltyAmount = fieldValue;
					break;
				case 4: 
				this.Notice2_Letter = fieldValue;
					break;
				case 5: 
				this.Notice2_Days = fieldValue;
					break;
				case 6: 
				this.Notice2_PenaltySPN = fieldValue;
					break;
				case 7: 
				this.Notice2_PenaltyAmount = fieldValue;
					break;
				case 8: 
				this.Notice3_Letter = fieldValue;
					break;
				case 9: 
				this.Notice3_Days = fieldValue;
					break;
				case 10: 
				this.Notice3_PenaltySPN = fieldValue;
					break;
				case 11: 
				this.Notice3_PenaltyAmount = fieldValue;
					break;
				case 12: 
				this.Notice4_Letter = fieldValue;
					break;
				case 13: 
				this.Notice4_Days = fieldValue;
					break;
				case 14: 
				this.Notice4_PenaltySPN = fieldValue;
					break;
				case 15: 
				this.Notice4_PenaltyAmount = fieldValue;
					break;
				case 16: 
				this.Notice5_Letter = fieldValue;
					break;
				case 17: 
				this.Notice5_Days = fieldValue;
					break;
				case 18: 
				this.Notice5_PenaltySPN = fieldValue;
					break;
				case 19: 
				this.Notice5_PenaltyAmount = fieldValue;
					break;
				case 20: 
				this.ReferAfter = fieldValue;
					break;
				case 21: 
				this.TowBootAfter = fieldValue;
					break;
				case 22: 
				this.Filler1 = fieldValue;
					break;
				case 23: 
				this.Filler2 = fieldValue;
					break;
				case 24: 
				this.LastNoticePrintingDate = fieldValue;
					break;
				case 25: 
				this.LastOwnerLookupDate = fieldValue;
					break;
				case 26: 
				this.LastDateSealed = fieldValue;
					break;
				case 27: 
				this.Filler3 = fieldValue;
					break;
			}
		}		
		#endregion
	

		#region	+	tClearRec -

		/// <summary>
		/// Each field ends up as spaces of its full width when AutoTrimFields is off, or as an
		/// empty string when it is on.
		/// </summary>
		public void tClearRec()
		{
			for (short FieldIndex = 0; FieldIndex <= tFieldCount - 1; FieldIndex++)
			{
				tSetFieldValue(FieldIndex, string.Empty);
			}
		}
		
		#endregion
	

		#region	+	tClone -

		/// <summary>
		/// Copies another record by round-tripping its tRecBuffer text, so the copy is re-padded or
		/// re-trimmed under this instance's AutoTrimFields setting.
		/// </summary>
		public void tClone(object sourceRecObj)
		{			
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type names are compared, not namespaces or assemblies.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The property is looked up on this instance's type and read from the
						// source. If that read throws, the catch below clears this record instead.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
						return;
					}
				}
                
				// Parsing an empty buffer fails at the first field, so all fields are reset, the
				// same result as tClearRec.
				tRecBuffer = string.Empty;
			}
			catch
			{
				tRecBuffer = string.Empty;
			}
		}		
		#endregion
		

       #region + Data Members -

		public Int32 tFieldCount
		{
			get { return this._fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return this._fixedRecordLength; }
        }	
		#endregion
    		

		#region + tRecBuffer -

		public string tRecBuffer 
		{
			get
			{
				// Resets the shared build buffer, so each read of this property starts from an
				// empty string.
				this.PrepAddToRecord();
				
				for (short FieldIndex = 0; FieldIndex <= tFieldCount - 1; FieldIndex++)
				{
					// With the names tFieldName returns, every field takes this fixed-width
					// branch.
					if (tFieldName(FieldIndex) != "VarPortion")
					{
						// AddToRecord is given -1, so it appends the text unchanged; the padding
						// here is what keeps fields that AutoTrimFields has shortened at their
						// full width and their later neighbours in place.
						this.AddToRecord(tGetFieldValue(FieldIndex).PadRight(tFieldLength(FieldIndex)), -1);
					}
					else if  (tFieldName(FieldIndex) == "VarPortion")
					{
						this.AddToRecord(tGetFieldValue(FieldIndex), -1);
					}
				}

				// Each field is padded to its width and setters never store longer values, so the
				// joined text is 128 characters; GetRecord only pads a shorter result and never
				// cuts a longer one.
				return this.GetRecord(tFixedRecLen);
			}
			set
			{	
				// Points the shared cursor at position 1 of the new text; the loop below depends
				// on reading fields in order 0..27.
				this.PrepGetField(value);
				
				for (short FieldIndex = 0; FieldIndex <= tFieldCount - 1; FieldIndex++)
				{
					if (tFieldName(FieldIndex) != "VarPortion")
					{
						// Each call takes the next slice and moves the cursor. Once the text runs
						// out, GetField returns empty strings, so the remaining fields get cleared
						// through their setters. A null value clears every field the same way.
						tSetFieldValue(FieldIndex, GetField(tFieldLength(FieldIndex)));
					}
					else if  (tFieldName(FieldIndex) == "VarPortion")
					{
						tSetFieldValue(FieldIndex, GetField(-1));
					}
				}
			}
		}		
		#endregion
        
		
		#region	+	Notice1_Letter -

		/// <summary>
		/// Values longer than 7 are cut to their first 7 characters without trimming, even when
		/// AutoTrimFields is on, e.g. "ABCDEFGHI" becomes "ABCDEFG". Shorter values go to
		/// GetAutoTrimmedField, e.g. "AB" becomes "AB" followed by five spaces, or with trimming
		/// on, " AB " becomes "AB". A null value throws at value.Length.
		/// </summary>
		public string Notice1_Letter
		{
			get { return _notice1_Letter; }
			set 
			{ 
				if (value.Length > 7)
				{
					this._notice1_Letter = value.Substring(0, 7);
				}
				else
				{   
					this._notice1_Letter = GetAutoTrimmedField(value, 7); 
				}
			}
		}
#endregion
		
		
		#region	+	Notice1_Days -

		/// <summary>
		/// Same cut-or-pad rule as Notice1_Letter with width 3, matching tFieldLength(1).
		/// </summary>
		public string Notice1_Days
		{
			get { return _notice1_Days; }
			set 
			{ 
				if (value.Length > 3)
				{
					this._notice1_Days = value.Substring(0, 3);
				}
				else
				{   
					this._notice1_Days = GetAutoTrimmedField(value, 3); 
				}
			}
		}
#endregion
		
		
		#region	+	Notice1_PenaltySPN -

		/// <summary>
		/// Width 1, so anything longer keeps only its first character.
		/// </summary>
		public string Notice1_PenaltySPN
		{
			get { return _notice1_PenaltySPN; }
			set 
			{ 
				if (value.Length > 1)
				{
					this._notice1_PenaltySPN = value.Substring(0, 1);
				}
				else
				{   
					this._notice1_PenaltySPN = GetAutoTrimmedField(value, 1); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Notice1_PenaltyAmount -

		/// <summary>
		/// Width 6; the value is kept as text, and no numeric format is checked.
		/// </summary>
		public string Notice1_PenaltyAmount
		{
			get { return _notice1_PenaltyAmount; }
			set 
			{ 
				if (value.Length > 6)
				{
					this._notice1_PenaltyAmount = value.Substring(0, 6);
				}
				else
				{   
					this._notice1_PenaltyAmount = GetAutoTrimmedField(value, 6); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Notice2_Letter -

		public string Notice2_Letter
		{
			get { return _notice2_Letter; }
			set 
			{ 
				if (value.Length > 7)
				{
					this._notice2_Letter = value.Substring(0, 7);
				}
				else
				{   
					this._notice2_Letter = GetAutoTrimmedField(value, 7); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Notice2_Days -

		public string Notice2_Days
		{
			get { return _notice2_Days; }
			set 
			{ 
				if (value.Length > 3)
				{
					this._notice2_Days = value.Substring(0, 3);
				}
				else
				{   
					this._notice2_Days = GetAutoTrimmedField(value, 3); 
				}
			}
		}
#endregion
		
		
		#region	+	Notice2_PenaltySPN -

		public string Notice2_PenaltySPN
		{
			get { return _notice2_PenaltySPN; }
			set 
			{ 
				if (value.Length > 1)
				{
					this._notice2_PenaltySPN = value.Substring(0, 1);
				}
				else
				{   
					this._notice2_PenaltySPN = GetAutoTrimmedField(value, 1); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Notice2_PenaltyAmount -

		public string Notice2_PenaltyAmount
		{
			get { return _notice2_PenaltyAmount; }
			set 
			{ 
				if (value.Length > 6)
				{
					this._notice2_PenaltyAmount = value.Substring(0, 6);
				}
				else
				{   
					this._notice2_PenaltyAmount = GetAutoTrimmedField(value, 6); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Notice3_Letter -

		public string Notice3_Letter
		{
			get { return _notice3_Letter; }
			set 
			{ 
				if (value.Length > 7)
				{
					this._notice3_Letter = value.Substring(0, 7);
				}
				else
				{   
					this._notice3_Letter = GetAutoTrimmedField(value, 7); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Notice3_Days -

		public string Notice3_Days
		{
			get { return _notice3_Days; }
			set 
			{ 
				if (value.Length > 3)
				{
					this._notice3_Days = value.Substring(0, 3);
				}
				else
				{   
					this._notice3_Days = GetAutoTrimmedField(value, 3); 
				}
			}
		}
#endregion
		
		
		#region	+	Notice3_PenaltySPN -

		public string Notice3_PenaltySPN
		{
			get { return _notice3_PenaltySPN; }
			set 
			{ 
				if (value.Length > 1)
				{
					this._notice3_PenaltySPN = value.Substring(0, 1);
				}
				else
				{   
					this._notice3_PenaltySPN = GetAutoTrimmedField(value, 1); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Notice3_PenaltyAmount -

		public string Notice3_PenaltyAmount
		{
			get { return _notice3_PenaltyAmount; }
			set 
			{ 
				if (value.Length > 6)
				{
					this._notice3_PenaltyAmount = value.Substring(0, 6);
				}
				else
				{   
					this._notice3_PenaltyAmount = GetAutoTrimmedField(value, 6); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Notice4_Letter -

		public string Notice4_Letter
		{
			get { return _notice4_Letter; }
			set 
			{ 
				if (value.Length > 7)
				{
					this._notice4_Letter = value.Substring(0, 7);
				}
				else
				{   
					this._notice4_Letter = GetAutoTrimmedField(value, 7); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Notice4_Days -

		public string Notice4_Days
		{
			get { return _notice4_Days; }
			set 
			{ 
				if (value.Length > 3)
				{
					this._notice4_Days = value.Substring(0, 3);
				}
				else
				{   
					this._notice4_Days = GetAutoTrimmedField(value, 3); 
				}
			}
		}
#endregion
		
		
		#region	+	Notice4_PenaltySPN -

		public string Notice4_PenaltySPN
		{
			get { return _notice4_PenaltySPN; }
			set 
			{ 
				if (value.Length > 1)
				{
					this._notice4_PenaltySPN = value.Substring(0, 1);
				}
				else
				{   
					this._notice4_PenaltySPN = GetAutoTrimmedField(value, 1); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Notice4_PenaltyAmount -

		public string Notice4_PenaltyAmount
		{
			get { return _notice4_PenaltyAmount; }
			set 
			{ 
				if (value.Length > 6)
				{
					this._notice4_PenaltyAmount = value.Substring(0, 6);
				}
				else
				{   
					this._notice4_PenaltyAmount = GetAutoTrimmedField(value, 6); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Notice5_Letter -

		public string Notice5_Letter
		{
			get { return _notice5_Letter; }
			set 
			{ 
				if (value.Length > 7)
				{
					this._notice5_Letter = value.Substring(0, 7);
				}
				else
				{   
					this._notice5_Letter = GetAutoTrimmedField(value, 7); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Notice5_Days -

		public string Notice5_Days
		{
			get { return _notice5_Days; }
			set 
			{ 
				if (value.Length > 3)
				{
					this._notice5_Days = value.Substring(0, 3);
				}
				else
				{   
					this._notice5_Days = GetAutoTrimmedField(value, 3); 
				}
			}
		}
#endregion
		
		
		#region	+	Notice5_PenaltySPN -

		public string Notice5_PenaltySPN
		{
			get { return _notice5_PenaltySPN; }
			set 
			{ 
				if (value.Length > 1)
				{
					this._notice5_PenaltySPN = value.Substring(0, 1);
				}
				else
				{   
					this._notice5_PenaltySPN = GetAutoTrimmedField(value, 1); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Notice5_PenaltyAmount -

		public string Notice5_PenaltyAmount
		{
			get { return _notice5_PenaltyAmount; }
			set 
			{ 
				if (value.Length > 6)
				{
					this._notice5_PenaltyAmount = value.Substring(0, 6);
				}
				else
				{   
					this._notice5_PenaltyAmount = GetAutoTrimmedField(value, 6); 
				}
			}
        }	
		#endregion
		
		
		#region	+	ReferAfter -

		/// <summary>
		/// Width 3, matching tFieldLength(20) and the 85–87 slice of the record.
		/// </summary>
		public string ReferAfter
		{
			get { return _referAfter; }
			set 
			{ 
				if (value.Length > 3)
				{
					this._referAfter = value.Substring(0, 3);
				}
				else
				{   
					this._referAfter = GetAutoTrimmedField(value, 3); 
				}
			}
        }	
		#endregion
		
		
		#region	+	TowBootAfter -

		public string TowBootAfter
		{
			get { return _towBootAfter; }
			set 
			{ 
				if (value.Length > 3)
				{
					this._towBootAfter = value.Substring(0, 3);
				}
				else
				{   
					this._towBootAfter = GetAutoTrimmedField(value, 3); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Filler1 -

		public string Filler1
		{
			get { return _filler1; }
			set 
			{ 
				if (value.Length > 3)
				{
					this._filler1 = value.Substring(0, 3);
				}
				else
				{   
					this._filler1 = GetAutoTrimmedField(value, 3); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Filler2 -

		public string Filler2
		{
			get { return _filler2; }
			set 
			{ 
				if (value.Length > 3)
				{
					this._filler2 = value.Substring(0, 3);
				}
				else
				{   
					this._filler2 = GetAutoTrimmedField(value, 3); 
				}
			}
        }	
		#endregion
		
		
		#region	+	LastNoticePrintingDate -

		/// <summary>
		/// Width 8, matching tFieldLength(24); the text is stored as given, with no date parsing.
		/// </summary>
		public string LastNoticePrintingDate
		{
			get { return _lastNoticePrintingDate; }
			set 
			{ 
				if (value.Length > 8)
				{
					this._lastNoticePrintingDate = value.Substring(0, 8);
				}
				else
				{   
					this._lastNoticePrintingDate = GetAutoTrimmedField(value, 8); 
				}
			}
        }	
		#endregion
		
		
		#region	+	LastOwnerLookupDate -

		public string LastOwnerLookupDate
		{
			get { return _lastOwnerLookupDate; }
			set 
			{ 
				if (value.Length > 8)
				{
					this._lastOwnerLookupDate = value.Substring(0, 8);
				}
				else
				{   
					this._lastOwnerLookupDate = GetAutoTrimmedField(value, 8); 
				}
			}
        }	
		#endregion
		
		
		#region	+	LastDateSealed -

		public string LastDateSealed
		{
			get { return _lastDateSealed; }
			set 
			{ 
				if (value.Length > 8)
				{
					this._lastDateSealed = value.Substring(0, 8);
				}
				else
				{   
					this._lastDateSealed = GetAutoTrimmedField(value, 8); 
				}
			}
        }	
		#endregion
		
		
		#region	+	Filler3 -

		/// <summary>
		/// Last field, width 7, occupying offsets 121–127 so that the record ends exactly at 128.
		/// </summary>
		public string Filler3
		{
			get { return _filler3; }
			set 
			{ 
				if (value.Length > 7)
				{
					this._filler3 = value.Substring(0, 7);
				}
				else
				{   
					this._filler3 = GetAutoTrimmedField(value, 7); 
				}
			}
        }	
		#endregion
			
		
        
		#region + Private Methods -

		 /// <summary>
		 /// Parsing state shared by PrepGetField and GetField across one tRecBuffer assignment.
		 /// </summary>
		 private string _recordToSplit;
		 /// <summary>
		 /// One-based position of the next slice; -1 means the text is used up and later GetField
		 /// calls return empty strings.
		 /// </summary>
		 private short _nextStartField;
		 /// <summary>
		 /// Build state filled by PrepAddToRecord and AddToRecord and read by GetRecord within one
		 /// tRecBuffer read.
		 /// </summary>
		 private string _recordToBuild;
		
		/// <summary>
		/// Called only for values no longer than fieldLength. With trimming on, spaces are removed
		/// from both ends, so the result can be shorter than the width; otherwise the result is
		/// exactly fieldLength characters.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}

			return fieldValue.PadRight(fieldLength);
		}
		
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}
		
		/// <summary>
		/// A positive length pads the field before appending; zero or negative, as tRecBuffer
		/// passes, appends it as given.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else 
			{
				this._recordToBuild = this._recordToBuild + field;
			}
		}
		
		/// <summary>
		/// The cursor is one-based, so GetField subtracts 1 before calling Substring.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}
		
		/// <summary>
		/// Trace for a 20-character text: fields 0–3 take offsets 0–6, 7–9, 10 and 11–16, and the
		/// cursor reaches 18. Field 4 asks for 7 characters from offset 17, Substring throws, and
		/// the catch sets the cursor to -1, so fields 4 onward read as empty, even though 3
		/// characters remained.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string lField = string.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						lField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);

						// For an exact 128-character record, the cursor reaches 129 after Filler3
						// and stops here. For longer text, characters past 128 are never read.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// Length zero or negative takes the rest of the text in one slice and ends
						// parsing.
						lField = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Covers a slice past the end of the text and a null text; parsing stops, and this
				// and every later field become empty.
				this._nextStartField = -1;
				return string.Empty;
			}

			return lField;
		}
		
		/// <summary>
		/// Pads a shorter build to smallestLength, e.g. a 100-character build becomes 128 with 28
		/// trailing spaces; a build at or over that length is returned unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string lRecord = string.Empty;

			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					lRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					lRecord = this._recordToBuild;
				}
			}
			else
			{
				lRecord = this._recordToBuild;
			}

			return lRecord;
		}		
		#endregion
        
    }
}
