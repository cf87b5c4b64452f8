/*
 * Wraps a REST response task so callers can either block for its result or receive it through a
 * callback; failures are not thrown but collected as text in Error.
 */
using System.Threading.Tasks;
using BELVANIX.REST;

namespace BELVANIX.CADfusion.API
{
  public class ResponseTaskHelper<T>
  {
    private readonly Task<Response<T>> m_responseTask;

    public string Error { get; private set; }

    public ResponseTaskHelper( Task<Response<T>> responseTask )
    {
      m_responseTask = responseTask;
    }

    public Response<T> RunSynchronous( )
    {
      Response<T> response = null;
      try
      {
        // Result blocks until the task ends and throws AggregateException if it faulted, in which
        // case response stays null.
        response = m_responseTask.Result;
      }
      catch ( System.AggregateException ex )
      {
        SetErrorFromAggregateException( ex );
      }
      return response;
    }

    public void RunAsync( System.Action<Response<T>> callback )
    {
      // The callback runs as a continuation and receives null when the task failed.
      Task.Factory.StartNew(( ) => RunSynchronous( ) ).ContinueWith(( task1 ) => callback( task1.Result ) );
    }

    private void SetErrorFromAggregateException( System.AggregateException ex )
    {
      if ( ex == null ) return;
      foreach ( var ie in ex.InnerExceptions )
      {
        if ( ie is System.AggregateException )
          SetErrorFromAggregateException( ie as System.AggregateException );
        else
          Error += "Error:\n" + ie + "\n";
      }
    }
  }
}
