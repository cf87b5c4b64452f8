/*
 * Serves as the root object of the XML audit report message, pairing a header with a body that
 * holds the transaction list. The two-argument constructor builds the header from the agency value
 * and wraps the list in a body marked completed. The parameterless constructor leaves both parts
 * null. Under default XmlSerializer naming, the property names J1Header and J1Body become the
 * element names.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Xslt.Plugin;

namespace QuaveVik.Zalvero.Export.AuditReport.Plugin
{
  [XmlRoot(Namespace = "http://www.rms.example/rms/1.0", IsNullable = false)]
  [XmlSchemaProvider("http://www.rms.example/rms/1.0 file:///N:/PC_PROG/devuser/J1MessageSchema/J1Message20140415/J1Message.xsd")]
  public class PELDEVEXMessage
  {
    #region Fields (2)

    private J1Header _header;
    private Submissions _audit;

    #endregion Fields

    #region Constructors (2)

    public PELDEVEXMessage()
    {
    }
    public PELDEVEXMessage(List<Transaction> submissionreport, string agencyOri)
    {
      // The header takes its timestamp from the clock at this moment, so the report time is when
      // the message object is built.
      _header = new J1Header(agencyOri);
      _audit = new Submissions(submissionreport);
    }

    #endregion Constructors

    #region Properties (2)

      public J1Header J1Header
      {
        get {
          return _header;
        }
        set {
          _header = value;
        }
      }

      public Submissions J1Body
      {
        get {
          return _audit;
        }
        set {
          _audit = value;
        }
      }

    #endregion Properties
  }
}
