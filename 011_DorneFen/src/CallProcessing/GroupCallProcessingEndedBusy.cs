/*
 * Handles ended group-call rows one at a time. Each row raises the previous call, if any, through
 * OnWriteAircall and becomes a new Group aircall marked EndedBusy, with the row's channel-free
 * busy added through AddAircallBusy. A call is therefore published when the next row arrives, and
 * the last one only when EndCurrentCall is called.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace DorneFen.CallProcessing
{
    /// <summary>
    /// Process Ended Group calls
    /// </summary>
    public class GroupCallProcessingEndedBusy : IDisposable
    {
        /// <summary>
        /// Event which occurs when a call has been finished processing.
        /// </summary>
        public event EventHandler<WriteAircallEventArgs> OnWriteAircall;

        /// <summary>
        /// The call currently being processed.
        /// </summary>
        private Aircall currentCall;

        /// <summary>
        /// Process a tbl_Log_AirCallDetails row containing Ended Group Call information
        /// </summary>
        /// <param name="dr">tbl_Log_AirCallDetails row</param>
        public void ProcessCallDetailsRow(DataRow dr)
        {
            // END the last call, write to database.
            this.EndCurrentCall();

            // Start a new Aircall
            this.currentCall = new Aircall(Aircall.CallTypes.Group, dr);

            // This call has ended a busy
            this.currentCall.EndedBusy = true;

            // Get the channel free Aircall busy
            this.currentCall.AddAircallBusy(dr);
        }

        /// <summary>
        /// End the current call and write to database.
        /// </summary>
        public void EndCurrentCall()
        {
            // If there is no current busy, just end now
            if (this.currentCall == null) return;

            // The call is cleared once raised, so calling EndCurrentCall twice in a row raises it once.
            if (OnWriteAircall != null)
                OnWriteAircall(this, new WriteAircallEventArgs(this.currentCall));
            this.currentCall = null;
        }

        #region Implement IDisposable interface

        /// <summary>
        /// Dispose of the object.
        /// </summary>
        public void Dispose()
        {
            // Dispose can be called more than once; clearing an already empty event has no further
            // effect.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose of the object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // After Dispose no handler is left, so the processor keeps building calls from
                // rows but hands none out.
                if (this.OnWriteAircall != null)
                    this.OnWriteAircall = null;
            }
        }

        #endregion Implement IDisposable interface

    }

}
