using System;
using System.Collections;
using System.Threading;

namespace QuaveVik.Zalvero.MobileUpdate.Library.Threading
{
	/// <summary>
	/// ThreadQueue is a thread object that runs on a queue, it spendns the rest of its time waiting.
	/// 
	/// To use this thread, an object must be created with the proper info.  All objects are stored in a queue.
	/// You can specifiy a delay that is used at startup to amke sure all other parts of the system are ready
	/// to receive any info before they will be getting it.
	/// </summary>
	public class ThreadQueue
	{
		#region Delegates
		/// <summary>
		/// Check function, called within the thread.  Just does a check of some kind, such as send a predefined heartbeat.
		/// </summary>
		public delegate void CheckMethod(object o);
		private CheckMethod m_CheckCallback;
		/// <summary>
		/// An error condition
		/// </summary>
		public delegate void ErrorHandler( Exception e );
		private ErrorHandler m_ErrorCallback;
		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="method">The method the thread will call to check.</param>
		public ThreadQueue(CheckMethod method, ErrorHandler errorHandler)
		{
			Initialize(method, 0);
			m_ErrorCallback = errorHandler;
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="method">The method the thread will call to check.</param>
		/// <param name="delay">Delay initially. (ms)</param>
		public ThreadQueue(CheckMethod method, int delay, ErrorHandler errorHandler)
		{
			Initialize(method, delay);
			m_ErrorCallback = errorHandler;
		}
		
		#region Member Variables
		Queue m_Queue;
		int m_Delay;
		bool m_ErrorCondition = false;
		ManualResetEvent m_QueueEvent = new ManualResetEvent(false);
		string m_Name;

		/// <summary>
		/// Set the name of the thread
		/// </summary>
		/// <param name="name"></param>
		public void SetName(string name)
		{
			m_Name = name;
		}

		/// <summary>
		/// Add an object to the queue.  This will be the argument passed to the check function.
		/// </summary>
		/// <param name="o">The object.</param>
		public void AddToQueue(object o)
		{
			//always at least an object there
			m_Queue.Enqueue(o);
			m_QueueEvent.Set();
		}

		public int GetQueueSize()
		{
			return m_Queue.Count;
		}

		private bool Run = true;
		public void Release()
		{
			Run = false;
			try
			{
				m_QueueEvent.Set();
			}
			catch(Exception){}
		}
		#endregion

		#region Private functions
		/// <summary>
		/// Initialize the class.
		/// </summary>
		/// <param name="method">The method to call.</param>
		/// <param name="delay">The initial delay</param>
		private void Initialize(CheckMethod method, int delay)
		{
			m_Queue = Queue.Synchronized(new Queue());
			m_CheckCallback = method;
			m_Delay = delay;

			// create thread object
			Thread thrd = new Thread(new ThreadStart(Check));
			thrd.IsBackground = true;
			
			// Start it.
			thrd.Start();
		}

		/// <summary>
		/// The check function, called within the spawned thread
		/// </summary>
		private void Check()
		{		
			try
			{
				Thread.Sleep(m_Delay);
				
				while(Run)
				{
					m_QueueEvent.WaitOne();

					try
					{
						object o = null;
						if(GetQueueItem(ref o))
						{
							m_CheckCallback(o);
						}
					}
					catch(Exception e)
					{
						if(Run)
							m_ErrorCallback(e);
					}

					CheckCount();
				}
			}
			catch( System.Exception e )
			{
				if(e.Message.ToLower().IndexOf("interrupted")==-1) 
				{
					m_ErrorCondition = true;
					m_ErrorCallback(e);
				}
			}

			if(!m_ErrorCondition)
				m_ErrorCallback(new Exception(m_Name + " closed."));
		}

		private void CheckCount()
		{
			// don't wait if there are more items to process
			if(m_Queue.Count==0)
			{
				m_QueueEvent.Reset();
				if(m_Queue.Count > 0)
					m_QueueEvent.Set();
			}
		}

		private bool GetQueueItem(ref object item)
		{
			bool gotNewItem = false;

			if(m_Queue.Count > 0)
			{
				item = m_Queue.Dequeue();
				gotNewItem = true;
			}

			return gotNewItem;
		}
		#endregion
	}
}
