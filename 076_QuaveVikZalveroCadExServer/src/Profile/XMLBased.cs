/*
 * An abstract profile that keeps its data in an XML file named by Name. When an XmlBuffer is
 * attached, reads come from the buffer's document and writes only mark the buffer for flushing.
 * Without a buffer, every read reloads the file and every save writes it straight back. The
 * encoding defaults to UTF-8, is copied by the copy constructor, and is changed through a
 * before/after pair of change events.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace QuaveVik.Zalvero.CadEx.Server.Profile
{
    public abstract class XmlBased : Profile
    {
        internal XmlBuffer _buffer;
        private Encoding _encoding = Encoding.UTF8;

        protected XmlBased() {}
        protected XmlBased(string fileName)
            : base(fileName) {}

        protected XmlBased(XmlBased profile)
            : base(profile)
        {
            _encoding = profile.Encoding;
        }

        /// <summary>
        /// A buffered document takes priority over the disk. A missing file yields null rather than
        /// an empty document, so callers must handle null before editing.
        /// </summary>
        protected XmlDocument GetXmlDocument()
        {
            if (_buffer != null)
            {
                return _buffer.XmlDocument;
            }
            XmlDocument doc;
            VerifyName();
            if (File.Exists(Name))
            {
                doc = new XmlDocument();
                doc.Load(Name);
            }
            else
            {
                doc = null;
            }
            return doc;
        }

        protected void Save(XmlDocument doc)
        {
            if (_buffer != null)
            {
                // The buffer saves all of the changes as a batch when it is flushed.
                _buffer._needsFlushing = true;
            }
            else
            {
                // This overwrites the file named by Name immediately, and needs a non-null
                // document.
                doc.Save(Name);
            }
        }

        /// <summary>
        /// The buffer is created only once. lockFile matters only on that first call, and later
        /// calls return the existing buffer whatever flag they pass.
        /// </summary>
        public XmlBuffer Buffer(bool lockFile)
        {
            if (_buffer == null)
            {
                _buffer = new XmlBuffer(this, lockFile);
            }
            return _buffer;
        }

        public XmlBuffer Buffer()
        {
            return Buffer(true);
        }

        public bool Buffering
        {
            get { return _buffer != null; }
        }

        public Encoding Encoding
        {
            get
            {
                return _encoding;
            }
            set
            {
                // The value is stored only if the pre-change event call returns true. A second,
                // post-change call then announces it. Assigning the current encoding raises
                // nothing.
                VerifyNotReadOnly();
                if (_encoding != value)
                {
                    if (RaiseChangeEvent(true, ProfileChangeType.Other, null, "Encoding", value))
                    {
                        _encoding = value;
                        RaiseChangeEvent(false, ProfileChangeType.Other, null, "Encoding", value);
                    }
                }
            }
        }
    }
}
