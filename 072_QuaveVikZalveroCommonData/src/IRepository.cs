/*
 * Declares a data-access contract plus an enum of database kinds. Members come in two families: SP
 * members take a stored procedure name, and SQL members take statement text. Fetch members return
 * a DataSet, a DataTable or DbDataRecord rows, while Execute members return a bool, a message
 * string or one typed value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace QuaveVik.Zalvero.Common.Data
{
    public interface IRepository
    {
        DataSet FetchDatasetSP(string procedure);

        DataSet FetchDatasetSP(string procedure, Dictionary<string, object> parameters);

        /// <summary>
        /// A DbParameter list can carry details such as direction or DbType, which a Dictionary of
        /// plain values cannot.
        /// </summary>
        DataSet FetchDatasetSP(string procedure, List<DbParameter> parameters);


        DataTable FetchDataTableSP(string procedure);

        DataTable FetchDataTableSP(string procedure, Dictionary<string, object> parameters);


        IEnumerable<DbDataRecord> FetchDataRecordsSP(string procedure);

        IEnumerable<DbDataRecord> FetchDataRecordsSP(string procedure, Dictionary<string, object> parameters);

        IEnumerable<DbDataRecord> FetchDataRecordsSP(string procedure, List<DbParameter> parameters);


        DataSet FetchDatasetSQL(string statement);

        DataTable FetchDataTableSQL(string statement);

        IEnumerable<DbDataRecord> FetchDataRecordsSQL(string statement);



        bool ExecuteSuccessSP(string procedure);

        bool ExecuteSuccessSP(string statement, Dictionary<string, object> parameters);

        /// <summary>
        /// Takes a batch of StoredProcedureDefinition entries and yields a single bool for all of
        /// them.
        /// </summary>
        bool ExecuteSPSuccess(List<StoredProcedureDefinition> procedures);

        string ExecuteMessageSP(string procedure);

        string ExecuteMessageSP(string procedure, Dictionary<string, object> parameters);


        bool ExecuteSuccessSQL(string statement);

        /// <summary>
        /// Takes several statements and yields one bool for the whole list.
        /// </summary>
        bool ExecuteSuccessSQL(List<string> statements);


        string ExecuteMessageSQL(List<string> statements);

        string ExecuteMessageSQL(string statement);


        bool ExecuteReturnBoolSP(string procedure);

        bool ExecuteReturnBoolSP(string procedure, Dictionary<string, object> parameters);


        string ExecuteReturnStringSP(string procedure);

        string ExecuteReturnStringSP(string procedure, Dictionary<string, object> parameters);


        int ExecuteReturnIntSP(string procedure);

        int ExecuteReturnIntSP(string procedure, Dictionary<string, object> parameters);

        int ExecuteReturnIntSP(List<StoredProcedureDefinition> procedures);

        int ExecuteReturnIntSQL(string statement);

        /// <summary>
        /// The nullable Guid lets the result be null rather than a Guid value.
        /// </summary>
        Guid? ExecuteReturnGuidSP(string procedure);
        Guid? ExecuteReturnGuidSP(string procedure, Dictionary<string, object> parameters);

        object ExecuteReturnObjectSP(string procedure);

        object ExecuteReturnObjectSP(string procedure, Dictionary<string, object> parameters);

        void Dispose();
    }

    /// <summary>
    /// Each member's DescriptionAttribute holds a display label that can be read through
    /// reflection.
    /// </summary>
    public enum RepositoryType
    {
        /// <summary>
        /// Unknown is the first member, so its value is zero, which is the default of an unset
        /// RepositoryType.
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Unknown")]
        Unknown,
        [System.ComponentModel.DescriptionAttribute("Pervasive SQL")]
        Pervasive,
        [System.ComponentModel.DescriptionAttribute("MS SQL Server")]
        MSSQL
    }    
}
