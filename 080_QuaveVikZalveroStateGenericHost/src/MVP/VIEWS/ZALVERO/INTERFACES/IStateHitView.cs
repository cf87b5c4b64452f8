/*
 * Declares what a state-hit view exposes: a ListView of hits, person fields as strings, a message
 * server ID and two flags.
 */
using System.Windows.Forms;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES
{
    public interface IStateHitView
    {
        ListView LvStateHits { get; set; }
        string EnableStateHit { get; set; }

        string FullName { get; set; }

        string Sex { get; set; }

        string Race { get; set; }

        string FullDOB { get; set; }

        string DobMmYyyy { get; set; }

        string MessageServerID { get; set; }

        bool DefaultsUsed { get; set; }

        /// <summary>
        /// Get-only, so only the implementing view can change it.
        /// </summary>
        bool IsDirty { get; }
    }
}
