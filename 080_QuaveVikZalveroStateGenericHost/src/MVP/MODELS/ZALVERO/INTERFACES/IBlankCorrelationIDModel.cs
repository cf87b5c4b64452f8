using System.ComponentModel;
using QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.State.Generic.Host.MVP.MODELS.ZALVERO.INTERFACES
{
    public interface IBlankCorrelationIDModel
    {
        event PropertyChangedEventHandler PropertyChanged;
        int BlankResponseCounter { get; set; }
        int BlankRequestCounter { get; set; }
        int DeleteResponseCounter { get; set; }
        int DeleteRequestCounter { get; set; }
        string BlankRecordsMessage1 { get; set; }
        string BlankRecordsMessage2 { get; set; }
        string DeleteRecordsMessage1 { get; set; }
        string DeleteRecordsMessage2 { get; set; }
    }
}
