/*
 * A message that can be sent to a piece of equipment.
 */
using System;

namespace DrasaRex.Message
{
    [Serializable]
    public class Message
    {
    }
}
