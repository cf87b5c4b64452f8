using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// The file object that _BaseDALC wraps: a BaseDATFile for any record layout, with the audit
    /// field positions, user and system set by the caller after the open.
    /// </summary>
    public class GenericDATFile : BaseDATFile
    {
        public GenericDATFile() : base() { }

        /// <summary>
        /// Opens fileName in path, with the time stamping of inserts and updates on or off.
        /// </summary>
        public BtrStatus OpenFile(string fileName, string path, BtrFileMode accessMode, bool enableTimestamp, int cacheTimeout)
        {
            IsTimeStampEnabled = enableTimestamp;
            return OpenFile(fileName, path, accessMode, cacheTimeout);
        }

        /// <summary>
        /// Byte positions of the created and modified stamp fields; -1 leaves a stamp out.
        /// </summary>
        public void SetRecordAuditFieldPositions(int createdDatePosition, int createdTimePosition, int createdIdPosition, int createdInSystemPosition, int modifiedDatePosition, int modifiedTimePosition, int modifiedIdPosition, int modifiedInSystemPosition)
        {
            _positionCreatedDate = createdDatePosition;
            _positionCreatedTime = createdTimePosition;
            _positionCreatedID = createdIdPosition;
            _positionCreatedInSystem = createdInSystemPosition;
            _positionModifiedDate = modifiedDatePosition;
            _positionModifiedTime = modifiedTimePosition;
            _positionModifiedID = modifiedIdPosition;
            _positionModifiedInSystem = modifiedInSystemPosition;
        }

        public void SetLoggedInPersonnelID(string userId)
        {
            OfficerID = userId;
        }

        public void SetLoggedInSystem(string systemId)
        {
            SystemID = systemId;
        }

        public BtrOpCode LastOperation
        {
            get { return _btrieve.LastOperation; }
        }
    }
}
