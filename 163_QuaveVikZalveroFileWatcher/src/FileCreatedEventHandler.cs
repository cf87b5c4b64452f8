/*
 * Signature of Monitor's FileCreated event, which passes a null sender.
 */
namespace QuaveVik.Zalvero.FileWatcher
{
    public delegate void FileCreatedEventHandler(object sender, FileCreatedEventArgs e);
}
