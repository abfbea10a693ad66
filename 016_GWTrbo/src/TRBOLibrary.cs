/*
 * XNLKey loads the XNL authentication key and delta from GenSecureBase, and picks the repeater or
 * control-station variant from the connection source.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using Genesis;

namespace GW_Trbo
{
    #region XNLKey class

    public class XNLKey
    {
        public uint delta;
        public byte[] auth_key = new byte[32];

        public XNLKey(TrboConnection.Sources source)
        {
            // Every source other than RfControlStation is treated as a repeater.
            bool isRepeater = ((source == TrboConnection.Sources.RfControlStation) ? false : true);
            GenSecureBase.GenSecureBase gsb = GenSecureBase.GenSecureBase.LoadGenSecure();

            auth_key = gsb.GetTrboXNLKey(isRepeater);
            // The delta is built from the first four returned bytes, in the machine's byte order
            // as BitConverter reads them.
            delta = BitConverter.ToUInt32(gsb.GetTrboXNLDelta(isRepeater), 0);
        }
    }
    #endregion XNLKey Class
}
