/*
 * Signature of Monitor's FileDeleted event, which passes a null sender.
 */
namespace QuaveVik.Zalvero.FileWatcher
{
    public delegate void FileDeletedEventHandler(object sender, FileDeletedEventArgs e);
}
