/*
 * Exposes one fixed-width agency record, read from EDEPART.ZUR, as read-only string properties,
 * working the same way as the department record reader. The constructor appends the file name to
 * the given directory and reads the file once into a 1000-byte buffer, starting at index 1. Each
 * property then decodes its own slice of that buffer as ASCII on every get, untrimmed. When the
 * file is missing, or any exception occurs while opening or reading it, the buffer stays zero and
 * each property returns NUL characters of its width.
 */
using System;
using System.IO;
using System.Text;
using QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility
{

    /// <summary>
    /// Agency record for installations that may support multiple law agencies.  The "E" in "EDepart" stands for Enterprise.
    /// </summary>
    public class ZalveroEDepartFile
	{
		private	ASCIIEncoding			encoder				= new System.Text.ASCIIEncoding();
		/// <summary>
		/// Index 0 is never filled, so an offset of 1 is the record's first byte; AgencyName, for
		/// example, returns file bytes 0 through 59.
		/// </summary>
		private	byte[]					recordBuffer;
        
#region ZalveroEDepartFile Properties

		public 	string	AgencyName
		{
			get{return encoder.GetString( recordBuffer, 1, 60 );}
		}

		public 	string	ZALVERORegString
		{
			get{return encoder.GetString( recordBuffer, 61, 61 );}
		}

		public 	string	LocalAreaNetworkYN
		{
			get{return encoder.GetString( recordBuffer, 122, 1 );}
		}

		public 	string	AgencyState
		{
			get{return encoder.GetString( recordBuffer, 123, 2 );}
		}

		public 	string	MultiAgencyYN
		{
			get{return encoder.GetString( recordBuffer, 125, 1 );}
		}

		public 	string	AgencyCode
		{
			get{return encoder.GetString( recordBuffer, 126, 10 );}
		}

		public 	string	SecurityYN
		{
			get{return encoder.GetString( recordBuffer, 136, 1 );}
		}

		public 	string	GeoYN
		{
			get{return encoder.GetString( recordBuffer, 137, 1 );}
		}

		public 	string	MailYN
		{
			get{return encoder.GetString( recordBuffer, 138, 1 );}
		}

		public 	string	SecondMailLogonYN
		{
			get{return encoder.GetString( recordBuffer, 139, 1 );}
		}

		public 	string	AllowAllThatApplyYN
		{
			get{return encoder.GetString( recordBuffer, 140, 1 );}
		}

		public 	string	AllowCaseNumGenYNM
		{
			get{return encoder.GetString( recordBuffer, 141, 1 );}
		}

		public 	string	DefaultJur
		{
			get{return encoder.GetString( recordBuffer, 142, 3 );}
		}

		public 	string	Area
		{
			get{return encoder.GetString( recordBuffer, 145, 3 );}
		}

		public 	string	Exchange
		{
			get{return encoder.GetString( recordBuffer, 148, 3 );}
		}

		public 	string	ImagingOption
		{
			get{return encoder.GetString( recordBuffer, 151, 1 );}
		}

		public 	string	MapYN
		{
			get{return encoder.GetString( recordBuffer, 152, 1 );}
		}

		public 	string	MobileActivated
		{
			get{return encoder.GetString( recordBuffer, 153, 1 );}
		}

		public 	string	EMSIntYN
		{
			get{return encoder.GetString( recordBuffer, 156, 1 );}
		}

		public 	string	UseTxtToSpkYN
		{
			get{return encoder.GetString( recordBuffer, 157, 1 );}
		}

		public 	string	PreferencesSavedYN
		{
			get{return encoder.GetString( recordBuffer, 158, 1 );}
		}

		public 	string	SweetBillingYN
		{
			get{return encoder.GetString( recordBuffer, 159, 1 );}
		}

		public 	string	MaximumFileSize
		{
			get{return encoder.GetString( recordBuffer, 158, 3 );}
		}

		public 	string	FileSizeUnitType
		{
			get{return encoder.GetString( recordBuffer, 161, 1 );}
		}

		public 	string	Filler
		{
			// 493 bytes from 162 to 654. The buffer holds up to 999 file bytes from index 1, so
			// this slice stays within range.
			get{return encoder.GetString( recordBuffer, 162, 493 );}
		}
#endregion
        
        /// <summary>
        /// A null or empty path skips the separator and resolves to EDEPART.ZUR in the current
        /// directory, while "C:\Data" becomes C:\Data\EDEPART.ZUR.
        /// </summary>
        public ZalveroEDepartFile( string filePath)
		{
			recordBuffer = new byte[1000];

			if(!string.IsNullOrEmpty(filePath) && !filePath.EndsWith("\\")){
				filePath += "\\";
			}
			filePath += "EDEPART.ZUR";

			if(File.Exists(filePath)){
				try{
					FileStream	zalveroFile  = new FileStream( filePath, FileMode.Open,
						FileAccess.Read, FileShare.ReadWrite);

					zalveroFile.Read( recordBuffer, 1, recordBuffer.Length - 1);
					zalveroFile.Close();
					zalveroFile = null;

                }
                catch (Exception exc)
                {
                    // Unlike the department reader, any exception type raised while opening or
                    // reading is caught here and passed to the error log.
                    LogFileHelper.writeToErrorLog(exc.ToString(), exc.GetType().ToString(), exc.Source + "." + exc.TargetSite.DeclaringType.FullName, -1, "ZalveroEDepartFile.ZalveroEDepartFile - " + exc.ToString());

				}
			}
		}
	}
}
