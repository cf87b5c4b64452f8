namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// Import Delivery Method object used for sending imports to external systems
    /// </summary>
    public class ImportDeliveryMethod
    {
        private ImportDeliveryType _type;
        /// <summary>
        /// Held as object, so nothing ties its runtime type to Type; readers must cast it
        /// themselves before use.
        /// </summary>
        private object _settings;

        /// <summary>
        /// Type of delivery method
        /// </summary>
        public ImportDeliveryType Type
        {
            get
            {
                return _type;

            }
            set
            {
                _type = value;

            }
        }

        /// <summary>
        /// Settings of delivery method
        /// </summary>
        public object Settings
        {
            get
            {
                return _settings;
            }
            set
            {
                _settings = value;
            }
        }
    }
}
