/*
 * Keeps one static, process-wide slot per diagram, symbol, icon, custom symbol, custom icon,
 * security and user-to-group table, pairing a record object with a Btrieve handle. Any code in the
 * assembly therefore reads and replaces the same instances. The fields start as null, and Destroy
 * drops the stored references.
 */
#pragma warning disable 436
using System.Windows;
using ZalveroRecordObjectsCmn;
using DranoRo;

namespace ZALVERO.Database.Core
{
    sealed class modBtrieve
    {

       
        /// <summary>
        /// Record objects, one per table; the handle fields below use matching table names, e.g.
        /// recDiagCIcn pairs with btrDiagCIcon.
        /// </summary>
        static public recDIAGDATA recDiagData = null;
        static public recDiagSym recDiagSym = null;
        static public recDiagIcon recDiagIcon = null;
        static public recDiagCSym recDiagCSym = null;
        static public recDiagCIcn recDiagCIcn = null;
        static public recSecurity recSecurity = null;
        static public recUSR2GRP recUSR2GRP = null;

        static public Btrieve btrDiagData = null;
        static public Btrieve btrDiagSym = null;
        static public Btrieve btrDiagIcon = null;
        static public Btrieve btrDiagCSym = null;
        static public Btrieve btrDiagCIcon = null;
        static public Btrieve btrSecurity = null;
        static public Btrieve btrUSR2GRP = null;

        /// <summary>
        /// Only clears references: no method is called on the records or handles before they are
        /// dropped. The null checks do not change the outcome, since assigning null to a null field
        /// leaves it null.
        /// </summary>
        public static void Destroy()
        {

            if (recDiagData != null)
            {
                recDiagData = null;
            }

            if (recDiagSym != null)
            {
                recDiagSym = null;
            }

            if (recDiagIcon != null)
            {
                recDiagIcon = null;
            }

            if (recDiagCSym != null)
            {
                recDiagCSym = null;
            }

            if (recDiagCIcn != null)
            {
                recDiagCIcn = null;
            }

            if (recSecurity != null)
            {
                recSecurity = null;
            }

            if (btrDiagData != null)
            {
                btrDiagData = null;
            }

            if (btrDiagSym != null)
            {
                btrDiagSym = null;
            }

            if (btrDiagIcon != null)
            {
                btrDiagIcon = null;
            }

            if (btrDiagCSym != null)
            {
                btrDiagCSym = null;
            }

            if (btrDiagCIcon != null)
            {
                btrDiagCIcon = null;
            }

            if (btrSecurity != null)
            {
                btrSecurity = null;
            }

            if (btrUSR2GRP != null)
            {
                btrUSR2GRP = null;
            }

        }
    }
}
