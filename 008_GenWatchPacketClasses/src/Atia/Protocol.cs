/*
 * Holds a protocol type. When flex is false, assigning APCO25OrTetra stores APCO25 and assigning
 * AnalogConventional stores Tetra. When flex is true, the value is stored as given. The getter
 * ignores the flag and returns the stored value.
 */
namespace GenWatchPacketClasses.Atia
{
    public struct Protocol
    {
        private ProtocolType Value;
        public ProtocolType this[bool flex]
        {
            get { return this.Value; }
            set
            {
                // Every other value, including any value assigned with flex true, is stored
                // without change.
                if (!flex && value == Protocol.ProtocolType.APCO25OrTetra)
                {
                    Value = Protocol.ProtocolType.APCO25;
                }
                else if (!flex && value == Protocol.ProtocolType.AnalogConventional)
                {
                    Value = Protocol.ProtocolType.Tetra;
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

        #region Nested type: ProtocolType

        public enum ProtocolType : byte
        {
            NoProtocolType = 0x00,
            TypeI = 0x01,
            TypeII = 0x02,
            MDC = 0x03,
            ASTRO = 0x04,
            Prodigy = 0x05,
            APCO25OrTetra = 0x06,
            AnalogConventional = 0x07,
            APCO25 = 0x08,
            Tetra = 0x09
        }
        #endregion

    }
}
