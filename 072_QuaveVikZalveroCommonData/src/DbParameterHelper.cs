/*
 * Holds one database parameter as a value, a DbType and a ParameterDirection. These are set
 * together through the three-argument constructor, or one by one through the parameterless
 * constructor and the settable properties.
 */
using System.Data;

namespace QuaveVik.Zalvero.Common.Data
{
    public class DbParameterHelper
    {
        public DbParameterHelper(object value, System.Data.DbType dbt, System.Data.ParameterDirection direction)
        {
            /*************Constructor ******************/
            Value = value;
            this.dbType = dbt;
            this.Direction = direction;
        }

        /// <summary>
        /// Leaves Value null and dbType and Direction at the zero value of their enum types until
        /// the properties are set.
        /// </summary>
        public DbParameterHelper()
        {
            /*************Constructor ******************/
        }
        public object Value
        {
            /*************The parameter value ******************/
            get;
            set;
        }
        public DbType dbType
        {
            /*************The parameter datatype ******************/
            get;
            set;
        }
        public ParameterDirection Direction
        {
            /*************The parameter direction ******************/
            get;
            set;
        }
    }
}
