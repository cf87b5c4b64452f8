/*
 * Holds one entry of a destination list: an address of up to 21 characters with its number type
 * and plan, plus an error status code for failed deliveries. Both classes only store values and
 * build no bytes themselves.
 */
using System;

namespace Zalvero.RemoteMessage.Client.Service
{
	// Used for building multiple destination lists
	public class SmppMultiDestination
	{
		public string Address
		{
			get 
			{
				return m_DestAddress;
			}
			set 
			{
				// A null value fails at value.Length, and a value longer than 21 characters throws
				// ArgumentException.
				if (value.Length <= 21)
					m_DestAddress = value;
				else
					throw new System.ArgumentException("Value longer than permiited.");
			}
		}
		/// <summary>
		/// Read-only and 1 in every case; there is no setter.
		/// </summary>
		public Byte Flag
		{
			get 
			{
				return 1;
			}
		}
		public NumberPlanIndicator NPI
		{
			get 
			{
				return m_DestNPI;
			}
			set 
			{
				m_DestNPI = value;
			}
		}
		public TypeOfNumber TON
		{
			get 
			{
				return m_DestTON;
			}
			set 
			{
				m_DestTON = value;
			}
		}

		private string m_DestAddress     = string.Empty;
		private NumberPlanIndicator m_DestNPI;
		private TypeOfNumber        m_DestTON;
	}

	// Used for building multiple destination unsuccessful delivery responses
	public class SmppMultiUnsucessfullDestination
	{
		public string Address
		{
			get 
			{
				return m_DestAddress;
			}
			set 
			{
				if (value.Length <= 21)
					m_DestAddress = value;
				else
					throw new System.ArgumentException("Value longer than permiited.");
			}
		}
		/// <summary>
		/// Same fixed value of 1 as in the destination class.
		/// </summary>
		public Byte Flag
		{
			get 
			{
				return 1;
			}
		}
		public NumberPlanIndicator NPI
		{
			get 
			{
				return m_DestNPI;
			}
			set 
			{
				m_DestNPI = value;
			}
		}
		public TypeOfNumber TON
		{
			get 
			{
				return m_DestTON;
			}
			set 
			{
				m_DestTON = value;
			}
		}

		/// <summary>
		/// Stored as given, with no range check.
		/// </summary>
		public uint ErrorStatusCode
		{
			get 
			{
				return m_ErrorStatusCode;
			}
			set 
			{
				m_ErrorStatusCode = value;
			}
		}
		
		private string m_DestAddress     = string.Empty;
		private NumberPlanIndicator m_DestNPI;
		private TypeOfNumber        m_DestTON;
		private uint        m_ErrorStatusCode;
	}
}
