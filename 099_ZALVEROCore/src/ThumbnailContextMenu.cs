/*
 * Shows one image as the only item of a dark context menu. The image is enlarged fourfold while
 * the pointer is directly over it and restored when the pointer leaves. A left-button press on it
 * is reported through a static event. Both sizes are based on the Width and Height read at
 * construction. If these are unset (NaN), resizing has no effect.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZALVERO.Core
{
    public class ThumbnailContextMenu : ContextMenu
    {
        public static event RoutedEventHandler OnSelectTemplateFromThumbnail;
        private Image m_Thumbnail = null;
        private double m_Width = 0;
        private double m_Height = 0;

        public ThumbnailContextMenu(Image Img)
            : base()
        {

            m_Thumbnail = Img;
            m_Width = Img.Width;
            m_Height = Img.Height;

            m_Thumbnail.Stretch = Stretch.Fill;
            m_Thumbnail.Margin = new Thickness(0, 0, 0, 0);

            this.Items.Add(m_Thumbnail);
            this.Padding = new Thickness(0, 0, 0, 0);

            this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF2E2C2C"));
            this.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF000000"));
            this.BorderThickness = new Thickness(1, 1, 1, 1);
            this.FontSize = 12.0;

            this.m_Thumbnail.IsMouseDirectlyOverChanged += new DependencyPropertyChangedEventHandler(onIsMouseDirectlyOver);
            // The preview event fires on the tunnelling pass, before the image or the menu handle
            // the press.
            this.m_Thumbnail.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(this.onSelectTemplateFromThumbnailClicked);
        }
        //---------------------------------------------------------------------------


        private void onSelectTemplateFromThumbnailClicked(object sender, MouseButtonEventArgs e)
        {
            RoutedEventHandler eventHandler = ThumbnailContextMenu.OnSelectTemplateFromThumbnail;

            if (eventHandler != null)
            {
                // Unlike the text box menu, this menu passes itself as the sender.
                eventHandler(this, new RoutedEventArgs());
            }
        }



        //---------------------------------------------------------------------------
        private void onIsMouseDirectlyOver(object sender, DependencyPropertyChangedEventArgs e)
        {

            // OldValue true means the pointer has just left, so the base size returns. On entry, a
            // base of 40 by 30 becomes 160 by 120.
            if (Convert.ToBoolean(e.OldValue))
            {
                Console.WriteLine("old" + e.OldValue);
                this.m_Thumbnail.Width = this.m_Width;
                this.m_Thumbnail.Height = this.m_Height;
            }
            else if (Convert.ToBoolean(e.NewValue))
            {
                Console.WriteLine("new" + e.NewValue);
                this.m_Thumbnail.Width = this.m_Width * 4;
                this.m_Thumbnail.Height = this.m_Height * 4;
            }
        }
    }
}
