/*
 * Gathers the records of one crash case from a set of data files into typed lists, one list per
 * record type. The two-argument constructor resets the lists, keeps the QuasaLin used to locate
 * each file, and calls LoadCase. LoadCase reads nine files in a fixed order through LoadRecords,
 * which passes each record's buffer to the matching AddNew method; that method rebuilds a fresh
 * object from the buffer and appends it. The case number 11-T-AC skips the files, and LoadTestCase
 * builds one synthetic record per type instead. On the file path, read failures end up as text in
 * ErrorListing instead of being thrown, and the loaded lists are then read through the public
 * properties.
 */
namespace QuaveVik.Zalvero.Rms.Crash.Export.Vt
{
  using QuaveVik.Zalvero.Common;
  using QuaveVik.Zalvero.Common.DataAccess;
  using QuaveVik.Zalvero.Common.Objects;
  using QuaveVik.Zalvero.ImportExport.Objects;
  using QuaveVik.Zalvero.Rms.Crash.Objects;
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Accident Wrapper Class
  /// </summary>
  public class VtAccidentCase : IDisposable
  {
    #region private variables
    /// <summary>
    /// Gives LoadRecords the path of each data file through DataFilePath. Only the loading
    /// constructor sets it, so a case built with the parameterless constructor has no data source.
    /// </summary>
    private QuasaLin _quasaLin;
    private bool _disposed = false;
    /// <summary>
    /// Holds the inverse of LoadCase's result, so it is true when loading reported failure.
    /// </summary>
    private bool _errorIndicator = false;
    /// <summary>
    /// Each list holds one record type for the current case, in the order its reader returned the
    /// records.
    /// </summary>
    private List<ACtrl> _actrlList = new List<ACtrl>();
    private List<AcVTCtrl> _acVTCtrlList = new List<AcVTCtrl>();
    private List<AcEntity> _acEntityList = new List<AcEntity>();
    private List<AcVTEnty> _acVTEntyList = new List<AcVTEnty>();
    private List<AcVeh> _acVehList = new List<AcVeh>();
    private List<AcVTVeh> _acVTVehList = new List<AcVTVeh>();
    private List<AcVTTruk> _acVTTrukList = new List<AcVTTruk>();
    private List<AcLink> _aclinkList = new List<AcLink>();
    private List<Other> _otherList = new List<Other>();

    // accident number
    private string _caseNum = "";

    // list of error messages
    private string _errorListing = "";

    #endregion
    #region constructors/destructors


    /// <summary>
    /// Loads nothing and sets no data source. The lists stay empty until a caller fills them or
    /// reads the Actrl or AcVTCtrl property.
    /// </summary>
    public VtAccidentCase()
    {
    }

    /// <summary>
    /// load the case
    /// </summary>
    /// <param name="caseNum"></param>
    /// <param name="quasaLin"></param>
    public VtAccidentCase(string caseNum, QuasaLin quasaLin)
    {
      // Initialize runs first so the loaders append to new lists. An exception from the test-case
      // path is not caught here and leaves the constructor.
      Initialize();
      _quasaLin = quasaLin;
      _errorIndicator = !LoadCase(caseNum);
    }

    #region IDisposable Members

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion

