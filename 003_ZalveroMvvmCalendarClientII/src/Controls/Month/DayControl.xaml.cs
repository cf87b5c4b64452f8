using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Month
{
    public partial class DayControl : UserControl
    {
        public DayControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The CLR name matches the registered name "UserDayIsSelected", not the field name, so
        /// bindings must use UserDayIsSelected.
        /// </summary>
        public bool UserDayIsSelected
        {
          get { return (bool)GetValue(DayControl.IsSelectedProperty); }
          set { SetValue(DayControl.IsSelectedProperty, value);}
        }
        /// <summary>
        /// Binds two-way by default, so a binding writes selection back to its source without
        /// setting Mode.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
        DependencyProperty.Register("UserDayIsSelected", typeof(bool), typeof(Controls.Month.DayControl),
        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,OnIsSelectedChanged));

        /// <summary>
        /// Invokes when IsSelected is changed.
        /// </summary>
        protected static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
          if(e.NewValue != null)
            ((DayControl)d).handleOnIsSelectedChanged((bool)e.OldValue, (bool)e.NewValue);
        }

        /// <summary>
        /// OnIsSelectedChanged handling
        /// </summary>
        protected void handleOnIsSelectedChanged(bool oldValue, bool newValue)
        {
          
          //Color the background for selection
          //If the day is not selected we want to make sure that if the day is today we give it the Today's color / not selected color back          
          if (newValue == true)
          {
              // TryFindResource returns null when the key is not in scope, which leaves the stack
              // with no background.
              DayAppointmentsStack.Background = (System.Windows.Media.Brush)this.TryFindResource("JournalBrightBlueSolidBrush2");
          }
          if (newValue == false)
          {
              // Today is recognised only by label text: the current culture's abbreviated month
              // name, a space, then today's day, e.g. "Mar 5". Only month and day are compared,
              // not year; any other label format gets white.
              if (DayNumberLabel.Text == CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(DateTime.Now.Month) + " " + DateTime.Now.Day.ToString())
              {
                  DayAppointmentsStack.Background = System.Windows.Media.Brushes.Wheat;
              }
              else
              {
                  DayAppointmentsStack.Background = System.Windows.Media.Brushes.White;
              }
          }


         
           
        }
    }
}
