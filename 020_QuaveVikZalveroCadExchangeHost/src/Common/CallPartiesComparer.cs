/*
 * Decides whether two SerMDBCall objects carry the same parties, for use as an IEqualityComparer.
 * Equals first checks the party counts, then walks both party lists in step through
 * CompareSequences, which hands each pair of entries to ReturnDifferences; any non-empty
 * difference text makes the calls unequal. ReturnDifferences uses reflection to pair up properties
 * by name and type, and reports only a fixed set of party fields. The comparer subscribes itself
 * to an EventBoard when it is built, records trace switching from TraceOn events, and posts an
 * error trace when Equals fails.
 */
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
	/// This class defines the syntax for comparing the parties of two SerMDBCall objects.
	/// </summary>
	public class CallPartiesComparer : IEqualityComparer<SerMDBCall>, IEventBoardSubscriber
	{
		private readonly EventBoard _eventBoard;
		private bool _traceOn;

		/// <summary>
		/// The constructor.
		/// </summary>
		/// <param name="eventBoard"></param>
		public CallPartiesComparer( EventBoard eventBoard )
		{
			_eventBoard = eventBoard;
			// Registering here lets the board deliver TraceOn events to EventBoard_EventPosted
			// from construction onward.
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
		/// This method defines the party comparer.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public bool Equals( SerMDBCall x, SerMDBCall y )
		{
			try
			{
				// If either call is null, no checks run and the pair counts as equal.
				if ( x != null && y != null )
				{
					if ( x.CallPrtyCount != y.CallPrtyCount )
					{
						return false;
					}

					// If the list counts differ or both lists are empty, no item comparison runs
					// and the result rests on the count check above.
					if ( (x.CallPrtyList.Count == y.CallPrtyList.Count) && (x.CallPrtyList.Count > 0 && y.CallPrtyList.Count > 0) )
					{
						// Iteration stops at the first pair with any difference, so later pairs
						// are never examined.
						foreach ( var field in CompareSequences( x.CallPrtyList, y.CallPrtyList, ReturnDifferences ) )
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
				// Any exception is posted to the board as an error trace, and the pair is then
				// treated as equal.
				var eventArgs = new TraceWriteEventArgs( "CallPartiesComparer", "Equals - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error );
				_eventBoard.PostEvent( this, eventArgs );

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

		IEnumerable<string> CompareSequences( SerMDBPrtyList seq1, SerMDBPrtyList seq2, Func<Callprty, Callprty, string> comparer )
		{
			var enumerator1 = seq1.GetEnumerator();
			var enumerator2 = seq2.GetEnumerator();

			// Both lists advance together and stop when either runs out; because &&
			// short-circuits, the second enumerator is not moved once the first ends. Two lists of
			// 3 entries yield 3 strings.
			while ( enumerator1.MoveNext() && enumerator2.MoveNext() )
			{
				yield return comparer( enumerator1.Current, enumerator2.Current );
			}
		}

		string ReturnDifferences<T1, T2>( T1 Orig, T2 Dest ) where T1 : class where T2 : class
		{
			string sReturn = string.Empty;

			// Every public property of each object is read, and a pair of properties is compared
			// only when both name and type match.
			PropertyInfo[] oPropDest = Dest.GetType().GetProperties();
			PropertyInfo[] oPropOrig = Orig.GetType().GetProperties();

			foreach ( var oPropertyinfo2 in oPropDest )
			{
				foreach ( PropertyInfo oPropertyinfo1 in oPropOrig )
				{
					if ( ( oPropertyinfo1.Name == oPropertyinfo2.Name ) && ( oPropertyinfo1.PropertyType == oPropertyinfo2.PropertyType ) )
					{
						try
						{
							// Values are compared as untrimmed ToString text. A null value throws
							// here, and the empty catch then skips that property, so a null on
							// either side is never reported.
							if ( oPropertyinfo1.GetValue( Orig, null ).ToString() != oPropertyinfo2.GetValue( Dest, null ).ToString() )
							{
								// Properties not named below are still compared, but their
								// differences are dropped, so they never make two calls unequal.
								switch ( oPropertyinfo1.Name )
								{
									case "FIRSTNAME":
									case "MIDDLENAME":
									case "LASTNAME":
									case "NAMEQUAL":
									case "STREETNUM":
									case "STREETNAME":
									case "STREETAPT":
									case "JUR":
									case "CITY":
									case "ZIP":
									case "SSN":
									case "DOB":
									case "SEX":
									case "RACE":
									case "ETHNICITY":
									case "LICENSESTATE":
									case "LICENSENUM":
									case "HOMEPHONE":
									case "WORKPHONE":
									case "AGENCY":
									case "AGENCYPHONE":
									case "BUSINESSNAME":
									case "PERSONTYPE":
									case "LASTNAMESOUNDEX":
									case "NMSSEARCHYN":
									case "STUDENTYN":
									case "LATITUDE":
									case "LONGITUDE":
									case "ELEVATION":
									case "CONFIDENCE":
									case "UNCERTAINTY":
									case "STREETPREDIR":
									case "STREETPOSTDIR":

										// The first difference is written as "NAME: old -> new"
										// with trimmed values. Each later one is appended after a
										// space and a newline, for example "CITY: A -> B", then a
										// newline, then "ZIP: 1 -> 2".
										sReturn = sReturn == string.Empty
											? string.Format( "{0}: {1} -> {2}", oPropertyinfo1.Name,
															oPropertyinfo1.GetValue( Orig, null ).ToString().Trim(),
															oPropertyinfo2.GetValue( Dest, null ).ToString().Trim() )
											: string.Format( "{0} {1}{2}: {3} -> {4}", sReturn, Environment.NewLine, oPropertyinfo1.Name,
															oPropertyinfo1.GetValue( Orig, null ).ToString().Trim(),
															oPropertyinfo2.GetValue( Dest, null ).ToString().Trim() );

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
