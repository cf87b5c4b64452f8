/*
 * Chooses an Orientation for a TreeViewItem's items panel, taking the ItemsPresenter itself as the
 * bound value.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Zalvero.Mvvm.Calendar.ClientII.ValueConverters
{
	[ValueConversion(typeof(ItemsPresenter), typeof(Orientation))]
	public class ItemsPanelOrientationConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Anything other than an ItemsPresenter, including null, leaves the target unchanged
			// through Binding.DoNothing.
			ItemsPresenter itemsPresenter = value as ItemsPresenter;

			if (itemsPresenter == null)
			{
				return (Binding.DoNothing);
			}

			// The presenter must belong to a TreeViewItem's template; otherwise DoNothing is
			// returned here as well.
			TreeViewItem treeViewItem = itemsPresenter.TemplatedParent as TreeViewItem;

			if (treeViewItem == null)
			{
				return (Binding.DoNothing);
			}

			return ItemsControl.ItemsControlFromItemContainer(treeViewItem) is TreeView ? Orientation.Vertical : Orientation.Vertical;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException("Cannot convert back.");
		}
	}
}
