using System;
using System.IO;
using System.Xml;
using System.Text;

namespace QuaveVik.Zalvero.CadExchange.Host.Profile
{
    /// <summary>
    /// A subclass of the Profile that resides in a single XML file on disk.
    /// It implements serializing to an XML file.
    /// </summary>
    public abstract class XmlBased : Profile
    {
        protected XmlBased()
                    : base()
        {
        }

        protected XmlBased(string fileName)
                    : base(fileName)
        {
        }

        /// <summary>
        /// The encoding is copied on top of what the base copies. The buffer is not copied, so the
        /// new profile starts unbuffered and reads from and writes to disk.
        /// </summary>
        protected XmlBased(XmlBased profile)
                    : base(profile)
        {
            _encoding = profile.Encoding;
        }

        internal XmlBuffer _buffer;

        ///<summary>
        /// If this object is being buffered, then the XmlDocument held by the
        /// buffer is returned.
        /// If this object is not being buffered, then a new instance is 
        /// returned, that's created from the disk file itself.
        /// If the file does not already exist, null is returned.
        ///</summary>
        protected XmlDocument GetXmlDocument()
        {
            // if we are buffering, then there is a locked XmlDocument already in place
            // Use it.
            if (_buffer != null)
            {
                // While buffering, every caller gets this same in-memory document, so edits
                // collect in one place instead of in separate copies loaded from the file.
                return _buffer.XmlDocument;
            }

            // A missing file gives null rather than an empty document, so callers must check for
            // null before editing.
            VerifyName();
            if (!File.Exists(Name))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(Name);
            return doc;
        }

        ///<summary>
        /// If this profile is being buffered, then this only causes the buffer
        /// to mark the file for saving when buffering is complete.
        /// Otherwise, it must also save the XmlDocument to disk.
        ///</summary>
        protected void Save(XmlDocument doc)
        {
            // if we are buffering, then flag the buffer to save this document
            // when we are done.  That's all we do.
            if (_buffer != null)
            {
                // The document reaches disk only when the buffer flushes. Edits must therefore be
                // made on the buffer's own document, because the doc passed in is not written
                // here.
                _buffer._needsFlushing = true;
                return;
            }
            doc.Save(Name);
        }

        ///<summary>
        /// Causes this Profile object to stop flushing the configuration file and
        /// keep it locked until Flush() or Dispose() is called.
        ///</summary>
        public XmlBuffer Buffer(bool lockFile)
        {
            // Later calls return the existing buffer, and their lockFile argument is ignored.
            if (_buffer == null)
            {
                _buffer = new XmlBuffer(this, lockFile);
            }
            return _buffer;
        }

        ///<summary>
        /// Causes this Profile object to stop flushing the configuration file and
        /// keep it locked until Flush() or Dispose() is called.
        ///</summary>
        public XmlBuffer Buffer()
        {
            return Buffer(true);
        }

        ///<summary>
        /// Returns true if the current configuration file is being buffered.
        ///</summary>
        public bool Buffering { get { return _buffer != null; } }

        private Encoding _encoding = UTF8Encoding.UTF8;
        ///<summary>
        /// The encodings of the config file
        /// Generally this needs to be UTF8
        ///</summary>
        public Encoding Encoding
        {
            get { return _encoding; }
            set
            {
                VerifyNotReadOnly();
                // Assigning the current value raises no events.
                if (_encoding == value)
                {
                    return;
                }
                // The first call is the "before" notification. A false result leaves the encoding
                // unchanged, and the "after" event is never raised.
                if (!RaiseChangeEvent(true, ProfileChangeType.Other, null, "Encoding", value))
                {
                    return;
                }
                _encoding = value;
                RaiseChangeEvent(false, ProfileChangeType.Other, null, "Encoding", value);
            }
        }
    }
}
