/*
 * At construction, fills an observable collection with one ColorItem for each public static
 * SolidColorBrush property of WPF's Brushes class, named after that property.
 */
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Media;

namespace ZALVERO.Core
{
    public class ColorItemList : ObservableCollection<ColorItem>
    {
        public ColorItemList()
            : base()
        {
            PropertyInfo[] properties = typeof(Brushes).GetProperties(BindingFlags.Static | BindingFlags.Public);

            for (int i = 0; i < properties.Length; i++)
            {
                PropertyInfo info = properties[i];
                // Skips properties of any other type.
                if (info.PropertyType == typeof(SolidColorBrush))
                {
                    // Reads the static property with a null target.
                    base.Add(new ColorItem(info.Name, (SolidColorBrush)info.GetValue(null, null)));
                }
            }
        }
    }
}
