using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Business.Common
{
    /// <summary>
    /// Class to represent a list of data used for cache.
    /// </summary>
    public class ListCacheItem: IDisposable
    {
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public ListCacheItem() { }
        /// <summary>
        /// Constructor with list id and list data as parameters
        /// </summary>
        /// <param name="listId">list id</param>
        /// <param name="listData">list data</param>
        /// <param name="listTitle">the title to display on hover for this list</param>
        /// <param name="codeLength">short indicating the character length for codes</param>
        /// <param name="descriptionLength">short indicationg the character length for the descriptions</param>
        public ListCacheItem(string listId, Dictionary<string, string> listData, string listTitle, short codeLength, short descriptionLength) 
        {
            _listId = listId;
            // The caller's dictionary is stored by reference, not copied, so later changes the
            // caller makes to it show up in this item.
            _listData = listData;
            _listTitle = listTitle;
            _codeLength = codeLength;
            _descriptionLength = descriptionLength;
        }
        #endregion

        #region Properties

        #region ListTitle
        /// <summary>
        /// Starts empty so an item from the default constructor has a non-null id, but the full
        /// constructor stores whatever it is given, including null.
        /// </summary>
        private string _listId = string.Empty;
        /// <summary>
        /// List id of the list cache item
        /// </summary>
        public string ListId
        {
            get { return _listId; }
            set { _listId = value; }
        }
        private LookupTableType _tableType;
        /// <summary>
        /// Table type of the list cache item
        /// </summary>
        public LookupTableType TableType
        {
            get { return _tableType; }
            set { _tableType = value; }
        }
        private string _agencyCode = string.Empty;
        /// <summary>
        /// Agency code the list of the list cache item was read for
        /// </summary>
        public string AgencyCode
        {
            get { return _agencyCode; }
            set { _agencyCode = value; }
        }
        private string _listTitle = string.Empty;
        /// <summary>
        /// Hover title of the list cache item
        /// </summary>
        public string ListTitle
        {
            get { return _listTitle; }
            set { _listTitle = value; }
        }
        #endregion

        #region CodeLength
        /// <summary>
        /// Has no initializer, so it is null after the default constructor and after Dispose;
        /// readers of ListData must allow for null.
        /// </summary>
        private Dictionary<string, string> _listData;
        /// <summary>
        /// Data for this list cache item
        /// </summary>
        public Dictionary<string, string> ListData
        {
            get { return _listData; }
            set { _listData = value; }
        }

        /// <summary>
        /// Stays zero unless set; no range check is made on either length.
        /// </summary>
        private short _codeLength;
        /// <summary>
        /// Character length for the codes of this list cache item
        /// </summary>
        public short CodeLength
        {
            get { return _codeLength; }
            set { _codeLength = value; }
        }
        #endregion
        #region ListSource
        private short _descriptionLength;
        /// <summary>
        /// Character length for the descriptions of this list cache item
        /// </summary>
        public short DescriptionLength
        {
            get { return _descriptionLength; }
            set { _descriptionLength = value; }
        }


        private LookupTableListSourceType _listSource;
        /// <summary>
        /// List Source Type
        /// </summary>
        public LookupTableListSourceType ListSource
        {
            get { return _listSource; }
            set { _listSource = value; }
        }
        #endregion

        private long _lookupElapsedTime;
        /// <summary>
        /// Lookup elapsed time
        /// </summary>
        public long LookupElapsedTime
        {
            get { return _lookupElapsedTime; }
            set { _lookupElapsedTime = value; }
        }
        #endregion

        #region Methods
        #region IDisposable Members

        ///<summary>
        ///Dispose method
        ///</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        private bool _disposed;

        private void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls do nothing after the first.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_listData != null)
                    {
                        // Only this item's reference is dropped; the dictionary is not cleared, so
                        // other holders of it keep their entries.
                        _listData = null;
                    }
                }
                _disposed = true;
            }
        }
        #endregion
    }
}
