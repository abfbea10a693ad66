using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace Genesis
{
    /// <summary>
    /// GenesisMachineInfo
    /// </summary>
    public static class GenesisMachineInfo 
    {
        /// <summary>
        /// Is64Bit
        /// Tests if the OS is 64 bit or 32 bit.
        /// </summary>
        /// <returns></returns>
        public static bool Is64Bit()
        {
            //work around for: http://connect.microsoft.com/VisualStudio/feedback/ViewFeedback.aspx?FeedbackID=184646
            if (IntPtr.Size == 8 || (IntPtr.Size == 4 && Is32BitProcessOn64BitProcessor()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Is32BitProcessOn64BitProcessor
        /// </summary>
        /// <returns></returns>
        private static bool Is32BitProcessOn64BitProcessor()
        {
            bool retVal;
            //work around for: http://connect.microsoft.com/VisualStudio/feedback/ViewFeedback.aspx?FeedbackID=184646
            Genesis.NativeMethods.IsWow64Process(Process.GetCurrentProcess().Handle, out retVal);
            return retVal;
        }
    }
}
