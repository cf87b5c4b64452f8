/*
 * Keeps three validity flags (start date, end date and officer ID) in step between a host view and
 * its model. The view calls the On...Changed methods, which write the flag to the model. When the
 * model reports a change under one of those property names, Model_PropertyChanged copies the
 * model's value back to the view. Exceptions in either direction are posted to the shared event
 * board as Error trace entries and do not propagate.
 */
using System;

using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.VIEWS.INTERFACES;
using QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.MODELS;
using QuaveVik.Zalvero.State.Generic.ReportViewer.SERVICES.INTERFACES;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.State.Generic.ReportViewer.MVP.PRESENTERS
{
    public class HostPresenter
    {
        #region Variables

        private IHostView _view;
        private HostModel _model;
        private IHostService _service;

        private WeakEvents.EventBoard _eventBoard;
        private Boolean _traceOn;

        #endregion
        #region Constructor

        /// <summary>
        /// Subscribes to the model's PropertyChanged here, so the presenter must exist before the
        /// model raises any change the view is meant to see.
        /// </summary>
        public HostPresenter(IHostView view, HostModel model, IHostService service, WeakEvents.EventBoard eventBoard, bool traceOn)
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

        #region Public Methods

        public void Initialize()
        {
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Model property change event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                // Property names are matched as exact strings and any other name is ignored.
                // Renaming a model property without updating these cases quietly stops the view
                // from being updated.
                switch (e.PropertyName)
                {
                    case "HasValidStartDate":
                        _view.HasValidStartDate = _model.HasValidStartDate;
                        break;

                    case "HasValidEndDate":
                        _view.HasValidEndDate = _model.HasValidEndDate;
                        break;

                    case "HasOfficerID":
                        _view.HasOfficerID = _model.HasOfficerID;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The trace text names the class and the handler, so the failing step can be found
                // in the trace log.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "Model_PropertyChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }
        #endregion

        #region Public Members

        /// <summary>
        /// Reports only whether the view is dirty: false when it is clean and true otherwise.
        /// Nothing is written.
        /// </summary>
        public bool Save()
        {
            if (!_view.IsDirty)
                return false;

            //Still nothing to save.
            return true;
        }

        /// <summary>
        /// Entry point from the view. The view learns the outcome through Model_PropertyChanged,
        /// not from this call's return.
        /// </summary>
        public void OnHasValidStartDateChanged(Boolean isValid)
        {
            try
            {
                _model.HasValidStartDate = isValid;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnHasValidStartDateChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnHasValidEndDateChanged(Boolean isValid)
        {
            try
            {
                _model.HasValidEndDate = isValid;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnHasValidEndDateChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public void OnHasOfficerIDChanged(Boolean isValid)
        {
            try
            {
                _model.HasOfficerID = isValid;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("HostPresenter", "OnHasOfficerIDChanged - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        #endregion
    }
}
