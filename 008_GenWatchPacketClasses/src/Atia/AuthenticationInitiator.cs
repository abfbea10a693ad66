/*
 * Holds an authentication initiator type. Assigning through the indexer with flex true stores the
 * value plus one, so assigning Reserved (0) stores ZoneController (1). The getter ignores the
 * flag.
 */
namespace GenWatchPacketClasses.Atia
{
    public struct AuthenticationInitiator
    {
        private AuthenticationInitiatorType Value;
        public AuthenticationInitiatorType this[bool flex]
        {
            get { return this.Value; }
            set
            {
                if (flex)
                {
                    // With flex true, assigning MobileSubscriber (2) stores 3, which has no enum
                    // name, so ToString prints "3".
                    this.Value = (AuthenticationInitiatorType)((byte)value + 1);
                }
                else
                {
                    this.Value = value;
                }
            }
        }

        public override string ToString()
        {
            return this.Value.ToString();
        }

        #region Nested type: AuthenticationInitiatorType

        public enum AuthenticationInitiatorType : byte
        {
            Reserved = 0x00,
            ZoneController = 0x01,
            MobileSubscriber = 0x02
        }
        #endregion

    }
}