    /// <summary>
    /// Only marks the object as disposed; the record lists are left as they are. A second call
    /// finds _disposed set and does nothing.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        if (disposing)
        {
          _disposed = true;
        }
      }
    }
    #endregion constructors/destructors
    #region public properties

    public ACtrl Actrl
    {
      get
      {
        // Adds an empty ACtrl when nothing was loaded, so the getter never returns null. After
        // this read, ActrlList holds one item even for a case with no control record.
        if (this._actrlList.Count == 0)
        {
          this._actrlList.Add(new ACtrl());
        }
        return this._actrlList[0]; 
      }
    }

    public AcVTCtrl AcVTCtrl
    {
      get
      {
        // Same lazy default as Actrl, for AcVtCtrlList.
        if (this._acVTCtrlList.Count == 0)
        {
          this._acVTCtrlList.Add(new AcVTCtrl());
        }
        return this._acVTCtrlList[0];
      }
    }

    public List<ACtrl> ActrlList
    {
      get { return this._actrlList; }
    }

    public List<AcVTCtrl> AcVtCtrlList
    {
      get { return this._acVTCtrlList; }
    }

    public List<AcEntity> AcEntityList
    {
      get { return this._acEntityList; }
    }

    public List<AcVTEnty> AcVTEntyList
    {
      get { return this._acVTEntyList; }
    }

    public List<AcVeh> AcVehList
    {
      get { return this._acVehList; }
    }

    public List<AcVTVeh> AcVTVehList
    {
      get { return this._acVTVehList; }
    }

    public List<AcVTTruk> AcVTTrukList
    {
      get { return this._acVTTrukList; }
    }

    public List<AcLink> AcLinkList
    {
      get { return this._aclinkList; }
    }

    public List<Other> OtherList
    {
      get { return this._otherList; }
    }

    public string ErrorListing
    {
      get { return this._errorListing; }
    }
    #endregion
    #region object methods
    #region private methods
    /// <summary>
    /// Clears the error state and replaces eight of the record lists with new empty ones, so
    /// records from an earlier load are not mixed in.
    /// </summary>
    private void Initialize()
    {
      this._errorIndicator = false;
      this._errorListing = "";
      this._actrlList = new List<ACtrl>();
      this._acEntityList = new List<AcEntity>();
      this._acVTEntyList = new List<AcVTEnty>();
      this._acVehList = new List<AcVeh>();
      this._acVTVehList = new List<AcVTVeh>();
      this._acVTTrukList = new List<AcVTTruk>();
      this._aclinkList = new List<AcLink>();
      this._otherList = new List<Other>();
    }

    private bool LoadCase(string caseNum)
    {
      // This exact case number skips the data files; LoadTestCase fills the lists with synthesised
      // records, and exceptions it throws are not caught here.
      if (caseNum == "11-T-AC")
      {
        return LoadTestCase();
      }
      bool hasError = false;

      try
      {
        // Stored before any read because LoadRecords uses it both as the lookup value and in its
        // error messages.
        _caseNum = caseNum;
        // Files are read in this order, each appending to its own list. The first failure jumps to
        // the catch, so later files are not read, while lists already filled keep their records.
        this.LoadRecords("ACTRL", this.AddNewActrl);
        this.LoadRecords("ACVTCTRL", this.AddNewAcVTCtrl);
        this.LoadRecords("ACENTITY", this.AddNewAcEntity);
        this.LoadRecords("ACVTENTY", this.AddNewAcVTEnty);
        this.LoadRecords("ACVEH", this.AddNewAcVeh);
        this.LoadRecords("ACVTVEH", this.AddNewAcVTVeh);
        this.LoadRecords("ACVTTRUK", this.AddNewAcVTTruk);
        this.LoadRecords("ACLINK", this.AddNewAcLink);
        this.LoadRecords("OTHER", this.AddNewOther);
      }
      catch (Exception e)
      {
        // The reason is kept in ErrorListing. Callers learn of the failure from the false result.
        _errorListing += e.Message + (e.InnerException != null ? ": " + e.InnerException.Message : "");
        hasError = true;
      }

      // Example: if reading ACVEH fails for case C, ErrorListing gets "Error reading ACVEH for
      // case: C" plus ": " and the reader's own message, and false is returned.
      return !hasError;
    }

    /// <summary>
    /// Opens the reader for fileName at the path given by _quasaLin and lists records through a
    /// template object that carries the case number. Each returned record's raw buffer goes to
    /// addNewItem, which builds the object that is kept.
    /// </summary>
    private void LoadRecords(string fileName, Action<string> addNewItem)
    {
      try
      {
        // A name that matches no case reads nothing and returns without error.
        switch (fileName)
        {
          case "ACTRL":
            // The using block closes the reader even when GetList or the callback throws.
            using (ACtrlDALC dalc = new ACtrlDALC(_quasaLin.DataFilePath(fileName)))
            {
              ACtrl obj = new ACtrl();
              obj.AutoTrimFields = true;
              obj.AccidentNum = _caseNum;
              foreach (ACtrl item in dalc.GetList(obj, 0))
              {
                item.AutoTrimFields = true;
                // Only the buffer leaves this loop, so the lists hold objects rebuilt by the
                // AddNew methods, not the reader's own items.
                addNewItem(item.tRecBuffer);
              }
            }
            break;
          case "ACVTCTRL":
            using (AcVTCtrlDALC dalc = new AcVTCtrlDALC(_quasaLin.DataFilePath(fileName)))
            {
              AcVTCtrl obj = new AcVTCtrl();
              obj.AutoTrimFields = true;
              obj.AccidentNum = _caseNum;
              foreach (AcVTCtrl item in dalc.GetList(obj, 0))
              {
                item.AutoTrimFields = true;
                addNewItem(item.tRecBuffer);
              }
            }
            break;
          case "ACENTITY":
            using (AcEntityDALC dalc = new AcEntityDALC(_quasaLin.DataFilePath(fileName)))
            {
              AcEntity obj = new AcEntity();
              obj.AutoTrimFields = true;
              obj.AccidentNum = _caseNum;
              foreach (AcEntity item in dalc.GetList(obj, 0))
              {
                item.AutoTrimFields = true;
                addNewItem(item.tRecBuffer);
              }
            }
            break;
          case "ACVTENTY":
            using (AcVTEntyDALC dalc = new AcVTEntyDALC(_quasaLin.DataFilePath(fileName)))
            {
              AcVTEnty obj = new AcVTEnty();
              obj.AutoTrimFields = true;
              obj.AccidentNum = _caseNum;
              foreach (AcVTEnty item in dalc.GetList(obj, 0))
              {
                item.AutoTrimFields = true;
                addNewItem(item.tRecBuffer);
              }
            }
            break;
          case "ACVEH":
            using (AcVehDALC dalc = new AcVehDALC(_quasaLin.DataFilePath(fileName)))
            {
              AcVeh obj = new AcVeh();
              obj.AutoTrimFields = true;
              obj.AccidentNum = _caseNum;
              foreach (AcVeh item in dalc.GetList(obj, 0))
              {
                item.AutoTrimFields = true;
                addNewItem(item.tRecBuffer);
              }
            }
            break;
          case "ACVTVEH":
            using (AcVTVehDALC dalc = new AcVTVehDALC(_quasaLin.DataFilePath(fileName)))
            {
              AcVTVeh obj = new AcVTVeh();
              obj.AutoTrimFields = true;
              obj.AccidentNum = _caseNum;
              foreach (AcVTVeh item in dalc.GetList(obj, 0))
              {
                item.AutoTrimFields = true;
                addNewItem(item.tRecBuffer);
              }
            }
            break;
          case "ACVTTRUK":
            using (AcVTTrukDALC dalc = new AcVTTrukDALC(_quasaLin.DataFilePath(fileName)))
            {
              AcVTTruk obj = new AcVTTruk();
              obj.AutoTrimFields = true;
              obj.AccidentNum = _caseNum;
              foreach (AcVTTruk item in dalc.GetList(obj, 0))
              {
                item.AutoTrimFields = true;
                addNewItem(item.tRecBuffer);
              }
            }
            break;
          case "ACLINK":
            using (AcLinkDALC dalc = new AcLinkDALC(_quasaLin.DataFilePath(fileName)))
            {
              AcLink obj = new AcLink();
              obj.AutoTrimFields = true;
              obj.AccidentNum = _caseNum;
              foreach (AcLink item in dalc.GetList(obj, 0))
              {
                item.AutoTrimFields = true;
                addNewItem(item.tRecBuffer);
              }
            }
            break;
           case "OTHER":
            using (OtherDALC dalc = new OtherDALC(_quasaLin.DataFilePath(fileName)))
            {
              Other obj = new Other();
              obj.AutoTrimFields = true;
              // The OTHER template keys on Casenum rather than AccidentNum.
              obj.Casenum = _caseNum;
              foreach (Other item in dalc.GetList(obj, 0))
              {
                item.AutoTrimFields = true;
                addNewItem(item.tRecBuffer);
              }
            }
            break;
        }
      }
      catch(Exception e)
      {
        // Wraps every failure with the file name and case number and keeps the original as
        // InnerException, which LoadCase appends to ErrorListing.
        throw new Exception("Error reading " + fileName + " for case: " + _caseNum, e);
      }
    }

    /// <summary>
    /// Builds an ACtrl from a record buffer with field trimming on and appends it. Each AddNew
    /// method below does the same for its own type and list, and LoadCase passes them to
    /// LoadRecords as callbacks.
    /// </summary>
    private void AddNewActrl(string tRecBuffer)
    {
      // use using to dispose of the temporary new acctrl object
      using (ACtrl ac = new ACtrl())
      {
        ac.AutoTrimFields = true;
        ac.tRecBuffer = tRecBuffer;
        this._actrlList.Add(ac);
      }
    }

    private void AddNewAcVTCtrl(string tRecBuffer)
    {
      using (AcVTCtrl ac = new AcVTCtrl())
      {
        ac.AutoTrimFields = true;
        ac.tRecBuffer = tRecBuffer;
        this._acVTCtrlList.Add(ac);
      }
    }

    private void AddNewAcEntity(string tRecBuffer)
    {
      using (AcEntity ac = new AcEntity())
      {
        ac.AutoTrimFields = true;
        ac.tRecBuffer = tRecBuffer;
        this._acEntityList.Add(ac);
      }
    }

    private void AddNewAcVTEnty(string tRecBuffer)
    {
      using (AcVTEnty ac = new AcVTEnty())
      {
        ac.AutoTrimFields = true;
        ac.tRecBuffer = tRecBuffer;
        this._acVTEntyList.Add(ac);
      }
    }

    private void AddNewAcVeh(string tRecBuffer)
    {
      using (AcVeh ac = new AcVeh())
      {
        ac.AutoTrimFields = true;
        ac.tRecBuffer = tRecBuffer;
        this._acVehList.Add(ac);
      }
    }

    private void AddNewAcVTVeh(string tRecBuffer)
    {
      using (AcVTVeh ac = new AcVTVeh())
      {
        ac.AutoTrimFields = true;
        ac.tRecBuffer = tRecBuffer;
        this._acVTVehList.Add(ac);
      }
    }

    private void AddNewAcVTTruk(string tRecBuffer)
    {
      using (AcVTTruk ac = new AcVTTruk())
      {
        ac.AutoTrimFields = true;
        ac.tRecBuffer = tRecBuffer;
        this._acVTTrukList.Add(ac);
      }
    }

    private void AddNewAcLink(string tRecBuffer)
    {
      using (AcLink ac = new AcLink())
      {
        ac.AutoTrimFields = true;
        ac.tRecBuffer = tRecBuffer;
        this._aclinkList.Add(ac);
      }
    }

    private void AddNewOther(string tRecBuffer)
    {
      using (Other ac = new Other())
      {
        ac.AutoTrimFields = true;
        ac.tRecBuffer = tRecBuffer;
        this._otherList.Add(ac);
      }
    }

    /// <summary>
    /// Turns key into a two-character base-36 code: the quotient by 36 picks the first character
    /// and the remainder picks the second. Keys from 0 to 1295 give a code, while any other key
    /// makes Substring throw, and the swallowed exception leaves "!!".
    /// </summary>
    private string StampData(int key)
    {
      string sValue = "!!";
      try
      {
        // Example: key 37 gives 37 / 36 = 1, so "1", and 37 - 36 = 1, so "1", which yields "11";
        // key 10 gives "0A".
        sValue = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Substring(key / 36, 1) +
          "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Substring(key - (36 * (key / 36)), 1);
      }
      catch { }
      return sValue;
    }

    /// <summary>
    /// Builds one record of each of the nine types without reading any file. Every field gets a
    /// stamped placeholder, and the key fields are then set so the records belong to the same case
    /// and refer to entity and unit 1. It returns true when it finishes; any failure is rethrown to
    /// the caller.
    /// </summary>
    private bool LoadTestCase()
    {
      bool hasError = false;

      try
      {
        _caseNum = "11-T-AC";
        // Shared by all nine records, so each field of the case gets its own stamp in one running
        // sequence.
        int i = 0;
        string recBuffer = "";

        // Accident Control
        ACtrl actrl = new ACtrl();
        // tFieldName and tFieldLength take a 1-based key, while tSetFieldValue takes the 0-based
        // idx of the same field.
        for (short idx = 0; idx < actrl.tFieldCount; idx++)
        {
          short key = (short) (idx + 1);
          // Example: the first field of the first record becomes "00_" followed by its field name,
          // padded with '_' up to that field's length.
          recBuffer = this.StampData(i++) + "_" + actrl.tFieldName(key).PadRight(actrl.tFieldLength(key), '_');
          actrl.tSetFieldValue(idx, recBuffer);
        }
        // Written after the loop so these real-looking values replace the placeholders in the key
        // and date fields.
        actrl.AccidentNum = _caseNum;
        actrl.AccidentDate = "20110316";
        actrl.AccidentTime = "0900";
        actrl.ReportDate = "20110317";
        actrl.ApprovalDate = "20110316";
        this._actrlList.Add(actrl);

        // Accident Control Validation Exception
        AcVTCtrl acvtctrl = new AcVTCtrl();
        for (short idx = 0; idx < acvtctrl.tFieldCount; idx++)
        {
          short key = (short)(idx + 1);
          recBuffer = this.StampData(i++) + "_" + acvtctrl.tFieldName(key).PadRight(acvtctrl.tFieldLength(key), '_');
          acvtctrl.tSetFieldValue(idx, recBuffer);
        }
        acvtctrl.AccidentNum = _caseNum;
        this._acVTCtrlList.Add(acvtctrl);

        // Involved Entity
        AcEntity acentity = new AcEntity();
        for (short idx = 0; idx < acentity.tFieldCount; idx++)
        {
          short key = (short)(idx + 1);
          recBuffer = this.StampData(i++) + "_" + acentity.tFieldName(key).PadRight(acentity.tFieldLength(key), '_');
          acentity.tSetFieldValue(idx, recBuffer);
        }
        acentity.AccidentNum = _caseNum;
        // Entity number 1 matches the entity validation record and the link record below.
        acentity.EntityNum = "1";
        this._acEntityList.Add(acentity);

        // Involved Entity Validation Exception
        AcVTEnty acvtenty = new AcVTEnty();
        for (short idx = 0; idx < acvtenty.tFieldCount; idx++)
        {
          short key = (short)(idx + 1);
          recBuffer = this.StampData(i++) + "_" + acvtenty.tFieldName(key).PadRight(acvtenty.tFieldLength(key), '_');
          acvtenty.tSetFieldValue(idx, recBuffer);
        }
        acvtenty.AccidentNum = _caseNum;
        acvtenty.EntityNum = "1";
        this._acVTEntyList.Add(acvtenty);

        // Vehicle 
        AcVeh acveh = new AcVeh();
        for (short idx = 0; idx < acveh.tFieldCount; idx++)
        {
          short key = (short) (idx + 1);
          recBuffer = this.StampData(i++) + "_" + acveh.tFieldName(key).PadRight(acveh.tFieldLength(key), '_');
          acveh.tSetFieldValue(idx, recBuffer);
        }
        acveh.AccidentNum = _caseNum;
        // Unit number 1 is shared by the vehicle, vehicle validation, truck and link records.
        acveh.UnitNum = "1";
        this._acVehList.Add(acveh);

        // Vehicle Validation Exception
        AcVTVeh acvtveh = new AcVTVeh();
        for (short idx = 0; idx < acvtveh.tFieldCount; idx++)
        {
          short key = (short)(idx + 1);
          recBuffer = this.StampData(i++) + "_" + acvtveh.tFieldName(key).PadRight(acvtveh.tFieldLength(key), '_');
          acvtveh.tSetFieldValue(idx, recBuffer);
        }
        acvtveh.AccidentNum = _caseNum;
        acvtveh.UnitNum = "1";
        this._acVTVehList.Add(acvtveh);

        // Heavy Truck 
        AcVTTruk acvttruk = new AcVTTruk();
        for (short idx = 0; idx < acvttruk.tFieldCount; idx++)
        {
          short key = (short) (idx + 1);
          recBuffer = this.StampData(i++) + "_" + acvttruk.tFieldName(key).PadRight(acvttruk.tFieldLength(key), '_');
          acvttruk.tSetFieldValue(idx, recBuffer);
        }
        acvttruk.AccidentNum = _caseNum;
        acvttruk.UnitNum = "1";
        this._acVTTrukList.Add(acvttruk);

        // Link Relationship 
        AcLink aclink = new AcLink();
        for (short idx = 0; idx < aclink.tFieldCount; idx++)
        {
          short key = (short)(idx + 1);
          recBuffer = this.StampData(i++) + "_" + aclink.tFieldName(key).PadRight(aclink.tFieldLength(key), '_');
          aclink.tSetFieldValue(idx, recBuffer);
        }
        aclink.AccidentNum = _caseNum;
        // Sets the link's entity type, entity number and unit number to the values used by the
        // entity and vehicle records above.
        aclink.EntityType = "O";
        aclink.EntityNum = "1";
        aclink.UnitNum = "1";
        this._aclinkList.Add(aclink);

        // Override Case Number
        Other other = new Other();
        for (short idx = 0; idx < other.tFieldCount; idx++)
        {
          short key = (short)(idx + 1);
          recBuffer = this.StampData(i++) + "_" + other.tFieldName(key).PadRight(other.tFieldLength(key), '_');
          other.tSetFieldValue(idx, recBuffer);
        }
        // Other keys on Casenum, as in LoadRecords.
        other.Casenum = _caseNum;
        this._otherList.Add(other);
      }
      catch
      {
        // Rethrows after setting the flag, so the return below is reached only on success and
        // always yields true.
        hasError = true;
        throw;
      }

      return !hasError;
    }
    #endregion
    #endregion
  }
}
