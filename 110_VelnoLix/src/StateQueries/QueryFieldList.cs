/*
 * Keeps an ordered collection of QueryField objects and lets callers fill, test and read their
 * Data by buffer address, by row and column, or by name. Every lookup is a linear scan that
 * returns the first matching field, so when two fields share a name or position only the earlier
 * one is reachable. Lookups that find nothing are not errors: addData returns false, hasData
 * returns false and getData returns an empty string. The parser classes add fields in order once
 * and clear them together with clearQueryFieldsData between requests.
 */
using System;
using System.Collections.Generic;
using VelnoLix.HelperClasses;

namespace VelnoLix.StateQueries
{
    public class QueryFieldList
    {
        /// <summary>
        /// Untyped list; every element is expected to be a QueryField, since the foreach loops
        /// below cast each item to that type.
        /// </summary>
        private System.Collections.ArrayList m_queryFieldList = new System.Collections.ArrayList();

        public QueryFieldList() { }
        ~QueryFieldList() 
        {
            this.m_queryFieldList.Clear();
            this.m_queryFieldList = null;
        }

        /// <summary>
        /// Adds without checking for duplicates and always reports true.
        /// </summary>
        public bool addQueryField(QueryField Field)
        {
            this.m_queryFieldList.Add(Field);
            return true;
        }


        /// <summary>
        /// Builds the field from row and column, so its buffer address is derived through
        /// QueryField's row/column constructor.
        /// </summary>
        public bool addQueryField(string fieldname, int Row, int Col, int Length)
        {
            this.m_queryFieldList.Add(new QueryField(fieldname, Row, Col, Length));
            return true;
        }

        public QueryField removeQueryField()
        {
            LogFileHelper.writeToErrorLog(
                "Not Implememnted",
                "Warning",
                "QueryFieldList.removeQueryField",
                -1,
                "Procedure has not been implemented");
            throw new NotImplementedException();
        }


        public bool addData(int Address, string Data)
        {
            QueryField tempQueryField;

            tempQueryField = this.getDataField(Address);

            return addData(tempQueryField, Data);
        }

        public bool addData(int Row, int Col, string Data)
        {
            QueryField tempQueryField;

            tempQueryField = this.getDataField(Row, Col);

            return addData(tempQueryField, Data);
        }

        public bool addData(string Name, string Data)
        {
            QueryField tempQueryField;

            tempQueryField = this.getDataField(Name);

            return addData(tempQueryField, Data);
        }

        /// <summary>
        /// Shared by the three public overloads: a null Field means the lookup missed, so nothing
        /// is written and false is returned; otherwise Data is replaced, not appended.
        /// </summary>
        private bool addData(QueryField Field, string Data)
        {
            if (Field == null)
            {
                return false;
            }
            Field.Data = Data;

            return true;
        }


        public bool hasData(int Address)
        {
            QueryField tempQueryField;

            tempQueryField = this.getDataField(Address);
            if (tempQueryField != null)
                return tempQueryField.hasData();

            return false;
        }

        public bool hasData(int Row, int Col)
        {
            QueryField tempQueryField;

            tempQueryField = this.getDataField(Row, Col);
            if (tempQueryField != null)
                return tempQueryField.hasData();

            return false;
        }

        public bool hasData(string Name)
        {
            QueryField tempQueryField;

            tempQueryField = this.getDataField(Name);
            if (tempQueryField != null)
                return tempQueryField.hasData();

            return false;
        }


        public string getData(int Address)
        {
            QueryField tempQueryField;

            tempQueryField = this.getDataField(Address);
            if (tempQueryField != null)
                return tempQueryField.Data;

            return "";
        }

        public string getData(int Row, int Col)
        {
            QueryField tempQueryField;

            tempQueryField = this.getDataField(Row, Col);
            if (tempQueryField != null)
                return tempQueryField.Data;

            return "";
        }

        public string getData(string Name)
        {
            QueryField tempQueryField;

            tempQueryField = this.getDataField(Name);
            if (tempQueryField != null)
                return tempQueryField.Data;

            return "";
        }
        
        public QueryField getDataField(int Address)
        {
            foreach (QueryField tempQueryField in this.m_queryFieldList)
            {
                if (tempQueryField.Address == Address)
                    return tempQueryField;
            }

            return null;
        }

        /// <summary>
        /// Matches on the stored Row and Col, which for fields built from an address were derived
        /// by QueryField's 80-column conversion.
        /// </summary>
        public QueryField getDataField(int Row, int Col)
        {
            foreach (QueryField tempQueryField in this.m_queryFieldList)
            {
                if (tempQueryField.Row == Row && tempQueryField.Col == Col)
                    return tempQueryField;
            }

            return null;
        }

        /// <summary>
        /// Name comparison is exact and case-sensitive.
        /// </summary>
        public QueryField getDataField(string Name)
        {
            foreach (QueryField tempQueryField in this.m_queryFieldList)
            {
                if (tempQueryField.Name == Name)
                    return tempQueryField;
            }

            return null;
        }

        /// <summary>
        /// Resets each field's Data to empty so hasData is false for all of them, while names and
        /// positions stay in place.
        /// </summary>
        public void clearQueryFieldsData()
        {
            foreach (QueryField tempQueryField in this.m_queryFieldList)
            {
                tempQueryField.Data = "";
            }
        }

        /// <summary>
        /// Lets callers iterate the fields with foreach; the iterator walks the underlying
        /// ArrayList, so adding fields during iteration makes its enumerator throw.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            foreach (QueryField tempQueryField in this.m_queryFieldList)
            {
                yield return tempQueryField;
            }
        }
    }
}
