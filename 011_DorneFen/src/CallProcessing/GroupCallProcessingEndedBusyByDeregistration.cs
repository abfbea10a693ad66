/*
 * Builds one Group aircall per ended-by-deregistration row, marks it EndedBusy and attaches the
 * row's channel-free busy through AddAircallBusy. Each new row first raises the call it replaces
 * via OnWriteAircall, so a call is published one row late and the caller must finish with
 * EndCurrentCall. Rows are never combined; two rows always give two calls.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace DorneFen.CallProcessing
{
    /// <summary>
    /// Process Ended Group calls
    /// </summary>
    public class GroupCallProcessingEndedBusyByDeregistration : IDisposable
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

            // The raised call leaves currentCall, so a second EndCurrentCall with no row in
            // between raises nothing.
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
                // Dropping all subscribers means rows processed after Dispose still create calls,
                // but none reach a handler.
                if (this.OnWriteAircall != null)
                    this.OnWriteAircall = null;
            }
        }

        #endregion Implement IDisposable interface

    }

}
