/*
 * Collects what a stored procedure call needs: its name, its parameter values keyed by name, and
 * the name of one output parameter. The constructor starts with empty strings and an empty
 * dictionary. AddParameter writes into whatever dictionary Parameters holds at that moment, so a
 * dictionary assigned through the setter receives later additions.
 */
using System;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Common.Data
{
    public class StoredProcedureDefinition
    {
        private string _procedureName;
        private Dictionary<string, object> _parameters;
        private string _outputParameterName;

        public StoredProcedureDefinition()
        {
            /*************Constructor ******************/
            _procedureName = String.Empty;
            _parameters = new Dictionary<string, object>();
            _outputParameterName = String.Empty;
        }
         public string ProcedureName
        {
            /*************The Stored procedure name ******************/
            get { return _procedureName; }
            set { _procedureName = value; }
        }
         public Dictionary<string, object> Parameters
        {
            /*************The Stored procedure parameters ******************/
            get { return _parameters; }
            set { _parameters = value; }
        }

         public string OutputParameterName
        {
            /*************The Stored procedure output parameter ******************/
            get { return _outputParameterName; }
            set { _outputParameterName = value; }
        }
        /// <summary>
        /// Dictionary.Add throws ArgumentException if the name is already present and
        /// ArgumentNullException if the name is null, so each name can be added only once.
        /// </summary>
        public void AddParameter(string Name,object Value)
        {
            /*************This methid is used to add a new stored procedure parameter ******************/
            _parameters.Add(Name, Value);
        }



    }
}
