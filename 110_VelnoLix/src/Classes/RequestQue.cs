using System;
using System.Collections.Generic;
using VelnoLix.Events;

namespace VelnoLix.Classes
{
    /// <summary>
    /// Holds pending requests oldest first and forwards each one's completion. Only the finalizer
    /// locks, so callers must serialize access.
    /// </summary>
    public class RequestQue
    {
        //The Array of Requests, this is the list
        private List<Request> m_Requests = new List<Request>();

        /// <summary>
        /// Request Que Constructor
        /// </summary>
        public RequestQue()
        {
            //Initialized the Requests Array
            m_Requests = new List<Request>();
        }
        /// <summary>
        /// Garabage Collection
        /// </summary>
        ~RequestQue()
        {
            //Loop through and kill the Request Queue and its requests
            lock (this.m_Requests)
            {
                // Draining unsubscribes each request, so later completions no longer reach this
                // queue.
                while (this.m_Requests.Count > 0)
                {
                    this.GetNextRequest();
                }
            }
            m_Requests = null;
        }
        /// <summary>
        /// Adds a new Request to the Queue
        /// </summary>
        /// <param name="req"></param>
        public void NewRequest(Request req)
        {
            //Add the Event
            req.RequestCompleted += new RequestCompletedEventHandler(req_RequestCompleted);
            //Add the Request
            this.m_Requests.Add(req);
            // Sorting by RequestTime keeps GetNextRequest returning the oldest request.
            this.m_Requests.Sort();
        }
        /// <summary>
        /// Event Handler for when a Request is Completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void req_RequestCompleted(object sender, RequestCompletedEventArgs e)
        {
            //Remove the Request from the list
            this.RemoveRequest((Request)sender);
            //Send along and throw the event
            this.RequestCompleted((Request)sender, e);
        }
        /// <summary>
        /// Get the Next Request off the Queue
        /// </summary>
        /// <returns></returns>
        public Request GetNextRequest()
        {
            Request r = null;
            if (m_Requests.Count > 0)
            {
                r = m_Requests[0];
                this.RemoveRequest(r);
            }
            if (r != null)
                return r;
            return null;
        }
        /// <summary>
        /// Remote the Request from the Queue
        /// </summary>
        /// <param name="req"></param>
        public void RemoveRequest(Request req)
        {
            m_Requests.Remove(req);
            // Removing a new delegate works because delegates for the same method and target
            // compare equal.
            req.RequestCompleted -= new RequestCompletedEventHandler(req_RequestCompleted);
        }
        public void staleRequests()
        {
            if (m_Requests.Count > 0)
            {
                // Walks backward because a timed-out request completes and removes itself during
                // CheckTimeout; the bounds check covers a handler that removes more than one.
                for (int c = this.m_Requests.Count - 1; c >= 0; c--)
                {
                    if (c < m_Requests.Count)
                        this.m_Requests[c].CheckTimeout();
                }
            }
        }
        /// <summary>
        /// Number of Requests in the Queue
        /// </summary>
        public int NumberRequests
        {
            get { return m_Requests.Count; }
        }

        public event RequestCompletedEventHandler RequestCompleted;

    }
}
