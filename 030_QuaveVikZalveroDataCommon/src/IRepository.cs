using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;

namespace QuaveVik.Zalvero.Data.Common
{
    /// <summary>
    /// In AutoRepository every member opens and disposes its own connection, so no connection or
    /// transaction spans two calls. The fetch members and the Bool and String variants let
    /// exceptions reach the caller; only ExecStoredProcedure with parameters reports failure as
    /// false.
    /// </summary>
    public interface IRepository
    {
        /// <summary>
        /// Executes a stored procedure in an SQL Server database and retrieves the records in a DataSet.
        /// </summary>
        /// <param name="pstrSPName">Stored procedure name</param>
        /// <returns>DataSet</returns>
        DataSet dsFetchStoredProcedure(string pstrSPName);

        /// <summary>
        /// Executes a stored procedure in an SQL Server database and retrieves the records in a DataSet.
        /// </summary>
        /// <param name="pstrSPName">Stored procedure name</param>
        /// <param name="plstParameters">Parameters to the stored procedure in pair collection</param>
        /// <returns>DataSet</returns>
        DataSet dsFetchStoredProcedure(string pstrSPName, Dictionary<string, object> plstParameters);

        /// <summary>
        /// Executes a sql statement an SQL Server database and retrieves the records in a DataSet.
        /// </summary>
        /// <param name="pstrSQL">Sql statement</param>
        /// <returns>DataSet</returns>
        DataSet dsFetchSQL(string pstrSQL);

        /// <summary>
        /// Fetch a scalar value from SQL statement
        /// </summary>
        object dsFetchScalar(string pstrSQL);

        /// <summary>
        /// Executes a stored procedure in an SQL Server database.
        /// </summary>
        /// <param name="pstrSPName">Stored procedure name</param>
        bool ExecStoredProcedure(string pstrSPName);

        /// <summary>
        /// Runs each SQL text in list order on one connection. In AutoRepository the result is
        /// always true; a failing statement throws instead.
        /// </summary>
        bool ExecSQL(List<string> pstrSQL);

        /// <summary>
        /// Executes a stored procedure in an SQL Server database.
        /// </summary>
        /// <param name="pstrSPName">Stored procedure name</param>
        /// <param name="plstParameters">Parameters to the stored procedure</param>
        bool ExecStoredProcedure(string pstrSPName, Dictionary<string, object> plstParameters);

        /// <summary>
        /// Executes a stored procedure in an SQL Server database.
        /// </summary>
        /// <param name="pstrSPName">Stored procedure name</param>
        /// <param name="plstParameters">Parameters to the stored procedure</param>
        /// <returns>boolean</returns>
        bool ExecStoredProcedureBool(string pstrSPName, Dictionary<string, object> plstParameters);

        /// <summary>
        /// Execute a stored procedure that selects a single value from the database.
        /// </summary>
        /// <param name="pstrSPName">Name of the stored procedure</param>
        /// <param name="plstParameters">Named parameters for the stored procedure.</param>
        string ExecStoredProcedureString(string pstrSPName, Dictionary<string, object> plstParameters);

        /// <summary>
        /// Execute a stored procedure that selects a single value from the database.
        /// </summary>
        /// <param name="pstrSPName">Name of the stored procedure</param>
        string ExecStoredProcedureString(string pstrSPName);

        /// <summary>
        /// Returns Count(*) for the named table. The name is placed into the SQL text unchanged,
        /// and the count must come back as Int32.
        /// </summary>
        int GetRecordCount(string pstrTableName);
       
    }
}
