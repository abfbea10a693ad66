/*
 * Each ended PSTN-to-unit row produces one InterconnectPstnToUnit aircall marked EndedBusy,
 * holding the channel-free busy read from that row. A new row first publishes the call it replaces
 * through OnWriteAircall, so output runs one row behind input, and the caller flushes the last
 * call with EndCurrentCall. No two rows share a call.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace DorneFen.CallProcessing
{
    /// <summary>
    /// Process Ended Interconnect calls PSTN to Unit
    /// </summary>
    public class InterconnectPstnToUnitCallProcessingEndedBusy : IDisposable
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
        /// Process a tbl_Log_AirCallDetails row containing Ended Interconnect Call PSTN to Unit information
        /// </summary>
        /// <param name="dr">tbl_Log_AirCallDetails row</param>
        public void ProcessCallDetailsRow(DataRow dr)
        {
            // END the last call, write to database.
            this.EndCurrentCall();

            // Start a new Aircall
            this.currentCall = new Aircall(Aircall.CallTypes.InterconnectPstnToUnit, dr);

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

            // The published call is no longer current, so another EndCurrentCall before the next row
            // does not publish it again.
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
            // Calling Dispose more than once only clears the event again.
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
                // Dropping every subscriber stops output only; rows handled later still replace
                // currentCall.
                if (this.OnWriteAircall != null)
                    this.OnWriteAircall = null;
            }
        }

        #endregion Implement IDisposable interface

    }

}
