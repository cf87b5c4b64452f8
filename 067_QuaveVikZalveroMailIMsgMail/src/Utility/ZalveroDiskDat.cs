/*
 * Loads every line of DISK.DAT from a given directory into a list once, at construction, and
 * exposes the lines as a string array. A blank entry sits at index 0, so the file's first line is
 * at index 1. Any failure is logged and leaves only that blank entry.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;
using QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility
{
	public class ZalveroDiskDat
	{
        public Array Disk
        {
            get
            {
                // Copies the list into a new string[] on every get, so changes to the returned
                // array do not alter the stored lines.
                return (string[])diskArrayList.ToArray(typeof(string));
            }
        }

        private ArrayList diskArrayList = new ArrayList();

		public ZalveroDiskDat( string callingSystemDirectory )
		{
			ReadDiskDat(callingSystemDirectory);
		}

		private void	ReadDiskDat(string callingSystemDirectory)
		{
			diskArrayList.Clear();
			diskArrayList.Add(string.Empty);

			try{
				// A null directory throws here; the catch below logs it, leaving only the
				// placeholder.
				if(!callingSystemDirectory.EndsWith("\\")){
					callingSystemDirectory = callingSystemDirectory + "\\";
				}

				FileStream		stream = new FileStream( callingSystemDirectory + "DISK.DAT", FileMode.Open,
					FileAccess.Read, FileShare.Read );

				StreamReader	sr		= new StreamReader( stream, Encoding.UTF8 );
				string			diskStr	= string.Empty;
				
				// Jump the file pointer back to the start of the file.
				sr.BaseStream.Seek(0, SeekOrigin.Begin );

				while(sr.Peek() > -1){
					diskStr = sr.ReadLine().ToString();
					diskArrayList.Add(diskStr);
				}

				stream.Flush();
				stream.Close();
				sr.Close();
				stream	= null;
				sr		= null;

			}catch(Exception exc){
                LogFileHelper.writeToErrorLog(exc.ToString(), exc.GetType().ToString(), exc.Source + "." + exc.TargetSite.DeclaringType.FullName, -1, "ZalveroDiskDat.ReadDiskDat - " + exc.ToString());
			}
		}
	}
}
