/*
 * Defines two attributes that attach a string to an enum member, and the enums that use them for
 * image collections, event types, event groups and granted rights. Each attribute keeps its
 * constructor argument in a public field, which can be read back through reflection on the member.
 */
using System;

namespace QuaveVik.IQ.Common.Core
{

    /// ENUM's use Attributes

    public class enumLabel : Attribute
    {
        /// <summary>
        /// Holds the readable label given to the constructor, such as "Master Name" for MasterName.
        /// </summary>
        public string Text;
        public enumLabel(string text)
        {
            Text = text;
        }
    }

    public class enumSecurityFieldName : Attribute
    {
        /// <summary>
        /// Holds a dotted field path, such as "_ocommon.juvenileflag", linking a right to a
        /// document field.
        /// </summary>
        public string Text;
        public enumSecurityFieldName(string text)
        {
            Text = text;
        }
    }

    public enum ImageCollectionTypes
    {
        [enumLabel("Master Name Images")] MasterNameImages          = 0,
        [enumLabel("Master Name Thumbs")] MasterNameThumbs          = 1,
        [enumLabel("Scars Marks and Tatoo Images")] SMTImages       = 2,
        [enumLabel("Scars Marks and Tatoo Thumbs")] SMTThumbs       = 3,
        [enumLabel("Other Attachment, not an image")] OtherAttachment = 4
    }

    /// <summary>
    /// Event types are numbered from 0, with MasterName first.
    /// </summary>
    public enum EnumEventType
    {
        [enumLabel("Master Name")]      MasterName      = 0,
        [enumLabel("CAD Incident")]     CADIncident     = 1,
        [enumLabel("Incident")]         Incident        = 2,
        [enumLabel("Arrest")]           Arrest          = 3,
        [enumLabel("Warrant")]          Warrant         = 4,
        [enumLabel("Citation")]         Citation        = 5,
        [enumLabel("Other Event")]      OtherEvent      = 6,
        [enumLabel("Jail Confinement")] JailConfinement = 7
    }

    public enum EnumEventGroupType
    {
        [enumLabel("Master Document")]  MasterDocument  = 0,
        [enumLabel("Event Document")]   EventDocument   = 1
    }

    public enum EnumIQRightsGranted
    {
        /// <summary>
        /// The document rights run from 1 to 8, one for each event type, but their order differs
        /// from EnumEventType. For example, Arrest is 3 there and 1 here, so the values can't be
        /// cast between the two enums.
        /// </summary>
        [enumLabel("Arrest")]       Documents_Arrest        = 1,
        [enumLabel("CADIncident")]  Documents_CADIncident   = 2,
        [enumLabel("MasterName")]   Documents_MasterName    = 3,
        [enumLabel("Incident")]     Documents_Incident      = 4,
        [enumLabel("Warrant")]      Documents_Warrant       = 5,
        [enumLabel("Citation")]     Documents_Citation      = 6,
        [enumLabel("OtherEvent")]           Documents_OtherEvent        = 7,
        [enumLabel("JailConfinement")]      Documents_JailConfinement   = 8,

        /// <summary>
        /// Values from 200 up are administration rights, document flags and sections rather than
        /// event types. Of these, only the members from 201 on also carry a field name.
        /// </summary>
        [enumLabel("Agency Administrator")]     AgencyAdministrator             = 200,
       [enumLabel("User can view Juvenile")]    [enumSecurityFieldName("_ocommon.juvenileflag")]    DocumentFlag_Juvenile       = 201,
       [enumLabel("User can view Restricted")]  [enumSecurityFieldName("_ocommon.restrictedflag")]  DocumentFlag_Restricted      = 202,
       [enumLabel("User can view Sex Crimes")]  [enumSecurityFieldName("_ocommon.sexcrimeflag")]    DocumentFlag_SexCrime   = 203,
       [enumLabel("User can search/view Narratives")]   [enumSecurityFieldName("_nnarratives.narrativetext")]    Section_NarrativesAreSearchable = 300
    }
}
