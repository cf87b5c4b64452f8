/*
 * Checks request authentication headers against a configured token and secret, and throws on the
 * first check that fails. ExtractHeaderFields reads four separate headers and lets a combined
 * header override them. AuthenticateRequestHeaders then checks nonce, timestamp, token and
 * signature, in that order. Accepted nonces are kept in a list for oldest-first eviction and in a
 * set for lookup, so one instance rejects a repeated nonce across calls.
 */
using BELVANIX.REST.Utility.HttpListenerContextAdapter;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace BELVANIX.REST
{
    public class HeaderAuthenticator
	{
		private string m_token;
		private string m_secret;
		private List<string> m_nonceList = new List<string>(); //Keeps track of previously used nonce values in order of oldest to newest
		private HashSet<string> m_nonceSet = new HashSet<string>(); //Maintains the list nonce values, will faster access.
		
		public HeaderAuthenticator(string token, string secret)
		{ 
			m_token = token;
			m_secret = secret;
		}

		public string Token { get { return m_token; } }
		public string Secret { get { return m_secret; } }

        /// <summary>
        /// Handles any Citadel authentication standard headers and fills the supplied string refs with the associated values
        /// </summary>
        /// <param name="context"></param>
        /// <param name="timestampStr"></param>
        /// <param name="nonce"></param>
        /// <param name="token"></param>
        /// <param name="signature"></param>
        public static void ExtractHeaderFields(IHttpListenerContext context, out string timestampStr, out string nonce, out string token, out string signature)
		{
			timestampStr = context.Request.Headers["belvanix-timestamp"];
			nonce = context.Request.Headers["belvanix-nonce"];
			token = context.Request.Headers["belvanix-token"];
			signature = context.Request.Headers["belvanix-signature"];

			//Populate from a Citadel 3 authentication header
			string citadelAuthentication = context.Request.Headers["CitadelAuthentication"];
			if (!string.IsNullOrWhiteSpace(citadelAuthentication))
			{
				// Matches each name="value" pair in the combined header; names are letters only
				// and values cannot contain a double quote.
				Regex rgx = new Regex("(?<name>[A-Za-z]+)=\\\"(?<value>[^\\\"]+)\\\"", RegexOptions.Compiled);
				Dictionary<string, string> authValues = new Dictionary<string, string>();

				foreach (Match match in rgx.Matches(citadelAuthentication))
				{
					// Dictionary.Add throws if the same name appears twice, and names are
					// case-sensitive, so only lowercase token, signature, timestamp and nonce
					// override the separate headers.
					authValues.Add(match.Groups["name"].Value, match.Groups["value"].Value);
				}

				if (authValues.ContainsKey("token")) token = authValues["token"];
				if (authValues.ContainsKey("signature")) signature = authValues["signature"];
				if (authValues.ContainsKey("timestamp")) timestampStr = authValues["timestamp"];
				if (authValues.ContainsKey("nonce")) nonce = authValues["nonce"];
			}
		}

		public void AuthenticateRequestHeaders(IHttpListenerContext context)
		{
			//Get the values
			string timestampStr, nonce, token, signature;
			ExtractHeaderFields(context, out timestampStr, out nonce, out token, out signature);

			AuthenticateRequestHeaders(nonce, token, timestampStr, signature);
		}

		public void AuthenticateRequestHeaders(string nonce, string token, string timestampStr, string signature)
        { 
			//Validate nonce
			if (string.IsNullOrWhiteSpace(nonce)) throw new Exception("belvanix-nonce not provided");
			if (m_nonceSet.Contains(nonce)) throw new Exception("belvanix-nonce must not be previously used value");

			//Keep maximum number of previous nonce values.
			if (m_nonceSet.Count > 10000)
			{
				// Once the set holds more than 10000 nonces, each call reaching this point drops
				// one, the oldest, from both collections, which keeps the history bounded.
				string o = m_nonceList[0];
				m_nonceList.RemoveAt(0);
				m_nonceSet.Remove(o);
			}

            //Validate timestamp
            if (string.IsNullOrWhiteSpace(timestampStr)) throw new Exception("belvanix-timestamp not provided");
            int timestamp;
            if (!int.TryParse(timestampStr, out timestamp)) throw new Exception($"belvanix-timestamp ({timestampStr}) is not a valid integer");
            // Seconds since the Unix epoch in UTC; e.g. a timestamp of 1000 when the clock reads
            // 1100 gives -100, which is inside the 120-second window on either side.
            int secondsDifference = timestamp - (int)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
			if (secondsDifference > 120 || secondsDifference < -120) throw new Exception($"belvanix-timestamp is not synchronized with the system clock or is out of date. It is ahead/behind {secondsDifference} second(s)");

			//Validate token
			if (string.IsNullOrWhiteSpace(token)) throw new Exception("belvanix-token not provided");
			if (string.Compare(token, m_token) != 0) throw new Exception($"belvanix-token does not match current configuration. Received=({token}) Expected=({m_token})");

			//Validate signature
			if (string.IsNullOrWhiteSpace(signature)) throw new Exception("belvanix-signature not provided");
			// Hashes the received token, nonce and timestamp text together with the secret; the
			// timestamp string is used as sent, so 0100 and 100 hash differently.
			var computedHash = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes($"{token}{nonce}{timestampStr}{m_secret}"));
			var hashString = new StringBuilder(computedHash.Length * 2);
			foreach (var b in computedHash)
			{
				// Each byte becomes two uppercase hex digits, giving a 40-character string for
				// SHA-1's 20 bytes.
				hashString.Append(b.ToString("X2"));
			}
			if (!SignatureMatches(hashString.ToString(), signature)) throw new Exception($"belvanix-signature does not match expected value");

			//Remember the nonce so it cannot be reused
			m_nonceList.Add(nonce);
			// Reached only when every check passed, so rejected requests never use up a nonce.
			m_nonceSet.Add(nonce);
		}

		private static bool SignatureMatches(string expected, string received)
		{
			if (received.Length != expected.Length) return false;
			int diff = 0;
			for (int i = 0; i < expected.Length; i++)
			{
				// Compares case-insensitively and ORs every character's difference instead of
				// stopping at the first mismatch, so a lowercase hex signature also matches.
				diff |= char.ToUpperInvariant(expected[i]) ^ char.ToUpperInvariant(received[i]);
			}
			return diff == 0;
		}
	}
}
