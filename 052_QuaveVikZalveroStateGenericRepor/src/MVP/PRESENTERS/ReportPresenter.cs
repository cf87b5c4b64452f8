/*
 * Renders a list of log entry strings into the view's RichTextBox. OnReportToViewChanged stores
 * the list in the model, and when the model reports ItemsToView changed, the handler clears the
 * box and appends each entry in order. ParseImage cuts an embedded image block out of an entry and
 * puts placeholder text in its place. The image characters go through a temporary file and the
 * clipboard so that Paste can insert them as a picture. After each entry, FindKeyWord bolds each
 * log keyword across the whole text.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.VIEWS.INTERFACES;
using QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.MODELS;
using QuaveVik.Zalvero.State.Generic.ReportViewer.SERVICES.INTERFACES;
using QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Helpers;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.PRESENTERS
{
    public class ReportPresenter
    {
        #region Variables

        private IReportView _view;
        private ReportModel _model;
        private IReportService _service;

        private WeakEvents.EventBoard _eventBoard;
        private Boolean _traceOn;

        #endregion
        #region Constructor

        public ReportPresenter(IReportView view, ReportModel model, IReportService service, WeakEvents.EventBoard eventBoard, bool traceOn)
        {
            _traceOn = traceOn;

            _eventBoard = eventBoard;

            _view = view;
            _model = model;
            _service = service;

            //add standard model event handlers
            _model.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Model_PropertyChanged);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// TraceOn Event Posted event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only TraceOnEventArgs are acted on; every other event posted to the board is ignored
            // here.
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
        }

        /// <summary>
        /// Handles the TraceOn event args from the event board
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion

        #region Public Methods

        public void Initialize()
        {
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Bolds occurrences of keyword by selecting each one with Find and then setting
        /// SelectionFont. For a keyword at positions 5 and 20, stopIndex is 20. The first pass
        /// searches from 0, bolds position 5 and moves selectStart to 6. The second pass searches
        /// from 6, bolds position 20 and sets selectStart to 21, which ends the loop. If the
        /// keyword is absent, LastIndexOf gives -1 and the loop never runs.
        /// </summary>
        private void FindKeyWord(String keyword)
        {
            int index;
            int selectStart = 0;
            
            index = _view.rtb.TextLength;
            int stopIndex = _view.rtb.Text.LastIndexOf(keyword);
            
            while (selectStart < stopIndex)
            {
               _view.rtb.Find(keyword, selectStart, index, RichTextBoxFinds.None);
               _view.rtb.SelectionFont = new Font(_view.rtb.Font, FontStyle.Bold);
               // Moving one past the start of the match keeps the next search from finding the
               // same occurrence again.
               selectStart = _view.rtb.Text.IndexOf(keyword, selectStart) + 1;
            }
        }
        /// <summary>
        /// Model property change event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                if (e.PropertyName == "ItemsToView")
                {
                    {
                        // The box is rebuilt from scratch on every change, so earlier content
                        // never accumulates.
                        if (_view.rtb.TextLength > 0)
                        {
                            _view.rtb.Text = "";
                        }

                        foreach (String item in _model.ItemsToView)
                        {
                            string actualImageData = string.Empty;
                            // An empty display means the entry held no complete image block, and
                            // the raw entry is then appended unchanged.
                            string display = ParseImage(item, ref actualImageData);
                            if (!string.IsNullOrWhiteSpace(display))
                            {
                                _view.rtb.AppendText(display);
                                if (!String.IsNullOrWhiteSpace(actualImageData))
                                {
                                    string filename = Path.GetTempFileName();

                                    using (FileStream fileStream = new FileStream(filename, FileMode.Create))
                                    {
                                        // Writes the extracted characters with encoding 28591 to
                                        // the temporary file, so that Image.FromFile can load
                                        // them.
                                        using (StreamWriter streamWriter = new StreamWriter(fileStream, System.Text.Encoding.GetEncoding(28591)))
                                        {
                                            streamWriter.Write(actualImageData.ToString());
                                        }
                                    }

                                    // The current clipboard contents are saved first so they can
                                    // be put back after the image is pasted.
                                    IDataObject dataObject = System.Windows.Forms.Clipboard.GetDataObject();

                                    Image image = Image.FromFile(filename);
                                    if (image != null)
                                    {
                                        COMMON.Helpers.ClipboardAccess.SetImage(image);
                                    }

                                    // Paste inserts whatever the clipboard now holds at the box's
                                    // current selection.
                                    _view.rtb.Paste();
                                    // The image is disposed before the File.Delete below, because
                                    // Image.FromFile keeps the file locked while the image is
                                    // alive.
                                    image.Dispose();


                                    if (dataObject != null)
                                    {
                                        ClipboardAccess.SetDataObject(dataObject);
                                    }

                                    // Blank lines separate the pasted picture from the next entry.
                                    _view.rtb.AppendText(@" " + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine);

                                    // ensure temporary files are cleansed as this could used by someone with a reason for seeing images.
                                    File.Delete(filename);
                                }
                            }
                            else
                            {
                                _view.rtb.AppendText(item);
                            }

                            // Each call scans the whole box, so keywords in earlier entries are
                            // bolded again on every pass.
                            FindKeyWord(Constants.MessageLogKeywords.DateTime);
                            FindKeyWord(Constants.MessageLogKeywords.MessageType);
                            FindKeyWord(Constants.MessageLogKeywords.MessageKey);
                            FindKeyWord(Constants.MessageLogKeywords.Message);
                            FindKeyWord(Constants.MessageLogKeywords.OfficerID);
                            FindKeyWord(Constants.MessageLogKeywords.CorrelationID);
                            FindKeyWord(Constants.MessageLogKeywords.AgencyID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(Constants.Constants.ReportPresenter, "Model_PropertyChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        /// <summary>
        /// Returns the entry with the span from the first imageDataStart through the end of the
        /// first imageDataStop replaced by the placeholder text. It also sets actualImageData to
        /// the span from the first actualImageDataStart through the end of the first
        /// actualImageDataStop. An empty return means no image was taken.
        /// </summary>
        private string ParseImage(string line, ref string actualImageData)
        {
            string returnString = string.Empty;
            int startIndex = 0;
            int endIndex = 0;
            int startImageIndex = 0;
            int endImageIndex = 0;
            string imageData = string.Empty;
            string imageDataStart = "\x10" + "dbo";
            string imageDataStop = "obd" + "\x10";

            string actualImageDataStart = "ÿØÿà";
            string actualImageDataStop = "ÿÙ";

            string imageDataRemoved = "<Image Data Removed>";

            try
            {
            //There is a 0x10 before the "dbo" and a 0x10 after the "obd" marking the start and end of the image data.

                startIndex = line.IndexOf(imageDataStart);
                endIndex = line.IndexOf(imageDataStop);
                // Covers both markers missing (-1 <= -1), a missing stop marker, and a stop marker
                // that does not come after the start marker.
                if (endIndex <= startIndex)
                {
                    return returnString;
                }

                startImageIndex = line.IndexOf(actualImageDataStart);
                endImageIndex = line.IndexOf(actualImageDataStop);
                if (endImageIndex <= startImageIndex)
                {
                    return returnString;
                }

                // With markers at 10 and 50 and the 4-character stop marker, the length is 50 + 4
                // - 10 = 44. That covers indices 10 through 53, including both markers.
                imageData = line.Substring(startIndex, endIndex + imageDataStop.Length - startIndex);
                actualImageData = line.Substring(startImageIndex, endImageIndex + actualImageDataStop.Length - startImageIndex);
                // Replace swaps every occurrence of that exact block, not only the first.
                returnString = line.Replace(imageData, imageDataRemoved);
            }
            catch (Exception ex)
            {
                // A start index of -1 with a valid stop index makes Substring throw. The error is
                // logged here and the still-empty returnString is returned.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(Constants.Constants.ReportPresenter, "ParseImage - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return returnString;
        }
        #endregion

        #region Public Members

        /// <summary>
        /// Returns the view's dirty flag as the result; no data is written.
        /// </summary>
        public bool Save()
        {
            if (!_view.IsDirty)
                return false;

            //Still nothing to save.
            return true;
        }

        public void OnReportToViewChanged(List<String> itemsToView)
        {
            try
            {
                // The redraw happens in Model_PropertyChanged once the model reports that
                // ItemsToView changed.
                _model.ItemsToView = itemsToView;
            }
            catch(Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(Constants.Constants.ReportPresenter, "OnReportToViewChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }
        #endregion
    }
}
