namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers
{

    #region Using Directives

    using System.Xml.Linq;
    using System.Collections.Generic;
    #endregion
    
    /// <summary>
    /// One dictionary shared by the whole process. Entries are never expired here, so each one
    /// stays until RemoveFromContinuationList is called for its key.
    /// </summary>
    class ContinuationHelper
    {
        #region Properties
        /// <summary>
        /// A "parking lot" for XDocuments that we need to access again within a state after it was initially accessed during an L1 Trigger.
        /// There is potential for this to get quite large for federal lists, so we do try to remove items after we're finished using them. 
        /// </summary>
        public static Dictionary<string, XDocument> ContinuationList 
        {
            get
            {
                // The lock covers only handing out the reference. Work on the returned dictionary
                // is serialized only while the caller holds this same lock, as the methods below
                // do.
                lock (typeof(ContinuationHelper))
                {
                    return _continuationList;
                }
            }
        }
        #endregion 

        #region Functions
        /// <summary>
        /// Retrieves an XDocument from the Continuation List that corresponds to the provided correlationID.
        /// </summary>
        public static XDocument GetDocFromContinuationList(string correlationID)
        {
            // The ContinuationList getter takes this lock again. Monitor locks are reentrant on
            // one thread, so the nesting does not deadlock.
            lock (typeof(ContinuationHelper))
            {
                XDocument doc;
                 
                // A null correlationID throws from the dictionary. An unknown one returns null.
                if(ContinuationList.ContainsKey(correlationID))
                {
                    ContinuationList.TryGetValue(correlationID, out doc);
                    return doc;  
                }
                return null;               
            }

        }
       
        /// <summary>
        /// Adds an XDocument to the Continuation list, if it is not already present in the list.
        /// </summary>
        public static void AddToContinuationList(string correlationID, XDocument doc)
        {
            lock (typeof(ContinuationHelper))
            {
                // A duplicate key is ignored: the first document stays and the new one is dropped.
                if(!ContinuationList.ContainsKey(correlationID))
                {
                    ContinuationList.Add(correlationID, doc);
                }
            }
        }

        /// <summary>
        /// Removes the correlation/XDocument pair from the Continuation list, if it is found in the list. 
        /// </summary>
        public static void RemoveFromContinuationList(string correlationID)
        {
            lock (typeof(ContinuationHelper))
            {
                // Removing an absent key does nothing.
                if(ContinuationList.ContainsKey(correlationID))
                {
                    ContinuationList.Remove(correlationID);
                }
            }
        }
        #endregion

        #region Members
        /// <summary>
        /// Keys use the default ordinal, case-sensitive string comparison.
        /// </summary>
        private static Dictionary<string, XDocument> _continuationList = new Dictionary<string, XDocument>();
        #endregion
    }
}
