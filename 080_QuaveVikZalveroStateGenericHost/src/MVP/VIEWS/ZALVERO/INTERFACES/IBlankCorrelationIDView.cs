namespace QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO.INTERFACES
{
    public interface IBlankCorrelationIDView
    {
        int BlankResponseCounter { set; }
        int BlankRequestCounter { set; }
        int DeleteResponseCounter { set; }
        int DeleteRequestCounter { set; }
        string BlankRecordsMessage1 { set; }
        string BlankRecordsMessage2 { set; }
        string DeleteRecordsMessage1 { set; }
        string DeleteRecordsMessage2 { set; }
    }
}
