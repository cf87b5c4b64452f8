using System;
using System.Collections;
using System.IO;
using System.Text;

namespace LInX_Interface.Utility
{
  public class ZalveroDiskDat : IDisposable
  {
    #region Private Attributes
    private bool _disposed = false;
    #endregion

    #region Private Objects
    private ArrayList diskArrayList = new ArrayList();
    #endregion

    #region Public Properties
    /// <summary>
    /// Returns the list of Actual Diskette IDs as a string array
    /// </summary>
    public Array Disk
    {
      get
      {
        // Returns a new string[] on each call. Index 0 is always the blank placeholder, so a
        // two-line DISK.DAT gives ["", id1, id2].
        return (string[])diskArrayList.ToArray(typeof(string));
      }
    }
    #endregion

    #region C'tors and D'tor
    /// <summary>
    /// Instantiates and instance of the ZalveroDiskDat Class
    /// </summary>
    /// <param name="callingSystemDirectory">the CallingSystem directory</param>
    public ZalveroDiskDat(string callingSystemDirectory)
    {
      ReadDiskDat(callingSystemDirectory);
    }
    #endregion

    #region IDisposable Implementation
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    protected virtual void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        if (disposing)
        {
          if (diskArrayList != null)
          {
            diskArrayList = null;
          }
        }
        _disposed = true;
      }
    }
    #endregion

    #region Private Methods
    #region ReadDiskDat
    /// <summary>
    /// Reads the Disk.Dat file and stores the disk ids in the internal array property.
    /// </summary>
    /// <param name="callingSystemDirectory">the CallingSystem directory</param>
    private void ReadDiskDat(string callingSystemDirectory)
    {
      //ALWAYS ADD THE FIRST ITEM TO THE ARRAY
      //BECAUSE THE ZALVERO MODULE IS USING A 1 BASED ARRAY
      diskArrayList.Clear();
      diskArrayList.Add("");

      // Adds the separator so "C:\Sys" becomes "C:\Sys\DISK.DAT" rather than "C:\SysDISK.DAT".
      if (!callingSystemDirectory.EndsWith(@"\"))
      {
        callingSystemDirectory += @"\";
      }

      // FileMode.Open makes a missing DISK.DAT throw out of the constructor. FileShare.Read lets
      // other processes keep reading the file.
      using (StreamReader diskIdLine = new StreamReader(new FileStream(callingSystemDirectory + "DISK.DAT", FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.UTF8))
      {
        string diskIdString = string.Empty;
        diskIdLine.BaseStream.Seek(0, SeekOrigin.Begin);
        while (diskIdLine.Peek() > -1)
        {
          // Blank lines are kept as entries, so each id's index equals its line number.
          diskIdString = diskIdLine.ReadLine().ToString();
          diskArrayList.Add(diskIdString);
        }
      }
    }
    #endregion
    #endregion
  }
}
