/*
 * Signature of Monitor's FileRenamed event, which passes a null sender.
 */
namespace QuaveVik.Zalvero.FileWatcher
{
    public delegate void FileRenamedEventHandler(object sender, FileRenamedEventArgs e);
}
