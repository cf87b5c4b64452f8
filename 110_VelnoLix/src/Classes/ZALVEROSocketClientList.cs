using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
namespace VelnoLix.Classes {
    /// <summary>
    /// Holds socket clients sorted by client number. Only Dispose takes a lock, so callers must
    /// keep changes and sends off concurrent threads.
    /// </summary>
    public class ZALVEROSocketClientList : IEnumerable, IDisposable
    {
        //The Array of ZALVEROSocketClient's, this is the list
        private List<ZALVEROSocketClient> m_ZALVEROSocketClientList;

        /// <summary>
        /// Socket client list Constructor
        /// </summary>
        public ZALVEROSocketClientList()
        {
            m_ZALVEROSocketClientList = new List<ZALVEROSocketClient>();
        }
        /// <summary>
        /// Runs for both Dispose and the finalizer and stops each client's listener and socket; the
        /// clients stay in the list.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            foreach (ZALVEROSocketClient c in m_ZALVEROSocketClientList)
            {
                c.SocketListenerStop();
                // ZalveroSocketClient itself does not implement IDisposable, so this only reaches
                // derived types that do.
                IDisposable disposableClient = c as IDisposable;
                if (disposableClient != null)
                    disposableClient.Dispose();
            }
        }
        #region IDisposable Members
        void IDisposable.Dispose()
        {
            lock (this)
            {
                // Take this object off the finalization queue
                // and prevent finalization code for this object
                // from executing a second time.
                GC.SuppressFinalize(this);
                // Dispose of unmanaged resources.
                Dispose(true);

            }
        }
        #endregion
        // This destructor will run only if the Dispose method 
        // does not get called.
        // It gives your base class the opportunity to finalize.
        // Do not provide destructors in types derived from this class.
        ~ZALVEROSocketClientList()
        {
            Dispose(false);
        }

        // Add a client to the list.
        public virtual void Add(ZALVEROSocketClient newZALVEROSocketClient)
        {
            //add the new client to the list
            m_ZALVEROSocketClientList.Add(newZALVEROSocketClient);
            // Sorting after every add keeps the first entry the lowest client number, which
            // sendData falls back to.
            this.Sort();
        }
        // Remove a client from the list by client number
        public virtual void Remove(int clientNumber)
        {
            // Removes every client with that number, since Add allows duplicates. Removing does
            // not stop a listener or close a socket.
            m_ZALVEROSocketClientList.RemoveAll(socketClient => socketClient.ZALVEROClientNumber == clientNumber);
        }
        // Indexer declaration
        // If index is out of range, the List will raise an exception.
        public virtual ZALVEROSocketClient this[int Index]
        {
            get
            {
                return m_ZALVEROSocketClientList[Index];
            }
        }
        public virtual ZALVEROSocketClient getSocketClient(int clientNumber)
        {
            foreach (ZALVEROSocketClient s in m_ZALVEROSocketClientList)
            {
                if (s.ZALVEROClientNumber == clientNumber)
                {
                    return s;
                }
            }
            return null;
        }
        /// <summary>
        /// Sends to every client with the number; if none matches, sends to the first,
        /// lowest-numbered client. Returns false only when the list is empty.
        /// </summary>
        public bool sendData(int clientNumber, byte[] bytData, bool blnAddDelims)
        {
            bool retVal = false;
            foreach (ZALVEROSocketClient s in m_ZALVEROSocketClientList)
            {
                if (s.ZALVEROClientNumber == clientNumber)
                {
                    s.Send(bytData, blnAddDelims);
                    retVal = true;
                }
            }
            //No matching client, send it to the first one in the list
            if (!retVal)
            {
                foreach (ZALVEROSocketClient s in m_ZALVEROSocketClientList)
                {
                    s.Send(bytData, blnAddDelims);
                    return true;
                }
            }
            return retVal;
        }
        public bool sendData(int clientNumber, string strData, bool blnAddDelims)
        {

            byte[] bytData = new System.Text.ASCIIEncoding().GetBytes(strData);
            return this.sendData(clientNumber, bytData,blnAddDelims);
        }
        public int Count
        {
            get
            {
                return m_ZALVEROSocketClientList.Count;
            }
        }
        public void Sort()
        {
            m_ZALVEROSocketClientList.Sort(
                 delegate(ZALVEROSocketClient f1, ZALVEROSocketClient f2)
                 {
                     return f1.ZALVEROClientNumber.CompareTo(f2.ZALVEROClientNumber);
                 });

        }

        public void Clear()
        {
            m_ZALVEROSocketClientList.Clear();
        }
        #region IEnumerable Members
        /// <summary>
        /// Walks by index, so removing items while enumerating skips entries instead of throwing.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < m_ZALVEROSocketClientList.Count; i++)
                yield return m_ZALVEROSocketClientList[i];
        }
        #endregion
    }
}
