/*
 * File-system utilities. They create folders, add trailing separators, read and write files and
 * streams, and map drive-letter paths to UNC paths through the current user's registry. They also
 * read a property from an MSI package through msi.dll and check a watch folder for flag files. An
 * instance holds only the disposed flag, which Dispose sets, so methods can be called in any
 * order. The MSI lookup opens the database, binds the property name into a one-field record, runs
 * a parameterized view, fetches one row, then closes each handle.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ServiceProcess;
using System.Text;
using Microsoft.Win32;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common
{
  public class FileHelper : IDisposable
  {
    private bool _disposed;

    [DllImport("msi.dll", SetLastError = true)]
    static extern UInt32 MsiOpenDatabase(string szDatabasePath, IntPtr phPersist, out IntPtr phDatabase);

    [DllImport("msi.dll", ExactSpelling = true)]
    static extern IntPtr MsiCreateRecord(uint cParams);

    [DllImport("msi.dll", CharSet = CharSet.Unicode)]
    static extern int MsiRecordSetString(IntPtr hRecord, int iField, string szValue);

    [DllImport("msi.dll", CharSet = CharSet.Unicode)]
    static extern int MsiDatabaseOpenViewW(IntPtr hDatabase,
        [MarshalAs(UnmanagedType.LPWStr)] String szQuery,
            out IntPtr phView);

    [DllImport("msi.dll", CharSet = CharSet.Unicode)]
    static extern int MsiViewExecute(IntPtr hView, IntPtr hRecord);

    [DllImport("msi.dll", CharSet = CharSet.Unicode)]
    static extern uint MsiViewFetch(IntPtr hView, out IntPtr hRecord);

    [DllImport("msi.dll", CharSet = CharSet.Unicode)]
    static extern int MsiRecordGetString(IntPtr hRecord, int iField,
            [Out] StringBuilder szValueBuf, ref int pcchValueBuf);

    [DllImport("msi.dll", ExactSpelling = true)]
    static extern uint MsiCloseHandle(IntPtr hAny);

    #region IDisposable

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        if (disposing)
        {
          _disposed = true;
        }
      }
    }

    #endregion IDisposable

    public void EnsureFolderExists(string folderName)
    {
      if (!Directory.Exists(folderName))
      {
        Directory.CreateDirectory(folderName);
      }
    }

    public string FixPath(string path)
    {
      // A null or empty path is returned unchanged, without a separator.
      if (!string.IsNullOrEmpty(path))
      {
        if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
          path += Path.DirectorySeparatorChar.ToString();
        }
      }

      return path;
    }

    public string GetFolderNameFromPath(string fullFileName)
    {
      return (Path.GetDirectoryName(fullFileName));
    }

    public string GetFileNameFromPath(string fullFileName)
    {
      return (Path.GetFileName(fullFileName));
    }

    public string ReadFile(string filename)
    {
      string result = string.Empty;

      // FileShare.ReadWrite lets the file be read while other processes have it open for writing.
      using (var fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      {
        using (var streamReader = new StreamReader(fileStream))
        {
          return (streamReader.ReadToEnd());
        }
      }
    }

    public string ReadMemoryStream(MemoryStream stream)
    {
      // It reads from the stream's current position, and disposing the reader also disposes the
      // caller's stream.
      using (var sr = new StreamReader(stream))
      {
        return (sr.ReadToEnd());
      }
    }

    public byte[] StreamToByteArray(Stream input)
    {
      // It copies from the current position to the end in 16 KB chunks.
      byte[] buffer = new byte[16 * 1024];

      using (MemoryStream ms = new MemoryStream())
      {
        int read;
        while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
        {
          ms.Write(buffer, 0, read);
        }
        return (ms.ToArray());
      }
    }

    public byte[] ReadBinaryFile(string filename)
    {
      byte[] data;

      using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
      {
        data = new Byte[fs.Length];
        fs.Read(data, 0, (int)fs.Length);
      }

      return (data);
    }

    public void OverwriteFile(string absoluteFileName, Stream fileData)
    {
      using (Stream destination = File.Create(absoluteFileName))
      {
        // It copies one byte at a time from the stream's current position. File.Create truncates
        // any existing file.
        for (int i = fileData.ReadByte(); i != -1; i = fileData.ReadByte())
        {
          destination.WriteByte((byte)i);
        }
      }
    }

    public void OverwriteFile(string absoluteFileName, string fileData)
    { 
      OverwriteFile(absoluteFileName, fileData, Encoding.UTF8);
    }

    public void OverwriteFile(string absoluteFileName, string fileData, Encoding characterEncoding)
    {
      OverwriteFile(absoluteFileName, characterEncoding.GetBytes(fileData));
    }

    public void OverwriteFile(string absoluteFileName, byte[] byteArray)
    {
      // FileMode.Create replaces any existing file with the new bytes.
      using (FileStream fs = new FileStream(absoluteFileName, FileMode.Create))
      {
        using (BinaryWriter w = new BinaryWriter(fs))
        {
          w.Write(byteArray);
        }
      }
    }

    public void AppendToFile(string absoluteFileName, string message)
    {
      // It creates the file if it is missing and adds the message plus a newline at the end.
      using (StreamWriter fs = new StreamWriter(absoluteFileName, true, Encoding.UTF8))
      {
        fs.WriteLine(message);
      }
    }

    public MemoryStream WriteStringToStream(string input)
    {
      return WriteStringToStream(input, Encoding.UTF8);
    }

    public MemoryStream WriteStringToStream(string input, Encoding characterEncoding)
    {
      return new MemoryStream(characterEncoding.GetBytes(input));
    }

    public string GetUNCPath(string path)
    {
      if (string.IsNullOrEmpty(path.Trim()))
      {
        return path;
      }

      if (path.StartsWith(@"\\"))
      {
        return path;
      }

      // A drive letter is looked up under HKCU\Network\<letter>. If Z: maps to \\srv\share, then
      // Z:\dir\f.txt becomes \\srv\share\dir\f.txt. An unmapped drive returns the path unchanged.
      if ((path.Length > 2) && (path.Substring(1, 1) == ":"))
      {
        var localDrive = path.Substring(0, 2);
        path = path.Substring(2);

        var networkKey = localDrive.Substring(0, 1);
        // GetValue returns null if the key is missing, and the empty-string default if the key
        // exists without RemotePath.
        var value = Registry.GetValue(@"HKEY_CURRENT_USER\Network\" + networkKey, "RemotePath", string.Empty);
        if (value != null)
        {
          var valueString = value.ToString();

          if (!string.IsNullOrEmpty(valueString))
          {
            return (valueString + path);
          }

          return (localDrive + path);
        }

        return (localDrive + path);
      }

      return path;
    }

    public bool IsNetworkDrive(string filePath)
    {
      var returnFlag = false;
      // The first two characters are used as the drive root, so the path must start with a drive
      // letter and colon.
      var driveInfo = new DriveInfo(filePath.Substring(0, 2));

      if (driveInfo.DriveType == DriveType.Network)
      {
        returnFlag = true;
      }

      return returnFlag;
    }

    public string GetMSIFileProperty(string fileName, string propertyName)
    {
      string returnValue = string.Empty;
      // The ? is bound to field 1 of the record created below. The property's value is read from
      // column 2 of the fetched row.
      var statement = "SELECT * FROM Property WHERE Property = ?";
      var database = IntPtr.Zero;
      IntPtr view;
      var record = IntPtr.Zero;
      // The value is read into a buffer of 255 characters.
      var value = new StringBuilder(255);
      var size = 255;

      MsiOpenDatabase(fileName, IntPtr.Zero, out database);
      record = MsiCreateRecord(1);
      MsiRecordSetString(record, 1, propertyName);
      MsiDatabaseOpenViewW(database, statement, out view);
      MsiViewExecute(view, record);
      MsiViewFetch(view, out record);
      MsiRecordGetString(record, 2, value, ref size);
      MsiCloseHandle(database);
      MsiCloseHandle(view);
      MsiCloseHandle(record);
      returnValue = value.ToString();

      if (propertyName == "ProductVersion")
      {
        var versionParts = returnValue.Split('.');
        if (versionParts.Length >= 3)
        {
          returnValue = versionParts[0] + "." + versionParts[1] + ".0." + versionParts[2];
        }
      }

      return returnValue;
    }

    public bool CheckForSystemDown(string watchFolder)
    {
      bool systemDown = false;

      // The flag file names are appended directly, so watchFolder needs a trailing separator (see
      // FixPath). The checks stop at the first flag found.
      if (File.Exists(watchFolder + EnumExtensions.GetAttribute<FlagFileType>(PerformEnumerationAttributeField.FileName, FlagFileType.SystemDown)))
      {
        systemDown = true;
      }

      if (!systemDown &&
          (File.Exists(watchFolder + EnumExtensions.GetAttribute<FlagFileType>(PerformEnumerationAttributeField.FileName, FlagFileType.ApplicationClosing))))
      {
        systemDown = true;
      }

      if (!systemDown &&
          (File.Exists(watchFolder + EnumExtensions.GetAttribute<FlagFileType>(PerformEnumerationAttributeField.FileName, FlagFileType.ApplicationRestarting))))
      {
        systemDown = true;
      }

      return systemDown;
    }

    public string GetRandomTempFile()
    {
      // It keeps drawing names until one is not in use. It returns only the path and creates no
      // file.
      String filePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

      while (File.Exists(filePath))
      {
        filePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      }

      return filePath;
    }
  }
}
