/*
 * Serves lookup tables as ListCacheItem objects. Codes and descriptions come through
 * LookupDataManager, and titles and field lengths come from a TABLES CSV file. Lists read from
 * disk are kept in memory for later calls. GetList chooses between a cached copy and a fresh read,
 * replaces any older entry for the same list, and sorts the result by code or description. Disk
 * reads put a blank entry first, and a list with nothing beyond that entry is returned as null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.DataObjects;
using System.Diagnostics;

namespace QuaveVik.Zalvero.Business.Common
{
/// <summary>
/// Entries are keyed by ListId, the table number, together with the table type and the agency code,
/// so two types or agencies with the same number each have their own cache entry.
/// </summary>
public class ListCache : IDisposable
{
  #region IDisposable Implementation

  private bool disposed = false;

  private QuasaLin _quasaLin;
  /// <summary>
  /// Shared by every GetList call. Items are handed out by reference, so the sorting in GetList
  /// also reorders the cached copy.
  /// </summary>
  private List<ListCacheItem> _cacheList;

  public ListCache(QuasaLin quasaLin)
  {
    this._quasaLin = quasaLin;
    this._cacheList = new List<ListCacheItem>();
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
  protected internal void Dispose(bool disposing)
  {
    if(!this.disposed)
    {
      if(disposing)
      {
        if(this._cacheList != null)
        {
          this._cacheList = null;
        }

        if(this._quasaLin != null)
        {
          this._quasaLin = null;
        }
      }

      this.disposed = true;
    }
  }
  #endregion

  public List<ListCacheItem> CacheList
  {
    get { return this._cacheList; }
  }

  public ListCacheItem GetList(LookupTableType tableType, string tableNumber, string agencyCodeToUse)
  {
    return this.GetList(tableType, tableNumber,  LookupTableListSourceType.Cache, LookupTableSortFieldType.Code, agencyCodeToUse);
  }

  /// <summary>
  /// A Disk source always rereads; otherwise a matching cached entry is used, and a miss reads from
  /// disk. Header data is looked up first in TABLES.&lt;current system&gt; and, when the table is
  /// not found there, in TABLES.&lt;department state&gt;.
  /// </summary>
  public ListCacheItem GetList(LookupTableType tableType, string tableNumber,  LookupTableListSourceType listSource, LookupTableSortFieldType sortBy, string agencyCodeToUse)
  {
    Stopwatch swForSingleList = new Stopwatch();
    swForSingleList.Start();

    ListCacheItem listCacheItem = new ListCacheItem();

    listCacheItem.ListId = tableNumber;
    listCacheItem.TableType = tableType;
    listCacheItem.AgencyCode = agencyCodeToUse;

    if(listSource == LookupTableListSourceType.Disk)
    {
      this.GetListFromDisk(tableType, tableNumber, ref listCacheItem, agencyCodeToUse);
      string TablesHeaderFile = System.IO.Path.Combine(_quasaLin.StartingPath, "TABLES." + _quasaLin.CurrentSystem.ToString());
      if(!this.GetListHeader(TablesHeaderFile, tableType, tableNumber, ref listCacheItem))
      {
        TablesHeaderFile = System.IO.Path.Combine(_quasaLin.StartingPath, "TABLES." + _quasaLin.Depart.State);
        this.GetListHeader(TablesHeaderFile, tableType, tableNumber, ref listCacheItem);
      }
    }
    else if(this._cacheList.Exists(item => IsSameList(item, tableType, tableNumber, agencyCodeToUse)))
    {
      this.GetListFromCache(tableType, tableNumber, ref listCacheItem, agencyCodeToUse);
    }
    else
    {
      this.GetListFromDisk(tableType, tableNumber, ref listCacheItem, agencyCodeToUse);
      string TablesHeaderFile = System.IO.Path.Combine(_quasaLin.StartingPath, "TABLES." + _quasaLin.CurrentSystem.ToString());
      if(!this.GetListHeader(TablesHeaderFile, tableType, tableNumber, ref listCacheItem))
      {
        TablesHeaderFile = System.IO.Path.Combine(_quasaLin.StartingPath, "TABLES." + _quasaLin.Depart.State);
        this.GetListHeader(TablesHeaderFile, tableType, tableNumber, ref listCacheItem);
      }
    }

    // Only disk results are stored. Any entry with the same number, type and agency is removed
    // first, so each key keeps a single entry.
    if((listCacheItem.ListSource == LookupTableListSourceType.Disk) && (listCacheItem.ListData.Count > 0))
    {
      if(_cacheList.Exists(item => IsSameList(item, tableType, tableNumber, agencyCodeToUse)))
        _cacheList.RemoveAll(item => IsSameList(item, tableType, tableNumber, agencyCodeToUse));
      _cacheList.Add(listCacheItem);
    }

    // A list holding only the blank top row, or no rows, returns null. In Code order the blank key
    // comes first, because the empty string sorts before any other.
    if((listCacheItem.ListData != null) && (listCacheItem.ListData.Count > 1))
    {
      switch(sortBy)
      {
        case LookupTableSortFieldType.Code:
          listCacheItem.ListData = listCacheItem.ListData.OrderBy(entry => entry.Key).ToDictionary(pair => pair.Key, pair => pair.Value);
          break;
        case LookupTableSortFieldType.Description:
          listCacheItem.ListData = listCacheItem.ListData.OrderBy(entry => entry.Value).ToDictionary(pair => pair.Key, pair => pair.Value);
          break;
        default:
          break;
      }
    }
    else
    {
      return null;
    }
    swForSingleList.Stop();
    // The elapsed time is stored on the returned item, which is also the cached object once
    // cached.
    listCacheItem.LookupElapsedTime = swForSingleList.ElapsedMilliseconds;
    return listCacheItem;
  }

  /// <summary>
  /// Scans the CSV rows for the first one whose column 0 equals the table number and whose column 4
  /// equals the table type's integer value. It then copies the title, code length and description
  /// length from columns 1 to 3. Returns false when no row matches and leaves those fields
  /// unchanged; a length that is not a number makes Int16.Parse throw.
  /// </summary>
  private bool GetListHeader(string tableHeaderFile, LookupTableType tableType, string tableNumber, ref ListCacheItem listCacheItem)
  {
    bool listFound = false;

    using(FileHelper tablesFH = new FileHelper())
    {
      using(CSVHelper tablesCSVH = new CSVHelper(tablesFH.ReadFile(tableHeaderFile), ","))
      {
        foreach(string[] theRow in tablesCSVH)
        {
          if(theRow[0] == tableNumber)
          {
            if(theRow[4] == ((int)tableType).ToString())
            {
              listFound = true;
              listCacheItem.ListTitle = theRow[1];
              listCacheItem.CodeLength = Int16.Parse(theRow[2]);
              listCacheItem.DescriptionLength = Int16.Parse(theRow[3]);
              break;
            }
          }
        }
      }
    }

    return listFound;
  }

  // A cached list is the one asked for when its number, type and agency code all match.
  private static bool IsSameList(ListCacheItem item, LookupTableType tableType, string tableNumber, string agencyCode)
  {
    return item.ListId == tableNumber && item.TableType == tableType && item.AgencyCode == agencyCode;
  }

  private void GetListFromCache(LookupTableType tableType, string tableNumber, ref ListCacheItem cachedItem, string agencyCodeToUse)
  {
    // Replaces the caller's new item with the cached instance; GetList confirms a match exists
    // before calling this.
    cachedItem = this._cacheList.Find(item => IsSameList(item, tableType, tableNumber, agencyCodeToUse));
    cachedItem.ListSource = LookupTableListSourceType.Cache;
  }

  private void GetListFromDisk(LookupTableType tableType, string tableNumber, ref ListCacheItem cachedItem, string agencyCodeToUse)
  {
    cachedItem.ListSource = LookupTableListSourceType.Disk;
    //Start with an empty top row.
    cachedItem.ListData = new Dictionary<string, string>();
    cachedItem.ListData.Add(string.Empty, string.Empty);

    Dictionary<string, string> newDictionary = null;

    using(LookupDataManager lookupDataManager = new LookupDataManager(this._quasaLin))
    {
      newDictionary = lookupDataManager.GetLookupTable(tableType, tableNumber, agencyCodeToUse);
    }

    // A lookup entry with an empty key would collide with the blank row, and Dictionary.Add throws
    // on a duplicate key.
    foreach(KeyValuePair<string, string> entry in newDictionary)
    {
      cachedItem.ListData.Add(entry.Key, entry.Value);
    }
  }
}
}
