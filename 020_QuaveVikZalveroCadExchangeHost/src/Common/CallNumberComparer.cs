#region Directives

using System;
using System.Collections.Generic;
using System.Reflection;
using QuaveVik.Zalvero.CadExchange.Host.MessageSerializers;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

#endregion

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
	/// <summary>
	/// This class defines the syntax for comparing the contacts of two SerMDBCall objects.
	/// </summary>
	public class CallNumberComparer : IEqualityComparer<SerMDBCall>, IEventBoardSubscriber
	{
		private readonly EventBoard _eventBoard;
		private bool _traceOn;

		/// <summary>
		/// The constructor.
		/// </summary>
		/// <param name="eventBoard"></param>
		public CallNumberComparer( EventBoard eventBoard )
		{
			_eventBoard = eventBoard;
			_eventBoard.AddSubscriber( this );
		}

		/// <summary>
		/// This method receives event messages that it must act on.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void EventBoard_EventPosted( object sender, System.EventArgs e )
		{
			if ( e is TraceOnEventArgs )
			{
				OnTraceOn( sender, (TraceOnEventArgs)e );
			}
		}

		/// <summary>
		/// This method handles the TraceOn event message.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnTraceOn( object sender, TraceOnEventArgs e )
		{
			_traceOn = e.TraceOn;
		}

		/// <summary>
		/// This method defines the number comparer.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public bool Equals( SerMDBCall x, SerMDBCall y )
		{
			try
			{
				// If either call is null the check falls through to true, so a missing side counts
				// as no change.
				if ( x != null && y != null )
				{
					// A change in the declared contact count alone is reported as a difference,
					// before any entry is looked at.
					if ( x.MPSContCount != y.MPSContCount )
					{
						return false;
					}

					// Entries are compared only when both lists are non-empty and equal in length.
					// Lists of different lengths under equal counts compare as equal.
					if ( (x.CallContList.Count == y.CallContList.Count) && (x.CallContList.Count > 0 && y.CallContList.Count > 0) )
					{
						foreach ( var field in CompareSequences( x.CallContList, y.CallContList, ReturnDifferences ) )
						{
							if ( field.ToString() != string.Empty )
							{
								return false;
							}
						}
					}
				}

				return true;
			}
			catch ( Exception e )
			{
				var eventArgs = new TraceWriteEventArgs( "CallNumberComparer", "Equals - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error );
				_eventBoard.PostEvent( this, eventArgs );

				// A failure is traced and then counted as no change.
				return true;
			}
		}

		/// <summary>
		/// Not implemented.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int GetHashCode( SerMDBCall obj )
		{
			throw new NotImplementedException();
		}

		IEnumerable<string> CompareSequences( SerMDBContList seq1, SerMDBContList seq2, Func<MPSCont, MPSCont, string> comparer )
		{
			var enumerator1 = seq1.GetEnumerator();
			var enumerator2 = seq2.GetEnumerator();

			// Entries are paired by position, not by key, and the walk stops at the end of the
			// shorter list. The walk is lazy, so the first non-empty result ends it.
			while ( enumerator1.MoveNext() && enumerator2.MoveNext() )
			{
				yield return comparer( enumerator1.Current, enumerator2.Current );
			}
		}

		string ReturnDifferences<T1, T2>( T1 Orig, T2 Dest ) where T1 : class where T2 : class
		{
			string sReturn = string.Empty;

			PropertyInfo[] oPropDest = Dest.GetType().GetProperties();
			PropertyInfo[] oPropOrig = Orig.GetType().GetProperties();

			foreach ( var oPropertyinfo2 in oPropDest )
			{
				foreach ( PropertyInfo oPropertyinfo1 in oPropOrig )
				{
					// A property counts only if both sides have it with the same name and type.
					if ( ( oPropertyinfo1.Name == oPropertyinfo2.Name ) && ( oPropertyinfo1.PropertyType == oPropertyinfo2.PropertyType ) )
					{
						try
						{
							// Values are compared as untrimmed text, so a change in padding alone
							// still gives a non-empty result. A null value is compared as empty text.
							if ( Convert.ToString( oPropertyinfo1.GetValue( Orig, null ) ) != Convert.ToString( oPropertyinfo2.GetValue( Dest, null ) ) )
							{
								switch ( oPropertyinfo1.Name )
								{
									case "SSN":
									case "INFOTYPE":
									case "CONTACTINFO":
									case "PRIMARYINDICATOR":
									case "PHONEEXT":
									case "CONTACTID":
									case "CALLTYPE":
									case "TODELETE":

										// A change to a property not named above is ignored.
										// Example: PHONEEXT going from 12 to 34 gives "PHONEEXT:
										// 12 -> 34". Each later field is appended after a space
										// and a line break.
										sReturn = sReturn == string.Empty
											? string.Format( "{0}: {1} -> {2}", oPropertyinfo1.Name,
															Convert.ToString( oPropertyinfo1.GetValue( Orig, null ) ).Trim(),
															Convert.ToString( oPropertyinfo2.GetValue( Dest, null ) ).Trim() )
											: string.Format( "{0} {1}{2}: {3} -> {4}", sReturn, Environment.NewLine, oPropertyinfo1.Name,
															Convert.ToString( oPropertyinfo1.GetValue( Orig, null ) ).Trim(),
															Convert.ToString( oPropertyinfo2.GetValue( Dest, null ) ).Trim() );

										break;
								}
							}
						}
						catch
						{
						}
					}
				}
			}

			return sReturn;
		}
	}
}
