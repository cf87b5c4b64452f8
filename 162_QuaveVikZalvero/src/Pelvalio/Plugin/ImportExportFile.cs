using System.Collections.Generic;

namespace QuaveVik.Zalvero.Pelvalio.Plugin
{
    /// <summary>
    /// Holds one exported file's path, contents, field values and attached images.
    /// </summary>
    public class ImportExportFile
    {
        private Dictionary<string, string> _fieldData = new Dictionary<string, string>();
        /// <summary>
        /// Starts as an empty array so ImageCount is 0. Setting ImageData to null makes ImageCount
        /// throw.
        /// </summary>
        private string[] _imageData = new string[0];


        //---parameterless constructor
        public ImportExportFile()
        {
        }

        //---parameterized constructor
        public ImportExportFile(string path)
        {
            Path = path;
        }

        public virtual Dictionary<string, string> FieldData
        {
            // No setter: callers fill this dictionary in place.
            get { return _fieldData; }
        }

        //---full path and filename for import export file
        public virtual string Path { get; set; }

        //---array of files to be sent with a request (optional)
        public string[] ImageData
        {
            get { return _imageData; }
            set { _imageData = value; }
        }

        //---returns count of how many images are in the _imageData array
        public int ImageCount
        {
            get { return _imageData.Length; }
        }

        //--contents of file
        public virtual string Contents { get; set; }

        //---string containing errors found in the contents
        public virtual string ContentErrors { get; set; }
    }

    /// <summary>
    /// Adds RequestType and FileName to the base file fields.
    /// </summary>
    internal class ImportExportFileBTXT : ImportExportFile
    {
        public string RequestType { get; set; }
        public string FileName { get; set; }
    }
}
