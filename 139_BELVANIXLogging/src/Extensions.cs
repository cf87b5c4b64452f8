using BELVANIX.Logging.Data;
using BELVANIX.Logging.Types;
using BELVANIX.REST;
using Newtonsoft.Json;
using SQLite;
using System;
using System.Threading.Tasks;
using System.Linq;
using System.Linq.Expressions;
// Contains generally useful LINQ Extensions for extracting property name references from Expressions,
// and extensions that wrap a WaitHandle in a Task.

namespace BELVANIX.Logging
{
	public static class Extensions
	{
		/// <summary>
		/// A dumb little extension to silence compiler warnings about fire-and-forget methods.
		/// </summary>
		public static void FireAndForget(this Task t)
		{

		}
		/// <summary>
		/// Accepts l =&gt; l.Prop and also l =&gt; (object)l.Prop, where boxing a value type wraps
		/// the member in a Convert node. A field access also returns true, with propertyInfo left
		/// null.
		/// </summary>
		public static bool TryGetPropertyInfo<TObject, TProperty>(this Expression<Func<TObject, TProperty>> expr, out System.Reflection.PropertyInfo propertyInfo)
		{
			propertyInfo = null;
			if (expr == null)
			{
				return false;
			}
			MemberExpression memberExpression = null;
			if (expr.Body.NodeType == System.Linq.Expressions.ExpressionType.MemberAccess)
			{
				memberExpression = expr.Body as MemberExpression;
			}
			else if (expr.Body.NodeType == System.Linq.Expressions.ExpressionType.Convert)
			{
				var unaryExpression = expr.Body as UnaryExpression;
				if (unaryExpression == null)
				{
					return false;
				}
				memberExpression = unaryExpression.Operand as MemberExpression;
			}
			if (memberExpression == null)
			{
				return false;
			}
			var member = memberExpression.Member;
			propertyInfo = member as System.Reflection.PropertyInfo;

			return true;
		}


		/// <summary>
		/// Wraps a wait handle in a task that completes when the handle is signalled.
		/// </summary>
		public static Task AsTask(this System.Threading.WaitHandle handle)
		{
			return AsTask(handle, System.Threading.Timeout.InfiniteTimeSpan);
		}

		/// <summary>
		/// Wraps a wait handle in a task that completes when the handle is signalled, or is cancelled when the timeout elapses.
		/// </summary>
		public static Task AsTask(this System.Threading.WaitHandle handle, TimeSpan timeout)
		{
			var tcs = new TaskCompletionSource<object>();
			// executeOnlyOnce is true, so the callback runs once. An infinite timeout never
			// reports timedOut. The task source is passed as state instead of being captured.
			var registration = System.Threading.ThreadPool.RegisterWaitForSingleObject(handle,
					(state, timedOut) =>
					{
						var localTcs = (TaskCompletionSource<object>)state;
						if (timedOut)
						{
							// A timeout cancels the task, so an awaiter gets a
							// TaskCanceledException rather than a result.
							localTcs.TrySetCanceled();
						}
						else
						{
							localTcs.TrySetResult(null);
						}
					}, tcs, timeout, true);
			var t = tcs.Task;
			// Unregistering once the task finishes releases the thread-pool registration. Passing
			// null means no handle is signalled when it is released.
			t.ContinueWith((_, state) =>
					((System.Threading.RegisteredWaitHandle)state).Unregister(null), registration, TaskScheduler.Default);
			return t;
		}
	}
}
