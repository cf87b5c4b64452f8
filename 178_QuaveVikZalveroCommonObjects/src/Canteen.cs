/*
 * Maps a 300-character fixed-width text record onto 28 string properties and converts in both
 * directions. Getting tRecBuffer joins the properties in field-number order, each padded to its
 * width. Setting tRecBuffer slices the string from left to right and routes each slice through
 * tSetFieldValue into the property setters, which cut or pad it. tFieldName, tFieldByName,
 * tFieldStartPosition, tFieldLength and the value accessors all index the same 0–27 field order,
 * so adding or moving a field means changing every switch together. No field is parsed or checked
 * as a number or date; every value is kept as text.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
	#region attributes

	[System.Serializable()]

	#endregion attributes

	public class Canteen: System.IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		/// <summary>
		/// When true, setters store Trim()med values instead of width-padded ones; changing it
		/// through AutoTrimFields also reformats the values already held.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// Parsing state: _recordToSplit is the text being split and _nextStartField the 1-based
		/// index of its next unread character, or -1 once the text is used up or a slice failed. It
		/// persists between GetField calls, so PrepGetField must run first.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Accumulates the record while the tRecBuffer getter appends fields; PrepAddToRecord
		/// resets it at the start of each build.
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// Matches the total of the 28 widths in tFieldLength and the end of the last field: Filler
		/// starts at 261 and is 39 wide, and 261 + 39 = 300.
		/// </summary>
		private short _fixedRecordLength = 300;
		private int _fieldCount = 28;

		#region field names

		private string _canteenCode = string.Empty;
		private string _desc = string.Empty;
		private string _stockChangeDate = string.Empty;
		private string _stockChangeTime = string.Empty;
		private string _stockChangeID = string.Empty;
		private string _lastIssueNum = string.Empty;
		private string _comments = string.Empty;
		private string _modifiedID = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _reorderAmount = string.Empty;
		private string _currentAmount = string.Empty;
		private string _consumableYN = string.Empty;
		private string _chargeType = string.Empty;
		private string _doNotTrackInventoryYN = string.Empty;
		private string _price = string.Empty;
		private string _stockAdjust = string.Empty;
		private string _inventoryCheckedDate = string.Empty;
		private string _inventoryCheckedTime = string.Empty;
		private string _inventoryCheckedID = string.Empty;
		private string _inventoryChangedAndStockChangedYN = string.Empty;
		private string _lastIssueNumSetYN = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _filler = string.Empty;

		#endregion field names
	#region interface properties
		

		#region helper properties

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Assigning the buffer to itself re-parses every field, so held values switch
				// between padded and trimmed form; with trimming turned on, a Troop held as "A1 "
				// becomes "A1". Reading the buffer re-pads trimmed values first, so turning
				// trimming off restores the full widths.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		public string tRecBuffer
		{
			get
			{
				// Starting from an empty string is required because _recordToBuild keeps its
				// contents from the previous build.
				PrepAddToRecord();

				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						// Padding happens here rather than in AddToRecord, which is passed -1 and
						// so only appends; it matters when trimming has stored a value shorter
						// than its width.
						AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(i), -1);
					}
				}

				// Each held value is at most its width and is padded here, so the built string is
				// exactly 300 characters and GetRecord returns it unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Slicing is purely positional: field i takes the next tFieldLength(i) characters,
				// and characters past 300 are ignored. A 100-character record fills CanteenCode
				// through LastIssueNum (fields 0–5), because Comments would need characters up to
				// 153, and it leaves Comments and every later field blank.
				PrepGetField(value);

				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{
					// No Canteen field is named VarPortion, so the rest-of-record branch below is
					// never taken for this type.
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
		#endregion helper properties

		#region properties

		/// <summary>
		/// Gets or sets the CanteenCode field (max length = 10)
		/// </summary>
		/// <value>canteen code</value>
		public string CanteenCode
		{
			get
			{
				return _canteenCode;
			}
			set
			{
				// Overlong input is cut to 10 characters as it stands, with no trimming even when
				// AutoTrimFields is true; "  ABCDEFGHIJK" keeps its two leading spaces and loses
				// "IJK".
				if (value.Length > 10)
				{
					_canteenCode = value.Substring(0, 10);
				}
				else
				{
					_canteenCode = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Desc field (max length = 60)
		/// </summary>
		/// <value>canteen description</value>
		public string Desc
		{
			get
			{
				return _desc;
			}
			set
			{
				if (value.Length > 60)
				{
					_desc = value.Substring(0, 60);
				}
				else
				{
					_desc = GetAutoTrimmedField(value, 60);
				}
			}
		}

		/// <summary>
		/// Gets or sets the StockChangeDate field (max length = 8)
		/// </summary>
		/// <value>stock change date (YYYYMMDD)</value>
		public string StockChangeDate
		{
			get
			{
				return _stockChangeDate;
			}
			set
			{
				// Nothing checks the format; a 10-character value is simply cut to its first 8
				// characters.
				if (value.Length > 8)
				{
					_stockChangeDate = value.Substring(0, 8);
				}
				else
				{
					_stockChangeDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Gets or sets the StockChangeTime field (max length = 4)
		/// </summary>
		/// <value>stock change time (HHMM)</value>
		public string StockChangeTime
		{
			get
			{
				return _stockChangeTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_stockChangeTime = value.Substring(0, 4);
				}
				else
				{
					_stockChangeTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Gets or sets the StockChangeID field (max length = 7)
		/// </summary>
		/// <value>stock change id</value>
		public string StockChangeID
		{
			get
			{
				return _stockChangeID;
			}
			set
			{
				if (value.Length > 7)
				{
					_stockChangeID = value.Substring(0, 7);
				}
				else
				{
					_stockChangeID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Gets or sets the LastIssueNum field (max length = 4)
		/// </summary>
		/// <value>last issue number</value>
		public string LastIssueNum
		{
			get
			{
				return _lastIssueNum;
			}
			set
			{
				if (value.Length > 4)
				{
					_lastIssueNum = value.Substring(0, 4);
				}
				else
				{
					_lastIssueNum = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Comments field (max length = 60)
		/// </summary>
		/// <value>canteen comments</value>
		public string Comments
		{
			get
			{
				return _comments;
			}
			set
			{
				if (value.Length > 60)
				{
					_comments = value.Substring(0, 60);
				}
				else
				{
					_comments = GetAutoTrimmedField(value, 60);
				}
			}
		}

		/// <summary>
		/// Gets or sets the ModifiedID field (max length = 7)
		/// </summary>
		/// <value>modified id</value>
		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				if (value.Length > 7)
				{
					_modifiedID = value.Substring(0, 7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Troop field (max length = 3)
		/// </summary>
		/// <value>troop code</value>
		public string Troop
		{
			get
			{
				return _troop;
			}
			set
			{
				if (value.Length > 3)
				{
					_troop = value.Substring(0, 3);
				}
				else
				{
					_troop = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Barracks field (max length = 3)
		/// </summary>
		/// <value>barracks code</value>
		public string Barracks
		{
			get
			{
				return _barracks;
			}
			set
			{
				if (value.Length > 3)
				{
					_barracks = value.Substring(0, 3);
				}
				else
				{
					_barracks = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Gets or sets the ReorderAmount field (max length = 10)
		/// </summary>
		/// <value>reorder amount</value>
		public string ReorderAmount
		{
			get
			{
				return _reorderAmount;
			}
			set
			{
				if (value.Length > 10)
				{
					_reorderAmount = value.Substring(0, 10);
				}
				else
				{
					_reorderAmount = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Gets or sets the CurrentAmount field (max length = 10)
		/// </summary>
		/// <value>current amount</value>
		public string CurrentAmount
		{
			get
			{
				return _currentAmount;
			}
			set
			{
				if (value.Length > 10)
				{
					_currentAmount = value.Substring(0, 10);
				}
				else
				{
					_currentAmount = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Gets or sets the ConsumableYN field (max length = 1)
		/// </summary>
		/// <value>is the canteen item consumable</value>
		public string ConsumableYN
		{
			get
			{
				return _consumableYN;
			}
			set
			{
				// Single-character fields take only the first character of a longer value, so
				// "Yes" is stored as "Y"; an empty value becomes one space unless trimming is on.
				if (value.Length > 1)
				{
					_consumableYN = value.Substring(0, 1);
				}
				else
				{
					_consumableYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets the ChargeType field (max length = 1)
		/// </summary>
		/// <value>canteen item's charge type</value>
		public string ChargeType
		{
			get
			{
				return _chargeType;
			}
			set
			{
				if (value.Length > 1)
				{
					_chargeType = value.Substring(0, 1);
				}
				else
				{
					_chargeType = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets the DoNotTrackInventoryYN field (max length = 1)
		/// </summary>
		/// <value>should canteen inventory be tracked</value>
		public string DoNotTrackInventoryYN
		{
			get
			{
				return _doNotTrackInventoryYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_doNotTrackInventoryYN = value.Substring(0, 1);
				}
				else
				{
					_doNotTrackInventoryYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Price field (max length = 10)
		/// </summary>
		/// <value>price of the canteen item</value>
		public string Price
		{
			get
			{
				return _price;
			}
			set
			{
				// Amounts are held as text: with trimming off, "12.50" is stored as "12.50"
				// followed by five spaces, and nothing checks that it is numeric.
				if (value.Length > 10)
				{
					_price = value.Substring(0, 10);
				}
				else
				{
					_price = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Gets or sets the StockAdjust field (max length = 10)
		/// </summary>
		/// <value>the amount to be ajusted to the current stock.</value>
		public string StockAdjust
		{
			get
			{
				return _stockAdjust;
			}
			set
			{
				if (value.Length > 10)
				{
					_stockAdjust = value.Substring(0, 10);
				}
				else
				{
					_stockAdjust = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// Gets or sets the InventoryCheckedDate field (max length = 8)
		/// </summary>
		/// <value>inventory checked date (YYYYMMDD)</value>
		public string InventoryCheckedDate
		{
			get
			{
				return _inventoryCheckedDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_inventoryCheckedDate = value.Substring(0, 8);
				}
				else
				{
					_inventoryCheckedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Gets or sets the InventoryCheckedTime field (max length = 4)
		/// </summary>
		/// <value>inventory checked time (HHMM)</value>
		public string InventoryCheckedTime
		{
			get
			{
				return _inventoryCheckedTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_inventoryCheckedTime = value.Substring(0, 4);
				}
				else
				{
					_inventoryCheckedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Gets or sets the InventoryCheckedID field (max length = 7)
		/// </summary>
		/// <value>Unit Id of the performers of the inventory</value>
		public string InventoryCheckedID
		{
			get
			{
				return _inventoryCheckedID;
			}
			set
			{
				if (value.Length > 7)
				{
					_inventoryCheckedID = value.Substring(0, 7);
				}
				else
				{
					_inventoryCheckedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Gets or sets the InventoryChangedAndStockChangedYN field (max length = 1)
		/// </summary>
		/// <value>
		/// Has the stock been changed during the last canteen inventory session?
		/// </value>
		public string InventoryChangedAndStockChangedYN
		{
			get
			{
				return _inventoryChangedAndStockChangedYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_inventoryChangedAndStockChangedYN = value.Substring(0, 1);
				}
				else
				{
					_inventoryChangedAndStockChangedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets the LastIssueNumSetYN field (max length = 1)
		/// </summary>
		/// <value>indicator of whether or not the LastIssueNum is set for this canteen item</value>
		public string LastIssueNumSetYN
		{
			get
			{
				return _lastIssueNumSetYN;
			}
			set
			{
				if (value.Length > 1)
				{
					_lastIssueNumSetYN = value.Substring(0, 1);
				}
				else
				{
					_lastIssueNumSetYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Gets or sets the CreatedDate field (max length = 8)
		/// </summary>
		/// <value>created date (YYYYMMDD)</value>
		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Gets or sets the CreatedTime field (max length = 4)
		/// </summary>
		/// <value>created time (HHMM)</value>
		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Gets or sets the CreatedID field (max length = 7)
		/// </summary>
		/// <value>created by</value>
		public string CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				if (value.Length > 7)
				{
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Gets or sets the ModifiedDate field (max length = 8)
		/// </summary>
		/// <value>modified date (YYYYMMDD)</value>
		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Gets or sets the ModifiedTime field (max length = 4)
		/// </summary>
		/// <value>modified time (HHMM)</value>
		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Gets or sets the Filler field (max length = 39)
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				// Filler occupies the last 39 characters so that the record reaches 300; it is
				// read and written like any other field.
				if (value.Length > 39)
				{
					_filler = value.Substring(0, 39);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 39);
				}
			}
		}
		#endregion properties

		#endregion interface properties
		/// <summary>
		/// Constructor for Canteen
		/// </summary>
		public Canteen()
		{
		}

		#region interface methods

		#region IDisposable methods

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Disposal only sets the flag; the class holds nothing else to release, and the
			// disposing argument is not read.
			if(!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion IDisposable methods

		#region IZalveroCommonObject methods

		/// <summary>
		/// Returned names equal the property names; an unknown number gives an empty string, which
		/// no field uses.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0 :
					return "CanteenCode";
					
				case 1 :
					return "Desc";
					
				case 2 :
					return "StockChangeDate";
					
				case 3 :
					return "StockChangeTime";
					
				case 4 :
					return "StockChangeID";
					
				case 5 :
					return "LastIssueNum";
					
				case 6 :
					return "Comments";
					
				case 7 :
					return "ModifiedID";
					
				case 8 :
					return "Troop";
					
				case 9 :
					return "Barracks";
					
				case 10 :
					return "ReorderAmount";
					
				case 11 :
					return "CurrentAmount";
					
				case 12 :
					return "ConsumableYN";
					
				case 13 :
					return "ChargeType";
					
				case 14 :
					return "DoNotTrackInventoryYN";
					
				case 15 :
					return "Price";
					
				case 16 :
					return "StockAdjust";
					
				case 17 :
					return "InventoryCheckedDate";
					
				case 18 :
					return "InventoryCheckedTime";
					
				case 19 :
					return "InventoryCheckedID";
					
				case 20 :
					return "InventoryChangedAndStockChangedYN";
					
				case 21 :
					return "LastIssueNumSetYN";
					
				case 22 :
					return "CreatedDate";
					
				case 23 :
					return "CreatedTime";
					
				case 24 :
					return "CreatedID";
					
				case 25 :
					return "ModifiedDate";
					
				case 26 :
					return "ModifiedTime";
					
				case 27 :
					return "Filler";
					
				default :
					return string.Empty;
			}
		}

		/// <summary>
		/// Reverses tFieldName; the match is exact and case-sensitive, and any other name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "CanteenCode" :
					return 0;
					
				case "Desc" :
					return 1;
					
				case "StockChangeDate" :
					return 2;
					
				case "StockChangeTime" :
					return 3;
					
				case "StockChangeID" :
					return 4;
					
				case "LastIssueNum" :
					return 5;
					
				case "Comments" :
					return 6;
					
				case "ModifiedID" :
					return 7;
					
				case "Troop" :
					return 8;
					
				case "Barracks" :
					return 9;
					
				case "ReorderAmount" :
					return 10;
					
				case "CurrentAmount" :
					return 11;
					
				case "ConsumableYN" :
					return 12;
					
				case "ChargeType" :
					return 13;
					
				case "DoNotTrackInventoryYN" :
					return 14;
					
				case "Price" :
					return 15;
					
				case "StockAdjust" :
					return 16;
					
				case "InventoryCheckedDate" :
					return 17;
					
				case "InventoryCheckedTime" :
					return 18;
					
				case "InventoryCheckedID" :
					return 19;
					
				case "InventoryChangedAndStockChangedYN" :
					return 20;
					
				case "LastIssueNumSetYN" :
					return 21;
					
				case "CreatedDate" :
					return 22;
					
				case "CreatedTime" :
					return 23;
					
				case "CreatedID" :
					return 24;
					
				case "ModifiedDate" :
					return 25;
					
				case "ModifiedTime" :
					return 26;
					
				case "Filler" :
					return 27;
					
				default :
					return -1;
			}
		}

		/// <summary>
		/// Returns a field's 0-based offset, each one being the previous offset plus the previous
		/// width, e.g. StockChangeDate at 10 + 60 = 70. The parser never consults this table, so it
		/// must be kept consistent with tFieldLength.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0 :
					return 0;
					
				case 1 :
					return 10;
					
				case 2 :
					return 70;
					
				case 3 :
					return 78;
					
				case 4 :
					return 82;
					
				case 5 :
					return 89;
					
				case 6 :
					return 93;
					
				case 7 :
					return 153;
					
				case 8 :
					return 160;
					
				case 9 :
					return 163;
					
				case 10 :
					return 166;
					
				case 11 :
					return 176;
					
				case 12 :
					return 186;
					
				case 13 :
					return 187;
					
				case 14 :
					return 188;
					
				case 15 :
					return 189;
					
				case 16 :
					return 199;
					
				case 17 :
					return 209;
					
				case 18 :
					return 217;
					
				case 19 :
					return 221;
					
				case 20 :
					return 228;
					
				case 21 :
					return 229;
					
				case 22 :
					return 230;
					
				case 23 :
					return 238;
					
				case 24 :
					return 242;
					
				case 25 :
					return 249;
					
				case 26 :
					return 257;
					
				case 27 :
					return 261;
					
				// Unknown field numbers give offset 0, the same as CanteenCode, so the offset
				// alone cannot tell them apart.
				default :
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0 :
					return 10;
					
				case 1 :
					return 60;
					
				case 2 :
					return 8;
					
				case 3 :
					return 4;
					
				case 4 :
					return 7;
					
				case 5 :
					return 4;
					
				case 6 :
					return 60;
					
				case 7 :
					return 7;
					
				case 8 :
					return 3;
					
				case 9 :
					return 3;
					
				case 10 :
					return 10;
					
				case 11 :
					return 10;
					
				case 12 :
					return 1;
					
				case 13 :
					return 1;
					
				case 14 :
					return 1;
					
				case 15 :
					return 10;
					
				case 16 :
					return 10;
					
				case 17 :
					return 8;
					
				case 18 :
					return 4;
					
				case 19 :
					return 7;
					
				case 20 :
					return 1;
					
				case 21 :
					return 1;
					
				case 22 :
					return 8;
					
				case 23 :
					return 4;
					
				case 24 :
					return 7;
					
				case 25 :
					return 8;
					
				case 26 :
					return 4;
					
				case 27 :
					return 39;
					
				// Unknown numbers get width 0; the buffer loops never ask for one, since they stop
				// at tFieldCount - 1 = 27.
				default :
					return 0;
			}
		}

		/// <summary>
		/// Returns the held value, which is width-padded only when trimming is off; the buffer
		/// getter pads again, so either form builds correctly.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0 :
					return CanteenCode;
					
				case 1 :
					return Desc;
					
				case 2 :
					return StockChangeDate;
					
				case 3 :
					return StockChangeTime;
					
				case 4 :
					return StockChangeID;
					
				case 5 :
					return LastIssueNum;
					
				case 6 :
					return Comments;
					
				case 7 :
					return ModifiedID;
					
				case 8 :
					return Troop;
					
				case 9 :
					return Barracks;
					
				case 10 :
					return ReorderAmount;
					
				case 11 :
					return CurrentAmount;
					
				case 12 :
					return ConsumableYN;
					
				case 13 :
					return ChargeType;
					
				case 14 :
					return DoNotTrackInventoryYN;
					
				case 15 :
					return Price;
					
				case 16 :
					return StockAdjust;
					
				case 17 :
					return InventoryCheckedDate;
					
				case 18 :
					return InventoryCheckedTime;
					
				case 19 :
					return InventoryCheckedID;
					
				case 20 :
					return InventoryChangedAndStockChangedYN;
					
				case 21 :
					return LastIssueNumSetYN;
					
				case 22 :
					return CreatedDate;
					
				case 23 :
					return CreatedTime;
					
				case 24 :
					return CreatedID;
					
				case 25 :
					return ModifiedDate;
					
				case 26 :
					return ModifiedTime;
					
				case 27 :
					return Filler;
					
				default :
					return string.Empty;
			}
		}

		/// <summary>
		/// Each assignment goes through the property setter, so the width and trim rules apply;
		/// numbers outside 0–27 are ignored without error.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0 :
					CanteenCode = fieldValue;
					break;
					
				case 1 :
					Desc = fieldValue;
					break;
					
				case 2 :
					StockChangeDate = fieldValue;
					break;
					
				case 3 :
					StockChangeTime = fieldValue;
					break;
					
				case 4 :
					StockChangeID = fieldValue;
					break;
					
				case 5 :
					LastIssueNum = fieldValue;
					break;
					
				case 6 :
					Comments = fieldValue;
					break;
					
				case 7 :
					ModifiedID = fieldValue;
					break;
					
				case 8 :
					Troop = fieldValue;
					break;
					
				case 9 :
					Barracks = fieldValue;
					break;
					
				case 10 :
					ReorderAmount = fieldValue;
					break;
					
				case 11 :
					CurrentAmount = fieldValue;
					break;
					
				case 12 :
					ConsumableYN = fieldValue;
					break;
					
				case 13 :
					ChargeType = fieldValue;
					break;
					
				case 14 :
					DoNotTrackInventoryYN = fieldValue;
					break;
					
				case 15 :
					Price = fieldValue;
					break;
					
				case 16 :
					StockAdjust = fieldValue;
					break;
					
				case 17 :
					InventoryCheckedDate = fieldValue;
					break;
					
				case 18 :
					InventoryCheckedTime = fieldValue;
					break;
					
				case 19 :
					InventoryCheckedID = fieldValue;
					break;
					
				case 20 :
					InventoryChangedAndStockChangedYN = fieldValue;
					break;
					
				case 21 :
					LastIssueNumSetYN = fieldValue;
					break;
					
				case 22 :
					CreatedDate = fieldValue;
					break;
					
				case 23 :
					CreatedTime = fieldValue;
					break;
					
				case 24 :
					CreatedID = fieldValue;
					break;
					
				case 25 :
					ModifiedDate = fieldValue;
					break;
					
				case 26 :
					ModifiedTime = fieldValue;
					break;
					
				case 27 :
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Setting every field to an empty string leaves each one as spaces of its full width when
		/// trimming is off, so the buffer becomes 300 spaces; with trimming on they are empty
		/// strings.
		/// </summary>
		public void tClearRec()
		{
			for(short i = 0; i <= (this.tFieldCount - 1); i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					// Only the short type name is compared, not namespace or assembly. The
					// source's buffer is then fetched by reflection through this class's
					// tRecBuffer property and parsed in one step, so the copy holds the same 300
					// characters.
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
				// Any failure, such as a source of another class that shares the name, makes
				// GetValue throw; this record is then cleared by parsing an empty string, which
				// blanks all 28 fields.
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion IZalveroCommonObject methods

		#endregion interface methods
		
		#region protected and private methods

		/// <summary>
		/// Used by every setter for values no longer than the width; Trim removes white space at
		/// both ends, and PadRight never shortens.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if(_autoTrimFields == true)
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

		/// <summary>
		/// A positive fieldLength pads before appending; tRecBuffer passes -1, so the caller does
		/// the padding.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if(fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}

		private void PrepGetField(string entireRecord)
		{
			const short firstPos = 1;

			_recordToSplit = entireRecord;
			// Positions here are 1-based, unlike tFieldStartPosition, so GetField subtracts 1
			// before calling Substring.
			_nextStartField = firstPos;
		}

		private string GetField(short fieldLength)
		{
			const short eors = -1;

			string field = string.Empty;

			try
			{
				if(_nextStartField > 0)
				{
					// With the cursor at 94 and width 60 (Comments), the slice is Substring(93,
					// 60) and the cursor moves to 154; a string shorter than 153 characters makes
					// Substring throw instead.
					if(fieldLength > 0)
					{
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);

						// A cursor one past the end means all the text is consumed: after Filler
						// on a 300-character record it reaches 301, so it becomes -1 and any later
						// read returns empty.
						if(_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = eors;
						}
					}
					else
					{
						// A non-positive width takes everything that is left, for a field that
						// runs to the end of the record.
						field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = eors;
					}
				}
			}
			catch
			{
				// A failed slice, including one on a null record, ends parsing: the cursor becomes
				// -1, so this field and every later one come back empty instead of raising.
				_nextStartField = eors;

				return string.Empty;
			}

			return field;
		}

		private string GetRecord(short smallestLength)
		{
			string tempRecord = string.Empty;

			// Only short records are padded up to smallestLength; a longer one is returned as it
			// is, not cut. The Substring after PadRight keeps the result at exactly smallestLength
			// characters.
			if(_recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
					tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempRecord = _recordToBuild;
				}
			}
			else
			{
				tempRecord = _recordToBuild;
			}

			return tempRecord;
		}
		#endregion protected and private methods
	}
}
