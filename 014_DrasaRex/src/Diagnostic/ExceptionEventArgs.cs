using System;

namespace DrasaRex.Diagnostic
{
    /// <summary>
    /// Delegate for the exception event trapping system, passes 
    /// an instance of the ExceptionEventArgs class containing the
    /// sender object as well as the triggering exception
    /// </summary>
    public delegate void ExceptionEventHandler(object sender, ExceptionEventArgs e);

    public class ExceptionEventArgs : EventArgs
    {
        private Exception fException;
        public Exception Exception { get { return fException; } }

        public ExceptionEventArgs(Exception exception)
        {
            fException = exception;
        }
    }

}
