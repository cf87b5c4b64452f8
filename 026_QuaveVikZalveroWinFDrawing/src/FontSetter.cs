/*
 * Copies every attribute of an existing font into editable fields, lets callers change them one at
 * a time through properties, then builds a fresh Font from the current values. The four style
 * flags are kept as separate booleans and only merged into a FontStyle bit set when NewFont runs.
 * The source font itself is not stored.
 */
using System.Drawing;

namespace QuaveVik.Zalvero.WinF.Drawing {
    /// <summary>
    /// Holds editable font settings and builds a new font from them.
    /// </summary>
    public class FontSetter {
        // Fields
        private FontFamily _family;
        /// <summary>
        /// Measured in whatever unit _unit holds, so changing Unit without Size changes the
        /// rendered size.
        /// </summary>
        private float _size;
        private bool _bold;
        private bool _italic;
        private bool _underline;
        private bool _strikeOut;
        private GraphicsUnit _unit;
        private byte _gdiCharSet;
        private bool _gdiVerticalFont;

        public FontFamily Family {
            get {
                return _family;
            }
            set {
                _family = value;
            }
        }

        public float Size {
            get {
                return _size;
            }
            set {
                _size = value;
            }
        }

        public bool Bold {
            get {
                return _bold;
            }
            set {
                _bold = value;
            }
        }

        public bool Italic {
            get {
                return _italic;
            }
            set {
                _italic = value;
            }
        }

        public bool Underline {
            get {
                return _underline;
            }
            set {
                _underline = value;
            }
        }

        public bool StrikeOut {
            get {
                return _strikeOut;
            }
            set {
                _strikeOut = value;
            }
        }

        public GraphicsUnit Unit {
            get {
                return _unit;
            }
            set {
                _unit = value;
            }
        }

        public byte GdiCharSet {
            get {
                return _gdiCharSet;
            }
            set {
                _gdiCharSet = value;
            }
        }

        public bool GdiVerticalFont {
            get {
                return _gdiVerticalFont;
            }
            set {
                _gdiVerticalFont = value;
            }
        }

        public string Name {
            get {
                return _family.Name;
            }
            set {
                // A name that is not an installed family makes the FontFamily constructor throw
                // before the assignment, so the previous family stays in place.
                _family = new FontFamily(value);
            }
        }

        /// <summary>
        /// Reads each value once from originalFont, so later changes here never affect it; a null
        /// font throws here.
        /// </summary>
        public FontSetter(Font originalFont) {
            _family = originalFont.FontFamily;
            _size = originalFont.Size;
            _bold = originalFont.Bold;
            _italic = originalFont.Italic;
            _underline = originalFont.Underline;
            _strikeOut = originalFont.Strikeout;
            _unit = originalFont.Unit;
            _gdiCharSet = originalFont.GdiCharSet;
            _gdiVerticalFont = originalFont.GdiVerticalFont;
        }

        public Font NewFont() {
            // Regular is the empty bit set, so each true flag is ORed in; Bold and Underline true
            // gives Bold | Underline.
            FontStyle style = FontStyle.Regular;

            if (_bold) style |= FontStyle.Bold;
            if (_italic) style |= FontStyle.Italic;
            if (_underline) style |= FontStyle.Underline;
            if (_strikeOut) style |= FontStyle.Strikeout;

            // Each call creates a separate Font, which the caller must dispose since Font is
            // IDisposable.
            return new Font(_family, _size, style, _unit, _gdiCharSet, GdiVerticalFont);

        }

    }

}
