using System;
using System.IO;
using System.Reflection;

namespace QuaveVik.Zalvero.Common
{
  [Serializable]
  public class AssemblyInfo : IDisposable
  {
    #region Fields

    [NonSerialized] private AssemblyTitleAttribute _titleAttribute;
    [NonSerialized] private AssemblyDescriptionAttribute _descriptionAttribute;
    [NonSerialized] private AssemblyCompanyAttribute _companyAttribute;
    [NonSerialized] private AssemblyProductAttribute _productAttribute;
    [NonSerialized] private AssemblyCopyrightAttribute _copyrightAttribute;
    [NonSerialized] private AssemblyTrademarkAttribute _trademarkAttribute;
    [NonSerialized] private AssemblyVersionAttribute _versionAttribute;
    [NonSerialized] private AssemblyFileVersionAttribute _fileVersionAttribute;
    [NonSerialized] private string _executablePath = string.Empty;
    [NonSerialized] private string _executableName = string.Empty;

    private bool _disposed;

    #endregion Fields

    #region Constructors

    public AssemblyInfo(Assembly whichAssembly)
    {
      _titleAttribute = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(whichAssembly, typeof(AssemblyTitleAttribute));
      _descriptionAttribute = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(whichAssembly, typeof(AssemblyDescriptionAttribute));
      _companyAttribute = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(whichAssembly, typeof(AssemblyCompanyAttribute));
      _productAttribute = (AssemblyProductAttribute)Attribute.GetCustomAttribute(whichAssembly, typeof(AssemblyProductAttribute));
      _copyrightAttribute = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(whichAssembly, typeof(AssemblyCopyrightAttribute));
      _trademarkAttribute = (AssemblyTrademarkAttribute)Attribute.GetCustomAttribute(whichAssembly, typeof(AssemblyTrademarkAttribute));
      _versionAttribute = new AssemblyVersionAttribute(whichAssembly.GetName().Version.ToString());
      _fileVersionAttribute = (AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(whichAssembly, typeof(AssemblyFileVersionAttribute));
      _executablePath = Path.GetDirectoryName(whichAssembly.Location);
      if (!_executablePath.EndsWith(@"\"))
      {
        _executablePath += @"\";
      }
      _executableName = Path.GetFileNameWithoutExtension(whichAssembly.Location);
    }

    #endregion Constructors

    #region Properties

    public string Title
    {
      get { return _titleAttribute.Title; }
    }

    public string Description
    {
      get { return _descriptionAttribute.Description; }
    }

    public string Company
    {
      get { return _companyAttribute.Company; }
    }

    public string Product
    {
      get { return _productAttribute.Product; }
    }

    public string Copyright
    {
      get { return _copyrightAttribute.Copyright; }
    }

    public string Trademark
    {
      get { return _trademarkAttribute.Trademark; }
    }

    public string Version
    {
      get { return _versionAttribute.Version; }
    }

    public string FileVersion
    {
      get { return _fileVersionAttribute.Version; }
    }

    public string ExecutablePath
    {
      get { return _executablePath; }
    }

    public string ExecutableName
    {
      get { return _executableName; }
    }

    #endregion Properties

    #region Methods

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

    #endregion Methods
  }
}
