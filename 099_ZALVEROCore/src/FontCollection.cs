#region Namespaces
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Media;
#endregion

namespace ZALVERO.Core
{
    /// <summary>
    /// Font colliction populated with all the fonts from the system.
    /// </summary>
    public class FontCollection : ObservableCollection<FontFamily>
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public FontCollection()
        {
            // System fonts are read once, here; a font installed later appears only in a
            // collection built after it.
            foreach (var item in System.Windows.Media.Fonts.SystemFontFamilies)
            {
                Add(item);
            }
        }
        #endregion
    }
}
