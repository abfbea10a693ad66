/*
 * Collects consecutive detail rows that share a PTT_CallId into one InterconnectPstnToUnit
 * aircall. A change of id raises the previous call through OnWriteAircall and opens a new one.
 * Every row, the opening one included, is then handed to that call's ProcessCallDetailsRow. Rows
 * of a call must arrive together, and EndCurrentCall must follow the last row.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace DorneFen.CallProcessing
{
    /// <summary>
    /// Process Interconnect Calls PSTN to Unit
    /// </summary>
    public class InterconnectCallProcessingPstnToUnit : IDisposable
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
        /// Process a tbl_Log_AirCallDetails row containing Interconnect Call PSTN to Unit information
        /// </summary>
        /// <param name="dr">tbl_Log_AirCallDetails row</param>
        public void ProcessCallDetailsRow(DataRow dr)
        {
            // The cast accepts a string or null; DBNull in the column throws InvalidCastException.
            string callId = (string)dr["PTT_CallId"];
            // Example with ids A, A, B, A: rows one and two feed call A, row three raises A and
            // opens B, and row four opens a second, separate call A.
            if (this.lastCallId != callId)
            {
                // Start of new call or call setup
                this.EndCurrentCall();

                // Start a new Aircall
                this.currentCall = new Aircall(Aircall.CallTypes.InterconnectPstnToUnit, dr);

                // Save last call id
                this.lastCallId = callId;
            }

            // The first row must carry a non-null PTT_CallId, because a null id equals the initial
            // null lastCallId and no call would exist here yet.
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
