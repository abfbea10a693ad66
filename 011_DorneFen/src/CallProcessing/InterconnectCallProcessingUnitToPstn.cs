/*
 * Merges runs of detail rows with the same PTT_CallId into a single InterconnectUnitToPstn
 * aircall. When the id changes, the previous call is raised through OnWriteAircall and replaced.
 * The row is then passed to the current call's ProcessCallDetailsRow, whether it opened the call
 * or not. The last call is raised only by an explicit EndCurrentCall.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace DorneFen.CallProcessing
{
    /// <summary>
    /// Process Interconnect Calls Unit to PSTN
    /// </summary>
    public class InterconnectCallProcessingUnitToPstn : IDisposable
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
        /// Process a tbl_Log_AirCallDetails row containing Unit to PSTN Call information
        /// </summary>
        /// <param name="dr">tbl_Log_AirCallDetails row</param>
        public void ProcessCallDetailsRow(DataRow dr)
        {
            // A DBNull value makes this cast throw; a null reference passes through as null.
            string callId = (string)dr["PTT_CallId"];
            // Ids are compared by string value. Ids X, X, Y give one two-row call X and one call
            // Y, which is raised when a later id differs or EndCurrentCall runs.
            if (this.lastCallId != callId)
            {
                // Start of new call or call setup
                this.EndCurrentCall();

                // Start a new Aircall
                this.currentCall = new Aircall(Aircall.CallTypes.InterconnectUnitToPstn, dr);

                // Save last call id
                this.lastCallId = callId;
            }

            // The opening row is processed here too. If the first row ever processed has a null
            // id, the test above fails and currentCall is still null here.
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
