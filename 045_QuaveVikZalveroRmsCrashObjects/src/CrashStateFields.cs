/*
 * Reads an XML definition of per-state field layouts and flattens it into StateFields, one
 * StateCrashFields entry per version element. readXMLFile loads the document and takes either the
 * first state element whose id matches the requested state or every state element. For each
 * version it finds, LoadStateFormat makes an entry, LoadVersion walks a fixed list of table node
 * names, and LoadStateFields adds a StateFieldDef for each field element under each table node.
 * Versions keep document order, and within a version the fields are grouped by table in the order
 * LoadVersion lists them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace QuaveVik.Zalvero.Rms.Crash.Objects
{
    public class CrashStateFields
    {
        #region Private Variables

        /// <summary>
        /// Element and attribute names the XML layout must use; the table node names also become
        /// each StateFieldDef.CrashTable value.
        /// </summary>
        private const string statesNodeConstant = "states";
        private const string stateNodeConstant = "state";
        private const string versionNodeConstant = "version";
        private const string fieldNodeConstant = "field"; 
        private const string crashNodeConstant = "crash";
        private const string unitNodeConstant = "crunit";
        private const string vehicleNodeConstant = "crveh";
        private const string vehicleCommercialNodeConstant = "crvehcom";
        private const string trailerNodeConstant = "crtrailr";
        private const string ownerNodeConstant = "crowner";
        private const string orgNodeConstant = "crorg";
        private const string personInvolvedNodeConstant = "crperinv";
        private const string personNodeConstant = "crperson";
        private const string locationNodeConstant = "crloc";
        private const string propertyNodeConstant = "crprop";
        private const string violationNodeConstant = "crviol";
        private const string occuranceAttributeConstant = "occurance";
        private const string indexAttributeConstant = "index";
        private const string idAttributeConstant = "id";
        #endregion

        /// <summary>
        /// Both constructors start it as an empty list, so a file with no matching version elements
        /// leaves it empty rather than null.
        /// </summary>
        public List<StateCrashFields> StateFields { get; set; }

        /// <summary>
        /// An empty state string makes this behave like the one-argument constructor, so every
        /// state is loaded.
        /// </summary>
        public CrashStateFields(string xmlPath, string state)
        {
            StateFields = new List<StateCrashFields>();
            readXMLFile(xmlPath, state);
        }

        public CrashStateFields(string xmlPath)
        {
            StateFields = new List<StateCrashFields>();
            readXMLFile(xmlPath, string.Empty);
        }

        /// <summary>
        /// The whole file is read at once; a missing or malformed file surfaces as the exception
        /// from XDocument.Load, before anything is added.
        /// </summary>
        private void readXMLFile(string xmlPath, string state)
        {
            XDocument states = XDocument.Load(xmlPath);
            // Only string.Empty selects the all-states branch, so null comes here. The string cast
            // of a missing id attribute is also null, so a null state matches the first state
            // element that has no id.
            if (state != string.Empty)
            {
                // FirstOrDefault keeps only the first state element with that id, so later
                // duplicates are ignored; it yields null when none matches.
                LoadStateFormat(state, states.Descendants(stateNodeConstant)
                    .FirstOrDefault(e => (string)e.Attribute(idAttributeConstant) == state));
            }
            else
            {
                foreach (var stateElement in (from f in states.Descendants(stateNodeConstant)
                                              select f))
                {
                    // Value is read directly here, unlike the string casts used for field
                    // attributes, so a state element without an id stops the load with a
                    // NullReferenceException.
                    LoadStateFormat(stateElement.Attribute(idAttributeConstant).Value, stateElement);
                }
            }
        }

        /// <summary>
        /// Each version element, at any depth under the state element, yields its own entry
        /// carrying the state id and version id: a state with three versions adds three entries.
        /// </summary>
        private void LoadStateFormat(string state, XElement xdocStateFields)
        {
            foreach (var element in (from f in xdocStateFields.Descendants(versionNodeConstant)
                                     select f))
            {
                var stateFields = new StateCrashFields();
                stateFields.State = state;
                stateFields.StateVersionID = element.Attribute(idAttributeConstant).Value;
                LoadVersion(stateFields, element);
                StateFields.Add(stateFields);
             }
        }

        /// <summary>
        /// The string casts give null for an absent index or occurance attribute instead of
        /// throwing; FieldName is the element's text, including the text of any child elements.
        /// </summary>
        private StateFieldDef loadStateFieldDef(XElement node,string table)
        {
            var fieldDef = new StateFieldDef()
            {
                FieldIndex = (string)node.Attribute(indexAttributeConstant),
                FieldOccurance = (string)node.Attribute(occuranceAttributeConstant),
                FieldName = node.Value,
                CrashTable = table,
            };
            return fieldDef;
        }

        /// <summary>
        /// The twelve calls run in a fixed order, which sets the order of definitions inside each
        /// version's list: crash fields first, then unit, vehicle and so on down to violation.
        /// </summary>
        private void LoadVersion(StateCrashFields state, XElement version)
        {

            LoadStateFields(state, version, crashNodeConstant);
            LoadStateFields(state, version, unitNodeConstant);
            LoadStateFields(state, version, vehicleNodeConstant);
            LoadStateFields(state, version, vehicleCommercialNodeConstant);
            LoadStateFields(state, version, trailerNodeConstant);
            LoadStateFields(state, version, ownerNodeConstant);
            LoadStateFields(state, version, orgNodeConstant);
            LoadStateFields(state, version, personInvolvedNodeConstant);
            LoadStateFields(state, version, personNodeConstant);
            LoadStateFields(state, version, locationNodeConstant);
            LoadStateFields(state, version, propertyNodeConstant);
            LoadStateFields(state, version, violationNodeConstant);
        }

        private void LoadStateFields(StateCrashFields state, XElement version, string Node)
        {
            // Both Descendants calls search at any depth, so a field under two listed table nodes
            // (a crvehcom node inside a crveh node, say) is added once for each, tagged with each
            // node name. A table node absent from the version adds nothing.
            foreach (var element in (from f in version.Descendants(Node).Descendants(fieldNodeConstant)
                                     select f))
                {
                    state.StateFields.Add(loadStateFieldDef(element, Node));
                }
        }

    }
}
