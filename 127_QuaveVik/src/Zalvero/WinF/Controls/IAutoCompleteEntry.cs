using System;

namespace QuaveVik.Zalvero.WinF.Controls
{
    /// <summary>
    /// An entry that an auto-complete control can offer: the strings it matches on and the
    /// address it stands for.
    /// </summary>
    public interface IAutoCompleteEntry
    {
        string[] MatchStrings { get; }

        string DisplayName { get; set; }

        string Url { get; set; }

        object ContactObj { get; set; }
    }
}
