using System.ComponentModel;

namespace QuaveVik.Zalvero.Mail.MailBLClient.UIModel
{
    /// <summary>
    /// Base for bindable wrappers around a dto. T needs a parameterless constructor.
    /// </summary>
    public abstract class UIModel<T> : INotifyPropertyChanged where T : new()
    {
        protected T _dto = default(T);

        public UIModel()
        {
        }

        // this constructor is used when creating a UIModel out of an existing dto
        public UIModel(T dto)
        {
            // Runs the derived override before the derived constructor body, so an override may
            // rely only on the dto argument.
            DtoToUIModel(dto);
        }

        // use notifyPropertyChanged in the setter for any properties that we don't want to use directly
        protected void notifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Writes the model's values back into the wrapped dto and returns that same instance.
        /// </summary>
        public abstract T UIModelToDto();

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract void DtoToUIModel(T dto);
    }
}
