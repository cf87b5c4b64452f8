using System;

namespace BELVANIX.Xml {
    /// <summary>
    /// Really just a string wrapper to manipulate XPath statements.
    /// </summary>
    public class XPath {
        /// <summary>
        /// The path is never changed after construction. Methods return a new instance, or this
        /// when nothing changes.
        /// </summary>
        public string Path {
            get; private set;
        }
        public XPath(string xpath) {
            Path = xpath;
        }
        /// <summary>
        /// Takes off <paramref name="relativePath"/> from Path.
        /// 
        /// If target does not exist, returns null.
        /// </summary>
        /// <param name="relativePath"></param>
        /// <returns></returns>
        public XPath MakeRelative(string relativePath) {
            if (string.IsNullOrEmpty(relativePath)) {
                return this;
            }
            // The match is the first occurrence anywhere, not only a prefix. For example, "x/a/b"
            // with "a/" gives "b".
            int off = Path.IndexOf(relativePath);
            if (off == -1) {
                return null;
            }
            return new XPath(Path.Substring(off+relativePath.Length, Path.Length - (off + relativePath.Length)));
        }

        public XPath Leaf {
            get {
                if (Path == null) return null;
                // "a/b/c" gives "c". A path with no slash returns this same instance.
                int lidx = Path.LastIndexOf('/');
                if (lidx == -1) return this;
                return new XPath(Path.Substring(lidx + 1, Path.Length - (lidx + 1)));
            }
        }
        /// <summary>
        /// Does not insert a '/' ... so it can be xpath to any level.
        /// </summary>
        /// <param name="appendString"></param>
        /// <returns></returns>
        public XPath Append(string appendString) {
            // No separator is inserted, so "a/b" plus "[1]" gives "a/b[1]".
            if (string.IsNullOrEmpty(appendString)) {
                return this;
            }else {
                return new XPath(Path + appendString);
            }
        }

        public string Branch {
            get {
                // "a/b/c" gives "a", and "/a" gives an empty string. A null Path throws.
                int idx = Path.IndexOf('/');
                if (idx == -1) {
                    return Path;
                }
                return Path.Substring(0, idx);
            }
        }


        public override string ToString() {
            return Path;
        }
    }
}
