namespace QuaveVik.Zalvero.PelvirelServer.Managers
{
    /// <summary>
    /// Handler signature for events that carry PelvirelSettingChangedEventArgs.
    /// </summary>
    public delegate void PelvirelSettingChangedEventHandler(object sender, PelvirelSettingChangedEventArgs e);
}
