/*
 * Cancellation contract: callers call RequestCancellation, and CancelRequested reports whether
 * that has happened.
 */
namespace JALVATRA.RadioTools.Common
{
    public interface ICancellable
    {
        bool CancelRequested { get; }
        void RequestCancellation();
    }
}
