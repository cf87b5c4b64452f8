using System.ComponentModel;
using System.Windows.Forms;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES
{
    public interface IStateHitModel
    {
        event PropertyChangedEventHandler PropertyChanged;
        ListView LvStateHits { get; set; }
        string EnableStateHit { get; set; }
        string FullName { get; set; }
        string Sex { get; set; }
        string Race { get; set; }
        string FullDOB { get; set; }
        string DobMmYyyy { get; set; }
        string MessageServerID { get; set; }
        bool DefaultsUsed { get; set; }
    }
}
