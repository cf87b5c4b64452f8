/*
 * Static fields shared by every frmOBSANOInt instance: three versioned CJX namespace URIs, and
 * message, reply, address, timestamp and sequence values.
 */
using System.Windows.Forms;

namespace DrabeTec
{
    public partial class frmOBSANOInt : Form
    {
        private static string CJXURLv1 = "http://schemas.example/cjx/1.0";
        private static string CJXURLv2 = "http://schemas.example/cjx/2.0";
        private static string CJXURLv3 = "http://schemas.example/cjx/3.0";

        /// <summary>
        /// These start empty or zero and, being static, are not reset when a new form is created.
        /// </summary>
        private static string CompleteMsg = string.Empty;
        private static string CompleteReply = string.Empty;
        private static string BadAddress = string.Empty;
        private static string LastTimeStamp = string.Empty;
        private static string LastTimeDeviceStamp = string.Empty;
        private static int GetMessageIdentifierSeq = 0;
        private static int GetUUIDSeq = 0;
    }
}
