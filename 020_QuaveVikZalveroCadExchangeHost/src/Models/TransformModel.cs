/*
 * Holds one string setting, PageTemplate, and announces each assignment of it through
 * PropertyChanged. It passes Validate only while its error collection, made in the constructor, is
 * empty.
 */
using System.ComponentModel;
using QuaveVik.Zalvero.CadExchange.Host.Common;
using QuaveVik.Zalvero.CadExchange.Host.Models.Interfaces;

namespace QuaveVik.Zalvero.CadExchange.Host.Models
{
    public class TransformModel : ITransformModel
    {
        #region Fields

        ErrorMessageCollection _errorMessages;
        string pageTemplate;
        #endregion Fields

        #region Constructors

        public TransformModel()
        {
            _errorMessages = new ErrorMessageCollection();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Transformation File
        /// </summary>
        public string PageTemplate
        {
            get
            {
                return pageTemplate;
            }

            set
            {
                pageTemplate = value;
                // Raised on every assignment, including null and repeats of the current value.
                OnPropertyChanged("PageTemplate");
            }
        }

        #endregion Properties

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Skips raising when no handler has subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Events

        #region IValidatable Members

        public ErrorMessageCollection ErrorMessages
        {
            get { return _errorMessages; }
        }

        public bool Validate()
        {
            // No check of PageTemplate is made here; for example, a null template with no error
            // entries still returns true.
            return _errorMessages.Count == 0;
        }

        #endregion IValidatable Members
    }
}
