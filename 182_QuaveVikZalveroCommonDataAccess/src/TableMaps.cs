namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>Key numbers of DOCKET, as DocketDALC.GetList matches them.</summary>
    public static class DockettMAP
    {
        public enum INDEX : short { CASE_OFFENSE = 0, COURT_DATE = 1, DISP_DATE = 2 }
    }

    /// <summary>Key numbers of DRUG, as DrugDALC.GetList matches them.</summary>
    public static class DrugtMAP
    {
        public enum INDEX : short { CASE = 0, PROPERTY = 1, ORIGINAL_CASE = 2, CASE_OFFENSE = 3, CASE_PERSON = 4 }
    }

    /// <summary>Key numbers of OTHER, as OtherDALC.GetList matches them.</summary>
    public static class OthertMAP
    {
        public enum INDEX : short { CASE = 0, PROPERTY = 1, CASE_LINK = 2, CASE_OFFENSE = 3, CASE_PERSON = 4 }
    }

    /// <summary>Key numbers of CRPROP: case number plus state form item number.</summary>
    public static class CrPropMAP
    {
        public enum INDEX : short { CASE_SEQ = 0 }
    }
}
