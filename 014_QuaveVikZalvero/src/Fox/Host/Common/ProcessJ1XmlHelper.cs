/*
 * Splits a J1 XML message into several XML strings, each holding one charge filing or one disposed
 * incident. ProcessJ1Xml passes the input to ProcessInput, which asks GetJ1XmlType to deserialise
 * it. When that yields a PELDEVEXMessage, ProcessPeldevexMessage serialises it again once per
 * item. When no split list is produced, the caller gets a one-element list holding the unchanged
 * input, so the returned list is never null.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using QuaveVik.Zalvero.Xslt;
using QuaveVik.Zalvero.Import.Peldevex.Plugin;

namespace QuaveVik.Zalvero.Fox.Host.Common
{
    /// <summary>
    /// Holds no disposable members, so disposing only sets _disposed, and a second Dispose call
    /// does nothing.
    /// </summary>
    public class ProcessJ1XmlHelper : IDisposable
    {
        #region private memebrs
        private bool _disposed = false;
        #endregion

        public ProcessJ1XmlHelper()
        {
        }

        #region IDisposable implementation
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        //The bulk of the clean-up code is implemented in Dispose(bool)
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed == false)
            {
                _disposed = true;
            }
        }
        #endregion

        #region public methods
        public List<string> ProcessJ1Xml(string input)
        {
            return this.ProcessInput(input);
        }
        #endregion

        #region private methods       
        /// <summary>
        /// Returns null when the body is neither a J1CAAFF with at least one ChargeFiling nor a
        /// J1Disposition with at least one DisposedIncident; ProcessInput then returns the raw
        /// input instead. Example: a J1CAAFF with three charge filings yields three XML strings,
        /// each carrying one filing, in array order.
        /// </summary>
        private List<string> ProcessPeldevexMessage(PELDEVEXMessage j1message)
        {
            List<string> j1messages = null;
            if ((j1message.J1Body.Item is J1CAAFF) &&
                ((j1message.J1Body.Item as J1CAAFF).ChargeFiling != null) &&
                ((j1message.J1Body.Item as J1CAAFF).ChargeFiling.Length != 0))
            {
                j1messages = new List<string>();
                // foreach reads the array once at the start, so replacing ChargeFiling inside the
                // loop does not cut the iteration short.
                foreach (ChargeFiling charge in (j1message.J1Body.Item as J1CAAFF).ChargeFiling)
                {
                    // @object is the same instance as j1message, not a copy: the message is
                    // changed in place, and after the loop it holds only the last charge filing.
                    PELDEVEXMessage @object = j1message;
                    (@object.J1Body.Item as J1CAAFF).ChargeFiling = new ChargeFiling[] { charge };

                    using (ObjectSerializer serializer = new ObjectSerializer())
                    {
                        string result = serializer.SerializeObjectToXML<PELDEVEXMessage>(@object);
                        // Null or empty serialisation results are dropped, so the list can be
                        // shorter than the item count or even empty; an empty list is returned as
                        // is, with no fallback to the input.
                        if ((result != null) && (result != string.Empty))
                        {
                            j1messages.Add(result);
                        }
                    }
                }
            }
            else if ((j1message.J1Body.Item is J1Disposition) &&
                 ((j1message.J1Body.Item as J1Disposition).DisposedIncident != null) &&
                 ((j1message.J1Body.Item as J1Disposition).DisposedIncident.Length != 0))
            {
                j1messages = new List<string>();
                foreach (DisposedIncident incident in (j1message.J1Body.Item as J1Disposition).DisposedIncident)
                {
                    // This is the same in-place reuse as the charge branch, here with one
                    // DisposedIncident per serialisation.
                    PELDEVEXMessage @object = j1message;
                    (@object.J1Body.Item as J1Disposition).DisposedIncident = new DisposedIncident[] { incident };

                    using (ObjectSerializer serializer = new ObjectSerializer())
                    {
                        string result = serializer.SerializeObjectToXML<PELDEVEXMessage>(@object);
                        if ((result != null) && (result != string.Empty))
                        {
                            j1messages.Add(result);
                        }
                    }
                }
            }
            return j1messages;
        }
        private List<string> ProcessInput(string input)
        {
            object import = null;
            string error = string.Empty;

            // import is filled only when the returned type is J1MESSAGE, so the cast in that case
            // is non-null.
            J1XmlType type = GetJ1XmlType(input, ref import, out error);
            List<string> j1messages = null;

            try
            {
                switch (type)
                {
                    case J1XmlType.J1MESSAGE:
                        {
                            PELDEVEXMessage data = import as PELDEVEXMessage;
                            j1messages = ProcessPeldevexMessage(data);
                            break;
                        }
                    // NONE, from empty input or a failed deserialise, leaves j1messages null, so
                    // the finally block supplies the fallback.
                    default:
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // This runs even when an exception is thrown, but the exception still propagates
                // and this list is not returned in that case.
                if (j1messages == null)
                {
                    j1messages = new List<string>();
                    j1messages.Add(input);
                }
            }
            return j1messages;
        }

        #region Getting J1XmlType from Data
        /// <summary>
        /// Null or empty input returns NONE with an error text and is never passed to the
        /// deserialiser.
        /// </summary>
        private J1XmlType GetJ1XmlType(string input, ref object import, out string error)
        {
            string data = input;
            error = string.Empty;
            J1XmlType type = J1XmlType.NONE;

            if (string.IsNullOrEmpty(data))
            {
                error = "Input xml data string is null or empty";
                return type;
            }
            using (ObjectSerializer serializer = new ObjectSerializer())
            {
                // Any input that deserialises as PELDEVEXMessage counts as J1MESSAGE; a failed
                // deserialise leaves the type at NONE.
                PELDEVEXMessage j1Message = serializer.DeserializeXMLToObject<PELDEVEXMessage>(data, out error);
                if (j1Message != null)
                {
                    type = J1XmlType.J1MESSAGE;
                    import = j1Message;
                }               
            }
            return type;
        }
        #endregion
        #endregion
    }
}
