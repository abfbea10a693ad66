using System.Collections.Generic;

namespace DrasaRex.CMAF
{
    /// <summary>
    /// The queue of one user of a CMAF dispatcher.
    /// </summary>
    public class CMAFQueue<T> : Queue<T>
    {
    }
}
