/*
 * Offender is a Person with one extra value, the arresting offense, kept as a string that starts
 * empty and is stored without checks.
 */
namespace QuaveVik.Zalvero.DataObjects
{
    public class Offender : Person
    {
        #region Constructors and Destructor
        public Offender()
        {
        }
        #endregion

        #region Private Fields
        private string _arrestingOffense = string.Empty;
        #endregion

        #region Properties
        public string ArrestingOffense
        {
            get { return _arrestingOffense; }
            set { _arrestingOffense = value; }
        }
        #endregion
    }
}
