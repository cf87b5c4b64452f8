using System;
using System.IO;
using System.Xml;

namespace QuaveVik.Zalvero.CadEx.Server.Profile
{
    /// <summary>
    /// What a profile change touched.
    /// </summary>
    public enum ProfileChangeType
    {
        Name,
        ReadOnly,
        SetValue,
        Other
    }

    /// <summary>
    /// A settings profile kept in one file: its name (the file path), a read-only flag and the
    /// change check that XmlBased raises before and after a change.
    /// </summary>
    public abstract class Profile
    {
        protected Profile()
        {
        }

        protected Profile(string fileName)
        {
            Name = fileName;
        }

        protected Profile(Profile profile)
        {
            Name = profile.Name;
            ReadOnly = profile.ReadOnly;
        }

        public string Name { get; set; }

        public bool ReadOnly { get; set; }

        protected void VerifyName()
        {
            if (string.IsNullOrEmpty(Name))
            {
                throw new InvalidOperationException("Operation not allowed because Name property is null or empty.");
            }
        }

        protected void VerifyNotReadOnly()
        {
            if (ReadOnly)
            {
                throw new InvalidOperationException("Operation not allowed because ReadOnly property is true.");
            }
        }

        /// <summary>
        /// Nothing here listens for changes, so every change may go ahead.
        /// </summary>
        protected bool RaiseChangeEvent(bool changing, ProfileChangeType changeType, string section, string entry, object value)
        {
            return true;
        }
    }

    /// <summary>
    /// Holds the profile's XML document in memory while buffering; Flush writes it back once
    /// something was saved into it.
    /// </summary>
    public class XmlBuffer : IDisposable
    {
        private readonly XmlBased _profile;
        internal bool _needsFlushing;

        internal XmlBuffer(XmlBased profile, bool lockFile)
        {
            _profile = profile;
            XmlDocument = new XmlDocument();
            if (File.Exists(profile.Name))
            {
                XmlDocument.Load(profile.Name);
            }
        }

        public XmlDocument XmlDocument { get; private set; }

        public void Flush()
        {
            if (_needsFlushing)
            {
                XmlDocument.Save(_profile.Name);
                _needsFlushing = false;
            }
        }

        public void Dispose()
        {
            Flush();
            _profile._buffer = null;
        }
    }
}
