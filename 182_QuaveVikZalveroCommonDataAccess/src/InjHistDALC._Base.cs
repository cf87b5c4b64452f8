using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
public partial class InjHistDALC : _BaseDALC
{
    #region Constructors

    /// <summary>
    ///     Initializes a new instance of the InjHistDALC class.
    /// </summary>
    public InjHistDALC()
    {
    }

    /// <summary>
    ///     Initializes a new instance of the InjHistDALC class and opens a reference to the
    ///     underlying DAT file.
    /// </summary>
    /// <param name="datFileName"> Name of the DAT file. </param>
    /// <param name="userId"> Provides unique identifier representing the user. </param>
    /// <param name="enableTimestamp"> Indicates whether the DAT file should timestamp modified records. </param>
    /// <param name="accessMode">Btrieve file access mode</param>
    /// <param name="cacheTimeout">Timeout for the Cache - Default value is -1</param>
    /// <param name="systemId">Identifier representing the system</param>
    /// <exception cref="System.IO.IOException">Thrown when there is an error opening the DAT file.</exception>
    /// <exception cref="System.IO.FileNotFoundException">Thrown when the DAT file cannot be found.</exception>
    public InjHistDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                     BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
    {
        // Open the DAT file
        OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

        // Check the status
        switch (_btrStatus)
        {
        // An ok status is the only way out of this constructor without an exception. The
        // parameterless constructor opens nothing, so any later call on that instance needs
        // OpenFile first.
        case BtrStatus.ok:
            break;

        // A missing file gets its own exception type so callers can tell it apart from other open
        // failures.
        case BtrStatus.fileNotFound:
            throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);

        // Every other open failure becomes an IOException that carries the status value.
        default:
            throw new System.IO.IOException("Unable to open file '" + datFileName +
                                          "'.  LastStatus = '" + _btrStatus + "'");
        }
    }

    #endregion
}
}
