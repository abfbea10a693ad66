/*
 * Treats every ended-data-call row as a complete Data aircall. Each row first raises the previous
 * call through OnWriteAircall, then becomes the new current call, flagged EndedBusy and holding
 * the row's channel-free busy. No row is ever merged into an earlier call. A call leaves only when
 * the next row replaces it, so the caller ends the last one with EndCurrentCall.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace DorneFen.CallProcessing
{
    /// <summary>
    /// Process Ended Data calls
    /// </summary>
    public class DataCallProcessingEndedBusy : IDisposable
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
        /// Process a tbl_Log_AirCallDetails row containing Ended Data Call information
        /// </summary>
        /// <param name="dr">tbl_Log_AirCallDetails row</param>
        public void ProcessCallDetailsRow(DataRow dr)
        {
            // END the last call, write to database.
            this.EndCurrentCall();

            // Start a new Aircall
            this.currentCall = new Aircall(Aircall.CallTypes.Data, dr)
            {
                EndedBusy = true
            };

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

            // currentCall is cleared after raising, so calling this again without a new row does
            // not raise the same call twice.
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
                // With every handler removed, later rows still build calls but none are handed
                // out.
                this.OnWriteAircall = null;
            }
        }

        #endregion Implement IDisposable interface

    }

}
