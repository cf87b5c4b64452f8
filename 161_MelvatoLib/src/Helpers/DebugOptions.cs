/*
 * Holds one integer Period setting, grouped under a Disposables option.
 */
namespace Melvato.Lib.Helpers
{
    public class DebugOptions
    {
        public WatchDisposables Disposables { get; set; }
    }

    public class WatchDisposables
    {
        public int Period { get; set; }
    }
}
