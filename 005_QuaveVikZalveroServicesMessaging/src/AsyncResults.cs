using System;
using System.Threading;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;
using QuaveVik.Zalvero.Dto.Security;

namespace QuaveVik.Zalvero.Services.Messaging
{
  /// <summary>
  /// State of one Begin/End operation of MessagingService: the inputs the worker reads, its bool
  /// Result, and the handle End waits on until the worker calls OnCompleted.
  /// </summary>
  public class MessagingAsyncResult : IAsyncResult, IDisposable
  {
    private readonly AsyncCallback _callback;
    private readonly ManualResetEvent _waitHandle = new ManualResetEvent(false);

    public MessagingAsyncResult(AsyncCallback callback, object state)
    {
      _callback = callback;
      AsyncState = state;
    }

    public Credential UserCredential { get; set; }
    public bool Result { get; set; }
    public object AsyncState { get; private set; }
    public WaitHandle AsyncWaitHandle { get { return _waitHandle; } }
    public bool CompletedSynchronously { get { return false; } }
    public bool IsCompleted { get; private set; }

    /// <summary>
    /// Marks the operation complete, releases End and calls the caller's callback.
    /// </summary>
    public void OnCompleted()
    {
      IsCompleted = true;
      _waitHandle.Set();
      if (_callback != null)
        _callback(this);
    }

    public void Dispose()
    {
      _waitHandle.Close();
    }
  }

  public class SendMessageAsyncResult : MessagingAsyncResult
  {
    public SendMessageAsyncResult(AsyncCallback callback, object state) : base(callback, state) { }
    public MailMessage Message { get; set; }
  }

  public class MarkMessageReadAsyncResult : MessagingAsyncResult
  {
    public MarkMessageReadAsyncResult(AsyncCallback callback, object state) : base(callback, state) { }
    public Guid MbMessageID { get; set; }
    public MailboxMessageStatusType Status { get; set; }
    public MailClientType Client { get; set; }
  }

  public class PurgeMailThroughDateAsyncResult : MessagingAsyncResult
  {
    public PurgeMailThroughDateAsyncResult(AsyncCallback callback, object state) : base(callback, state) { }
    public DateTime ThroughDate { get; set; }
  }

  public class PurgeDeletedMailAsyncResult : MessagingAsyncResult
  {
    public PurgeDeletedMailAsyncResult(AsyncCallback callback, object state) : base(callback, state) { }
  }

  public class PurgeDeletedMailThroughDateAsyncResult : MessagingAsyncResult
  {
    public PurgeDeletedMailThroughDateAsyncResult(AsyncCallback callback, object state) : base(callback, state) { }
    public DateTime ThroughDate { get; set; }
  }

  public class PurgeMailboxAsyncResult : MessagingAsyncResult
  {
    public PurgeMailboxAsyncResult(AsyncCallback callback, object state) : base(callback, state) { }
    public Guid MailboxId { get; set; }
  }

  public class PurgeInactiveMailboxesAsyncResult : MessagingAsyncResult
  {
    public PurgeInactiveMailboxesAsyncResult(AsyncCallback callback, object state) : base(callback, state) { }
  }
}
