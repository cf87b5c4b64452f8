// Zalvero.Mvvm.Core: a validated, editable value of a model that tells its parent when it changes.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Zalvero.Mvvm.Core
{
    public abstract class DataWrapperBase : EditableValidatingObject
    {
    }

    public class DataWrapper<T> : DataWrapperBase
    {
        private static readonly PropertyChangedEventArgs dataValueChangeArgs = new PropertyChangedEventArgs("DataValue");
        private readonly BindableObject parent;
        private readonly PropertyChangedEventArgs parentPropertyChangeArgs;
        private T dataValue;
        private T savedValue;

        public DataWrapper(BindableObject parent, PropertyChangedEventArgs parentPropertyChangeArgs)
        {
            this.parent = parent;
            this.parentPropertyChangeArgs = parentPropertyChangeArgs;
        }

        public T DataValue
        {
            get { return dataValue; }
            set
            {
                dataValue = value;
                NotifyPropertyChanged(dataValueChangeArgs);
                if (parent != null)
                    parent.NotifyPropertyChanged(parentPropertyChangeArgs);
            }
        }

        protected override void OnBeginEdit() { savedValue = dataValue; }
        protected override void OnCancelEdit() { DataValue = savedValue; }
    }

    public static class DataWrapperHelper
    {
        /// <summary>The DataWrapper properties of a model, read once it has assigned them.</summary>
        public static IEnumerable<DataWrapperBase> GetWrapperProperties(object parent)
        {
            return parent.GetType().GetProperties()
                .Where(p => typeof(DataWrapperBase).IsAssignableFrom(p.PropertyType) && p.GetIndexParameters().Length == 0)
                .Select(p => (DataWrapperBase)p.GetValue(parent, null))
                .Where(w => w != null)
                .ToList();
        }

        public static bool AllValid(IEnumerable<DataWrapperBase> wrappers)
        {
            return wrappers.All(w => w.IsValid);
        }

        public static void SetBeginEdit(IEnumerable<DataWrapperBase> wrappers)
        {
            foreach (DataWrapperBase w in wrappers) w.BeginEdit();
        }

        public static void SetEndEdit(IEnumerable<DataWrapperBase> wrappers)
        {
            foreach (DataWrapperBase w in wrappers) w.EndEdit();
        }

        public static void SetCancelEdit(IEnumerable<DataWrapperBase> wrappers)
        {
            foreach (DataWrapperBase w in wrappers) w.CancelEdit();
        }
    }
}
