/*
 * Groups detail rows by PTT_CallId into InterconnectPstnToGroup aircalls, one per run of equal
 * ids. The row that changes the id first raises the finished call via OnWriteAircall, then starts
 * the next. Each row is afterwards fed to the current call's ProcessCallDetailsRow. A call is only
 * published by the following id change or by EndCurrentCall.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace DorneFen.CallProcessing
{
    /// <summary>
    /// Process Interconnect Calls PSTN to Group
    /// </summary>
    public class InterconnectCallProcessingPstnToGroup : IDisposable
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
        /// The last PTT_CallId row processed
        /// </summary>
        private string lastCallId;

        /// <summary>
        /// Process a tbl_Log_AirCallDetails row containing Interconnect Call PSTN to Group information
        /// </summary>
        /// <param name="dr">tbl_Log_AirCallDetails row</param>
        public void ProcessCallDetailsRow(DataRow dr)
        {
            // The column must be a string or null; DBNull makes the cast throw
            // InvalidCastException.
            string callId = (string)dr["PTT_CallId"];
            // For ids P, Q, Q: row one opens P, row two raises P and opens Q, and row three adds
            // to Q. An id that returns after another id opens a fresh call.
            if (this.lastCallId != callId)
            {
                // Start of new call or call setup
                this.EndCurrentCall();

                // Start a new Aircall
                this.currentCall = new Aircall(Aircall.CallTypes.InterconnectPstnToGroup, dr);

                // Save last call id
                this.lastCallId = callId;
            }

            // A current call is needed here, so the first row's id must not be null, the value
            // lastCallId starts with.
            this.currentCall.ProcessCallDetailsRow(dr);
        }

        /// <summary>
        /// End the current call and write to database.
        /// </summary>
        public void EndCurrentCall()
        {
            // If there is no current busy, just end now
            if (this.currentCall == null) return;

            if (OnWriteAircall != null)
                OnWriteAircall(this, new WriteAircallEventArgs(this.currentCall));

            this.currentCall = null;
            this.lastCallId = null;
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
                if (this.OnWriteAircall != null)
                    this.OnWriteAircall = null;
            }
        }

        #endregion Implement IDisposable interface

    }
}
