using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using GenWatchHelper;
using PeerIDField = System.UInt32;
using Genesis;
using Genesis.Helper_Classes;
namespace GW_Trbo
{
    //Based on the structures defined in Motorola document 68P64114U16-R, rev R
    /// <summary>
    /// Represents the XCMP protocol found in XNL messages
    /// </summary>
    public class XCMP
    {
        #region XCMP opcode constants
        //For use by non-cs VerifyMessage functions
        /// <summary>
        /// Mask for request opcodes that don't get replies
        /// </summary>
        public const int XCMP_REQUEST_OPCODE_MASK = 0x0000;
        /// <summary>
        /// Mask for reply opcodes
        /// </summary>
        public const int XCMP_REPLY_OPCODE_MASK = 0x8000;
        /// <summary>
        /// Mask for broadcast opcodes
        /// </summary>
        public const int XCMP_BRDCST_OPCODE_MASK = 0xB000;
        /// <summary>
        /// XCMP radio status request opcode
        /// </summary>
        public const int XCMP_RADIO_STATUS = 0x000E;
        /// <summary>
        /// XCMP software version info request opcode
        /// </summary>
        public const int XCMP_VERSION_INFO = 0x000F;
        /// <summary>
        /// XCMP job queuing request opcode
        /// </summary>
        public const int XCMP_SUPER_BUNDLE = 0x002E;
        /// <summary>
        /// XCMP data session request opcode
        /// </summary>
        public const int XCMP_DATA_SESSION = 0x041D;
        /// <summary>
        /// XCMP request opcode for the non-contact clone read function
        /// </summary>
        public const int XCMP_CLONE_READ = 0x010A;
        /// <summary>
        /// XCMP initial device configuration broadcast opcode
        /// </summary>
        public const int XCMP_DEVICE_INIT_STATUS = 0x0400;
        /// <summary>
        /// XCMP display text controls opcode
        /// </summary>
        public const int XCMP_DISPLAY_TEXT = 0x0401;
        /// <summary>
        /// XCMP indicator update broadcast opcode
        /// </summary>
        public const int XCMP_INDICATOR_UPDATE = 0x0402;
        /// <summary>
        /// XCMP physical user input status broadcast opcode
        /// </summary>
        public const int XCMP_PHYSICAL_USER_INPUT = 0x0405;
        /// <summary>
        /// XCMP volume control request and broadcast opcode
        /// </summary>
        public const int XCMP_VOLUME_CTRL = 0x0406;
        /// <summary>
        /// XCMP speaker control request and broadcast opcode
        /// </summary>
        public const int XCMP_SPKR_CTRL = 0x0407;
        /// <summary>
        /// XCMP transmit power level control request and broadcast opcode
        /// </summary>
        public const int XCMP_TX_PWR_LVL = 0x0408;
        /// <summary>
        /// XCMP shut down request and broadcast opcode
        /// </summary>
        public const int XCMP_SHUTDOWN = 0x040A;
        /// <summary>
        /// XCMP microphone control request and broadcast opcode
        /// </summary>
        public const int XCMP_MIC_CTRL = 0x040E;
        /// <summary>
        /// XCMP brightness control request and broadcast opcode
        /// </summary>
        public const int XCMP_BRIGHTNESS = 0x0411;
        /// <summary>
        /// XCMP emergency mode control request and broadcast opcode
        /// </summary>
        public const int XCMP_EMER_CTRL = 0x0413;
        /// <summary>
        /// XCMP transmit mode control request and broadcast opcode
        /// </summary>
        public const int XCMP_TX_CTRL = 0x0415;
        /// <summary>
        /// XCMP call control request and call control broadcast opcode
        /// </summary>
        public const int XCMP_CALL_CTRL = 0x041E;
        /// <summary>
        /// XCMP remote access radio control feature request and broadcast opcode
        /// </summary>
        public const int XCMP_RMT_RADIO_CTRL = 0x041C;
        /// <summary>
        /// XCMP navigate the menu display request and broadcast opcode
        /// </summary>
        public const int XCMP_MENU_NAVIGATION = 0x041F;
        /// <summary>
        /// XCMP channel switch control and broadcast opcode
        /// </summary>
        public const int XCMP_CHAN_SELECTION = 0x040D;
        /// <summary>
        /// XCMP alarm control and broadcast opcode
        /// </summary>
        public const int XCMP_ALARM_CTRL = 0x042E;
        /// <summary>
        /// XCMP return to system request and broadcast opcode
        /// </summary>
        public const int XCMP_ROS_CTRL = 0x042F;
        /// <summary>
        /// XCMP request and broadcast opcode in CONNECT PLUS systems that show up but I don't know what they do
        /// </summary>
        public const int XCMP_UNKNOWN_CONNECT_PLUS_OPCODE = 0x0438;
        /// <summary>
        /// XCMP repeater interface control request and broadcast opcode
        /// </summary>
        public const int XCMP_REPEATER_INTERFACE_CTRL = 0x0447;
        /// <summary>
        /// XCMP repeater digital voting control request and broadcast opcode
        /// </summary>
        public const int XCMP_REPEATER_DIGITAL_VOTING_CONTROL = 0x0460;
        #endregion

        /// <summary>
        /// Gets the opcode sent in a message as an XCMP.Opcodes value
        /// </summary>
        /// <param name="bytes">The raw bytes</param>
        /// <returns>The opcode in the message</returns>
        public static Opcodes GetOpcode(byte[] bytes)
        {
            // Use XCMP_RADIO_STATUS (14) to skip msg header
            ByteReader br = new ByteReader(bytes);
            return (Opcodes)BitConverter.ToUInt16(br.GetByteRange(XCMP_RADIO_STATUS, 2), 0);
        }

        /// <summary>
        /// Struct containing the XCMP device initialization status
        /// </summary>
        public struct xcmp_dev_init_status_t
        {
            /// <summary>
            /// The msg_hdr
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            /// <summary>
            /// The XCMP opcode
            /// </summary>
            public ushort xcmp_opcode;
            /// <summary>
            /// The version
            /// </summary>
            public byte[] xcmp_ver;// [4];
            /// <summary>
            /// The device initialize type
            /// </summary>
            public byte dev_init_type;
            /// <summary>
            /// The device type
            /// </summary>
            public byte dev_type;
            /// <summary>
            /// The device status
            /// </summary>
            public ushort dev_status;
            /// <summary>
            /// The size of the array
            /// </summary>
            public byte array_size;
            /// <summary>
            /// The device descriptor array
            /// </summary>
            public byte[] dev_descriptor_array;// [1];

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_dev_init_status_t"/> struct.
            /// </summary>
            /// <param name="bytes">The bytes.</param>
            public xcmp_dev_init_status_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.xcmp_ver = new byte[4];
                this.dev_init_type = 0;
                this.dev_type = 0;
                this.dev_status = 0;
                this.array_size = 0;
                this.dev_descriptor_array = new byte[1];

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByteArray(this.xcmp_ver);
                    bs.AddByte(this.dev_init_type);
                    bs.AddByte(this.dev_type);
                    bs.AddUshort(this.dev_status);
                    bs.AddByte(this.array_size);
                    bs.AddByteArray(this.dev_descriptor_array);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    ushort bytesToGo = this.msg_hdr.payload_len;
                    if (bytesToGo >= 2)
                    {
                        this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                        bytesToGo -= 2;
                    }
                    if (bytesToGo >= 4)
                    {
                        this.xcmp_ver = br.GetNextBytes(4, false);
                        bytesToGo -= 4;
                    }
                    if (bytesToGo >= 1)
                    {
                        this.dev_init_type = br.GetNextByte();
                        --bytesToGo;
                    }
                    if (bytesToGo >= 1)
                    {
                        this.dev_type = br.GetNextByte();
                        --bytesToGo;
                    }
                    if (bytesToGo >= 2)
                    {
                        this.dev_status = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                        bytesToGo -= 2;
                    }
                    if (bytesToGo >= 1)
                    {
                        this.array_size = br.GetNextByte();
                        --bytesToGo;
                    }
                    if (bytesToGo >= this.array_size && br.BytesRemaining >= this.array_size)
                    {
                        this.dev_descriptor_array = br.GetNextBytes(this.array_size, false);
                        bytesToGo -= this.array_size;
                    }
                }
            }
        }

        /// <summary>
        /// Struct containing the XCMP Brightness Control request
        /// </summary>
        public struct xcmp_brightness_request_t
        {
            /// <summary>
            /// The msg header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The function
            /// </summary>
            public byte function;
            /// <summary>
            /// The intensity
            /// </summary>
            public byte intensity;
            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.function);
                    bs.AddByte(this.intensity);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.function = br.GetNextByte();
                    this.intensity = br.GetNextByte();
                }
            }
        }

        /// <summary>
        /// Data structure handling the XCMP Physical User Input (PUI) broadcast
        /// </summary>
        public struct xcmp_pui_broadcast_t
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            /// <summary>
            /// The xcmp opcode
            /// </summary>
            public ushort xcmp_opcode;
            /// <summary>
            /// The pui source
            /// </summary>
            public byte pui_source;
            /// <summary>
            /// The pui type
            /// </summary>
            public byte pui_type;
            /// <summary>
            /// The pui identifier
            /// </summary>
            public ushort pui_id;
            /// <summary>
            /// The pui state
            /// </summary>
            public byte pui_state;
            /// <summary>
            /// The pui state minimum
            /// </summary>
            public byte pui_state_min;
            /// <summary>
            /// The pui state maximum
            /// </summary>
            public byte pui_state_max;

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.pui_source);
                    bs.AddByte(this.pui_type);
                    bs.AddUshort(this.pui_id);
                    bs.AddByte(this.pui_state);
                    bs.AddByte(this.pui_state_min);
                    bs.AddByte(this.pui_state_max);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.pui_source = br.GetNextByte();
                    this.pui_type = br.GetNextByte();
                    this.pui_id = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.pui_state = br.GetNextByte();
                    this.pui_state_min = br.GetNextByte();
                    this.pui_state_max = br.GetNextByte();
                }
            }
        }

        /// <summary>
        /// Data structure handling the XCMP Remote Address data
        /// </summary>
        public struct xcmp_remote_addr_t
        {
            /// <summary>
            /// The adress type
            /// </summary>
            public byte addr_type;
            /// <summary>
            /// The address size
            /// </summary>
            public byte addr_size;
            /// <summary>
            /// The remote address
            /// </summary>
            public byte[] rmt_addr;// [1];

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_remote_addr_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_remote_addr_t(byte[] bytes)
            {
                this.addr_type = 0;
                this.addr_size = 0;
                this.rmt_addr = new byte[1];

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByte(this.addr_type);
                    bs.AddByte(this.addr_size);
                    bs.AddByteArray(this.rmt_addr);
                    bs.AddUshort(0, false);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    this.addr_type = br.GetNextByte();
                    this.addr_size = br.GetNextByte();
                    this.rmt_addr = br.GetNextBytes(this.addr_size, true);
                }
            }
        }

        // Group ID Info section defines either radio and/or peripheral addresses
        /// <summary>
        /// Data structure handling the Group ID
        /// </summary>
        public struct xcmp_group_id_t
        {
            /// <summary>
            /// The Group ID size.
            /// </summary>
            public byte id_size;
            /// <summary>
            /// The group identifier.
            /// </summary>
            public byte[] group_id;// [3];

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_group_id_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_group_id_t(byte[] bytes)
            {
                this.id_size = 0;
                this.group_id = new byte[3];

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByte(this.id_size);
                    bs.AddByteArray(this.group_id);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    this.id_size = br.GetNextByte();
                    this.group_id = br.GetNextBytes(this.id_size, false);
                }
            }
        }

        /// <summary>
        /// Data structure handling the XCMP Call Control request
        /// </summary>
        public struct xcmp_call_ctrl_request_t
        {
            /// <summary>
            /// The msg header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The function
            /// </summary>
            public byte function;
            /// <summary>
            /// The call type
            /// </summary>
            public byte call_type;
            /// <summary>
            /// The remote address
            /// </summary>
            public xcmp_remote_addr_t rmt_addr;
            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.function);
                    bs.AddByte(this.call_type);
                    bs.AddByteArray(this.rmt_addr.Bytes);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.function = br.GetNextByte();
                    this.call_type = br.GetNextByte();
                    this.rmt_addr.Bytes = br.GetRemainingBytes(false);
                }
            }
        }

        /// <summary>
        /// Contains the address of an unknown type. Untested because I don't have any TRBOS in analog mode...
        /// </summary>
        public struct xcmp_group_ID_info
        {
            /// <summary>
            /// The information size
            /// </summary>
            public byte info_size;
            /// <summary>
            /// The information
            /// </summary>
            public byte[] info;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_group_ID_info"/> struct.
            /// </summary>
            /// <param name="bytes">The byte.</param>
            public xcmp_group_ID_info(byte[] bytes)
            {
                info_size = 0;
                info = new  byte[1];
                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByte(info_size);
                    bs.AddByteArray(info);

                    return bs.ToArray();
                }
                set
                {
                    if (value != null)
                    {
                        ByteReader br = new ByteReader(value);
                        info_size = br.GetNextByte();
                        info = br.GetRemainingBytes(true);
                    }
                }
            }
        }

        /// <summary>
        /// Contains the data received during a XCMP Call Control broadcast
        /// </summary>
        public struct xcmp_call_ctrl_broadcast_t
        {
            /// <summary>
            /// The msg header
            /// </summary>
            XNL.xnl_msg_hdr_t msg_hdr;
            /// <summary>
            /// The xcmp opcode
            /// </summary>
            public ushort xcmp_opcode;
            /// <summary>
            /// The call type
            /// </summary>
            public byte call_type;
            /// <summary>
            /// State of the call
            /// </summary>
            public CallStates call_state;
            /// <summary>
            /// The rmt address
            /// </summary>
            public xcmp_remote_addr_t rmt_addr;
            /// <summary>
            /// The group identifier information
            /// </summary>
            public xcmp_group_ID_info group_ID_info;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_call_ctrl_broadcast_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_call_ctrl_broadcast_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.call_type = 0;
                this.call_state = (CallStates)0;
                this.rmt_addr = new xcmp_remote_addr_t();
                this.group_ID_info = new xcmp_group_ID_info();
                this.Bytes = bytes;
            }

            /// <summary>
            /// Raw Bytes of the struct. Setting this enables the inner structs too.
            /// </summary>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(msg_hdr.Bytes);
                    bs.AddUshort(xcmp_opcode);
                    bs.AddByte(call_type);
                    bs.AddByte((byte)call_state);
                    bs.AddByteArray(rmt_addr.Bytes);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.call_type = br.GetNextByte();
                    this.call_state = (CallStates)br.GetNextByte();
                    br.SetPlace(19);
                    int bytesToGo = br.GetNextByte();
                    br.SetPlace(18);
                    this.rmt_addr.Bytes = br.GetNextBytes(bytesToGo + 4, false);
                    this.group_ID_info.Bytes = br.GetRemainingBytes(false);
                }
            }

            /// <summary>
            /// States that a Call Control Broadcast can contain
            /// </summary>
            public enum CallStates
            {
                /// <summary>
                /// Call successfully decoded
                /// </summary>
                CallDecoded = 0x01,
                /// <summary>
                /// Call is in progress
                /// </summary>
                CallInProgress = 0x02,
                /// <summary>
                /// Call has ended
                /// </summary>
                CallEnded = 0x03,
                /// <summary>
                /// Call has been initiated
                /// </summary>
                CallInitiated = 0x04,
                /// <summary>
                /// Operation not acknowledged
                /// </summary>
                NoAck = 0x06,
                /// <summary>
                /// In the hangtime period of a transmission
                /// </summary>
                CallInHangtime = 0x07,
                /// <summary>
                /// Call successfully decoded, call is unencrypted
                /// </summary>
                CallDecodedClear = 0x08,
                /// <summary>
                /// Call successfully decoded, encryption key on the radio matches key on the call
                /// </summary>
                CallDecodedKeyMatched = 0x09,
                /// <summary>
                /// Call successfully decoded, encryption key on the radio does not match key on the call
                /// </summary>
                CallDecodedKeyMismatched = 0x0A,
                /// <summary>
                /// CONNECT PLUS only, call was hung, channel not available, queued for up to 30 seconds
                /// </summary>
                CallBusyQueued = 0x0B,
                /// <summary>
                /// CONNECT PLUS only, channel is assigned following busy queueing and channel is or soon will be available
                /// </summary>
                ChannelAssigned = 0x0C,
                /// <summary>
                /// Repeater is in system denial
                /// </summary>
                SystemDenial = 0x0D,
            }
        }
        // Remote Radio Control Request.  Used to either kill or enable a radio.
        /// <summary>
        /// Data structure handling the XCMP Remote Radio Control request
        /// </summary>
        public struct xcmp_rmt_radio_ctrl_request_t
        {
            /// <summary>
            /// The msg header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The feature
            /// </summary>
            public byte feature;
            /// <summary>
            /// The operation
            /// </summary>
            public byte operation;
            /// <summary>
            /// The remote address
            /// </summary>
            public xcmp_remote_addr_t rmt_addr;

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.feature);
                    bs.AddByte(this.operation);
                    bs.AddByteArray(this.rmt_addr.Bytes);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.feature = br.GetNextByte();
                    this.operation = br.GetNextByte();
                    this.rmt_addr.Bytes = br.GetRemainingBytes(false);
                }
            }
        }

        /// <summary>
        /// Data structure handling the XCMP Menu Navigation Request
        /// </summary>
        public struct xcmp_menu_navigation_request_t
        {
            /// <summary>
            /// The msg header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcde;
            /// <summary>
            /// The function
            /// </summary>
            public byte function;
            /// <summary>
            /// The display mode
            /// </summary>
            public byte display_mode;
            /// <summary>
            /// The menu identifier
            /// </summary>
            public ushort menu_id;
            /// <summary>
            /// The count
            /// </summary>
            public byte count;
            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcde);
                    bs.AddByte(this.function);
                    bs.AddByte(this.display_mode);
                    bs.AddUshort(this.menu_id);
                    bs.AddByte(this.count);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcde = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.function = br.GetNextByte();
                    this.display_mode = br.GetNextByte();
                    this.menu_id = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.count = br.GetNextByte();
                }
            }
        }

        /// <summary>
        /// Data structure handling the Channel/Zone Selection Control Request
        /// </summary>
        public struct xcmp_chan_zone_selection_request_t
        {
            /// <summary>
            /// The msg header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The function
            /// </summary>
            public byte function;
            /// <summary>
            /// The zone number
            /// </summary>
            public ushort zone_num;
            /// <summary>
            /// The channel number
            /// </summary>
            public ushort channel_num;

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.function);
                    bs.AddUshort(this.zone_num);
                    bs.AddUshort(this.channel_num);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.function = br.GetNextByte();
                    this.zone_num = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.channel_num = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                }
            }
        }

        /// <summary>
        /// Data structure handling the Channel/Zone Selection Control Reply
        /// </summary>
        public struct xcmp_chan_zone_selection_reply_t
        {
            /// <summary>
            /// The msg header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The result
            /// </summary>
            public byte result;
            /// <summary>
            /// The function
            /// </summary>
            public byte function;
            /// <summary>
            /// The zone number
            /// </summary>
            public ushort zone_num;
            /// <summary>
            /// The channel number
            /// </summary>
            public ushort channel_num;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_chan_zone_selection_reply_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_chan_zone_selection_reply_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.result = 0;
                this.function = 0;
                this.zone_num = 0;
                this.channel_num = 0;

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.result);
                    bs.AddByte(this.function);
                    bs.AddUshort(this.zone_num);
                    bs.AddUshort(this.channel_num);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.result = br.GetNextByte();
                    this.function = br.GetNextByte();
                    this.zone_num = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.channel_num = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                }
            }
        }

        // TxControl messages sent by a host
        /// <summary>
        /// Data structure handling the XCMP Tx Ctrl request.
        /// </summary>
        public struct xcmp_tx_ctrl_request_t
        {
            /// <summary>
            /// The msg header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The function
            /// </summary>
            public byte function;
            /// <summary>
            /// The mode
            /// </summary>
            public byte mode;
            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.function);
                    bs.AddByte(this.mode);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.function = br.GetNextByte();
                    this.mode = br.GetNextByte();
                }
            }
        }

        /// <summary>
        /// Data structure handling the XCMP Radio Status request
        /// </summary>
        public struct xcmp_radio_status_request_t
        {
            /// <summary>
            /// The msg header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The condition
            /// </summary>
            public byte condition;
            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.condition);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.condition = br.GetNextByte();
                }
            }

            /// <summary>
            /// The status condition to check
            /// </summary>
            public enum Conditions
            {
                /// <summary>
                /// The radio's RSSI
                /// </summary>
                RSSI = 0x02,
                /// <summary>
                /// The radio's current signaling mode
                /// </summary>
                SignalingMode = 0x0D,
                /// <summary>
                /// The radio's DMR radio ID, for UDP radio addressing
                /// </summary>
                RadioID = 0x0E,
                /// <summary>
                /// The radio's alias stored in the firmware, 32 characters max
                /// </summary>
                RadioAlias = 0x0F
            };
        }
        /// <summary>
        /// Data structure handling the XCMP Radio Status reply
        /// </summary>
        public struct xcmp_radio_status_reply_t
        {
            /// <summary>
            /// The msg header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The result
            /// </summary>
            public byte result;
            /// <summary>
            /// The condition
            /// </summary>
            public byte condition;
            /// <summary>
            /// The status
            /// </summary>
            public string status;
            /// <summary>
            /// The status bytes
            /// </summary>
            public byte[] statusBytes;

            /// <summary>
            /// Slot 1's RSSI
            /// </summary>
            public float Slot1RSSI;
            /// <summary>
            /// Slot 2's RSSI
            /// </summary>
            public float Slot2RSSI;
            /// <summary>
            /// The alias loaded into the radio, if the RadioAlias condition was used
            /// </summary>
            public string radioAlias;
            /// <summary>
            /// The radio's DMR ID, if the RadioID condition was used
            /// </summary>
            public int radioID;
            /// <summary>
            /// The signaling mode ID sent in a reply
            /// </summary>
            public SignalingModes signalingMode;

            public bool signalingModeSet;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_radio_status_reply_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_radio_status_reply_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.result = 0;
                this.condition = 0;
                this.status = string.Empty;
                this.statusBytes = new byte[4];

                this.Slot1RSSI = 0.0F;
                this.Slot2RSSI = 0.0F;
                this.radioAlias = string.Empty;
                this.radioID = 0;
                this.signalingMode = SignalingModes.Analog;
                this.signalingModeSet = false;

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.result);
                    bs.AddByte(this.condition);
                    bs.AddByteArray(this.statusBytes);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.result = br.GetNextByte();
                    this.condition = br.GetNextByte();
                    this.statusBytes = br.GetRemainingBytes(false);

                    if (this.condition == (byte)Conditions.RSSI && this.statusBytes.Length >= 2)
                    {
                        //Result should be 0.  Normalize result to 0 to -128 dBm equivalent.
                        float Slot1RSSI_Whole = Convert.ToSingle(this.statusBytes[0]);
                        float Slot1RSSI_Fractional = Convert.ToSingle((Convert.ToDouble(this.statusBytes[1]) * 1000.0 + 128.0) / 256000.0);

                        this.Slot1RSSI = (Convert.ToSingle(Slot1RSSI_Whole + Slot1RSSI_Fractional)) * -1;
                        if (this.statusBytes.Length == 4)
                        {
                            float Slot2RSSI_Whole = Convert.ToSingle(this.statusBytes[2]);
                            float Slot2RSSI_Fractional = Convert.ToSingle((Convert.ToDouble(this.statusBytes[3]) * 1000.0 + 128.0) / 256000.0);

                            this.Slot2RSSI = (Convert.ToSingle(Slot2RSSI_Whole + Slot2RSSI_Fractional)) * -1;
                        }
                    }
                    else if (this.condition == (byte)Conditions.SignalingMode && this.statusBytes.Length >= 1)
                    {
                        this.signalingMode = (SignalingModes)this.statusBytes[0];
                        this.signalingModeSet = true;
                    }
                    else if (this.condition == (byte)Conditions.RadioAlias)
                    {
                        //Get alias
                        Encoding enc = Encoding.ASCII;
                        char[] ch = new char[enc.GetCharCount(this.statusBytes)];
                        ch = enc.GetChars(statusBytes);
                        this.radioAlias = new string(ch);
                        this.radioAlias = this.radioAlias.Replace("\0", string.Empty);
                    }
                    else if (this.condition == (byte)Conditions.RadioID && this.statusBytes.Length >= 4)
                    {
                        //Get ID
                        ByteReader bytereader = new ByteReader(this.statusBytes);
                        this.radioID = BitConverter.ToInt32(bytereader.GetNextBytes(4, true), 0);
                    }
                }
            }
            /// <summary>
            /// The status condition to check
            /// </summary>
            public enum Conditions
            {
                /// <summary>
                /// The radio's RSSI
                /// </summary>
                RSSI = 0x02,
                /// <summary>
                /// The radio's current signaling mode
                /// </summary>
                SignalingMode = 0x0D,
                /// <summary>
                /// The radio's DMR radio ID, for UDP radio addressing
                /// </summary>
                RadioID = 0x0E,
                /// <summary>
                /// The radio's alias stored in the firmware, 32 characters max
                /// </summary>
                RadioAlias = 0x0F
            };
            /// <summary>
            /// The signaling modes used
            /// </summary>
            public enum SignalingModes
            {
                /// <summary>
                /// Analog signaling
                /// </summary>
                Analog = 0x00,
                /// <summary>
                /// Digital signaling
                /// </summary>
                Digital = 0x01
            };
        }

        /// <summary>
        /// Data structure handling the XCMP Emergency Control Request
        /// </summary>
        public struct xcmp_emergency_ctrl_broadcast_t
        {
            /// <summary>
            /// The msg header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The status
            /// </summary>
            public byte status;
            /// <summary>
            /// The remote address
            /// </summary>
            public xcmp_remote_addr_t rmt_addr;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_emergency_ctrl_broadcast_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_emergency_ctrl_broadcast_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.status = 0;
                this.rmt_addr = new xcmp_remote_addr_t();

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.status);
                    bs.AddByteArray(this.rmt_addr.Bytes);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.status = br.GetNextByte();
                    br.SetPlace(18);
                    int bytesToGo = br.GetNextByte();
                    br.SetPlace(17);
                    this.rmt_addr.Bytes = br.GetNextBytes(bytesToGo + 4, false);
                }
            }
        }

        // ShutDown messages sent by a host
        /// <summary>
        /// Data structure handling the XCMP Shut Down Broadcast
        /// </summary>
        public struct xcmp_shut_down_broadcast_t
        {
            /// <summary>
            /// The msg header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The operation
            /// </summary>
            public byte operation;
            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.operation);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.operation = br.GetNextByte();
                }
            }
        }

        /// <summary>
        /// Data structure for sending single requests to the radio as part of a Super Bundle request
        /// </summary>
        public struct xcmp_request
        {
            /// <summary>
            /// The size of the payload
            /// </summary>
            public ushort size;

            //request must be as long as request_len says inside xcmp message, but we can't 
            //define a dynamic array size, so a list is used instead.
            /// <summary>
            /// The request
            /// </summary>
            public List<byte> request; //[1];

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_request"/> struct.
            /// </summary>
            /// <param name="s">The bytes for this request.</param>
            public xcmp_request(byte[] s)
            {
                size = 0;
                request = new List<byte>();
                size = (ushort)s.Length;
                request.AddRange(s); 
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddUshort(size);
                    bs.AddByteArray(request.ToArray());

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    size = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    request = new List<byte>(br.GetNextBytes(size, false));
                }
            }
        }
        /// <summary>
        /// Data structure handling the XCMP Super Bundle request
        /// </summary>
        public struct xcmp_super_bundle_request
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The number of requests in this bundle
            /// </summary>
            public byte num_requests;
            /// <summary>
            /// The flag for if a processing failure should stop the execution of the bundle
            /// </summary>
            public ProcessFlags processAfterFailure;
            /// <summary>
            /// The bundle of requests
            /// </summary>
            public List<xcmp_request> requests;

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(xcmp_opcode);
                    bs.AddByte(num_requests);
                    bs.AddByte((byte)processAfterFailure);

                    foreach (xcmp_request req in requests)
                    {
                        bs.AddByteArray(req.Bytes);
                    }

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.num_requests = br.GetNextByte();
                    this.processAfterFailure = (ProcessFlags)br.GetNextByte();
                    this.requests = new List<xcmp_request>();

                    for (int i = 0; i < num_requests; i++)
                    {
                        if (br.BytesRemaining < 2)
                        {
                            break;
                        }
                        ushort size = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                        if (size > br.BytesRemaining)
                        {
                            break;
                        }
                        xcmp_request nextReq = new xcmp_request(br.GetNextBytes(size, false));
                        requests.Add(nextReq);
                    }
                }
            }

            /// <summary>
            /// Enum for whether or not Bundle processing should be abandoned after a failure
            /// </summary>
            public enum ProcessFlags
            {
                /// <summary>
                /// Halt Bundle processing after a Bundle opcode fails
                /// </summary>
                StopAfterFailure = 0x00,
                /// <summary>
                /// Continue Bundle processing after a Bundle opcode fails
                /// </summary>
                ContinueAfterFailure = 0x01
            }
        }
        /// <summary>
        /// Reply from Super Bundle operation
        /// </summary>
        public struct xcmp_super_bundle_reply
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The result of the bundle request overall
            /// </summary>
            public Results overall_result;
            /// <summary>
            /// The number of requests in this bundle
            /// </summary>
            public byte num_requests;
            /// <summary>
            /// The request bundles, operation results and payload
            /// </summary>
            public List<xcmp_request> requests;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_super_bundle_reply"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_super_bundle_reply(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.overall_result = 0;
                this.num_requests = 0;
                this.requests = new List<xcmp_request>();

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.overall_result = (Results)br.GetNextByte();
                    this.num_requests = br.GetNextByte();
                    this.requests = new List<xcmp_request>();

                    for (int i = 0; i < num_requests; i++)
                    {
                        if (br.BytesRemaining < 2)
                        {
                            break;
                        }
                        ushort size = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                        if (size > br.BytesRemaining)
                        {
                            break;
                        }
                        xcmp_request nextReq = new xcmp_request(br.GetNextBytes(size, false));
                        requests.Add(nextReq);
                    }
                }
            }
        }
        
        /// <summary>
        /// Data structure for representing alarm data in a reply or broadcast
        /// </summary>
        public struct alarm_data
        {
            /// <summary>
            /// The criticality of the alarm
            /// </summary>
            public Types type;
            /// <summary>
            /// The current state of the alarm
            /// </summary>
            public States state;
            /// <summary>
            /// The alarm name/label
            /// </summary>
            public RepeaterObject.AlarmNames name;
            /// <summary>
            /// The timestamp the alarm was generated
            /// </summary>
            public UInt32 timestamp;

            /// <summary>
            /// Initializes a new instance of the <see cref="alarm_data"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public alarm_data(byte[] bytes)
            {
                this.type = Types.Minor;
                this.state = States.Detected;
                this.name =  0;
                this.timestamp = 0;

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                set
                {
                    ByteReader br = new ByteReader(value);
                    this.type = (Types)br.GetNextByte();
                    this.state = (States)br.GetNextByte();
                    this.name = (RepeaterObject.AlarmNames)br.GetNextByte();
                    this.timestamp = BitConverter.ToUInt32(br.GetNextBytes(4, true), 0);
                }
            }
            /// <summary>
            /// Constants for the alarm states in an alarm data response
            /// </summary>
            public enum States
            {
                /// <summary>
                /// Alarm is inactive
                /// </summary>
                [Description("Inactive")]
                Detected = 0x00,
                /// <summary>
                /// Alarm is active
                /// </summary>
                [Description("Active")]
                Released = 0x01
            };
            /// <summary>
            /// Constants for the alarm types in an alarm data response
            /// </summary>
            public enum Types
            {
                /// <summary>
                /// Minor criticality
                /// </summary>
                Minor = 0x00,
                /// <summary>
                /// Major criticality
                /// </summary>
                Major = 0x01
            };
        }

        /// <summary>
        /// To hold PeerIDs with the alarm info
        /// </summary>
        public struct alarm_data_with_peer_id
        {
            /// <summary>
            /// The alarm data
            /// </summary>
            public alarm_data AlarmData;
            /// <summary>
            /// The peer ID
            /// </summary>
            public PeerIDField PeerID;

            /// <summary>
            /// Initializes a new instance of the <see cref="alarm_data_with_peer_id"/> struct.
            /// </summary>
            /// <param name="alarm">The alarm.</param>
            /// <param name="peerid">The peerid.</param>
            public alarm_data_with_peer_id(alarm_data alarm, PeerIDField peerid)
            {
                this.AlarmData = alarm;
                this.PeerID = peerid;
            }
        }

        /// <summary>
        /// Data structure handling the XCMP Alarm Control request
        /// </summary>
        public struct xcmp_alarm_ctrl_request_t
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The function
            /// </summary>
            public byte function;

            /// <summary>
            /// If this is the Bundle version, no XNL header
            /// </summary>
            public byte[] SuperBundleBytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.function);

                    return bs.ToArray();
                }
            }
            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.function);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.function = br.GetNextByte();
                }
            }
        }

        /// <summary>
        /// Data structure handling the XCMP Alarm Control reply
        /// </summary>
        public struct xcmp_alarm_ctrl_reply_t
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The result
            /// </summary>
            public byte result;
            /// <summary>
            /// The function
            /// </summary>
            public byte function;
            /// <summary>
            /// The number alarms
            /// </summary>
            public byte num_alarms;
            /// <summary>
            /// The alarm data
            /// </summary>
            public List<alarm_data> alarmData;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_alarm_ctrl_reply_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_alarm_ctrl_reply_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.result = 0;
                this.function = 0;
                this.num_alarms = 0;
                this.alarmData = new List<alarm_data>();

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.result);
                    bs.AddByte(this.function);
                    if (this.result == 0)
                    {
                        bs.AddByte(this.num_alarms);
                        if (this.alarmData != null)
                        {
                            foreach (alarm_data alarm in this.alarmData)
                            {
                                bs.AddByte((byte)alarm.type);
                                bs.AddByte((byte)alarm.state);
                                bs.AddByte((byte)alarm.name);
                                bs.AddUint(alarm.timestamp);
                            }
                        }
                    }

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);

                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.result = br.GetNextByte();
                    this.function = br.GetNextByte();
                    if (this.result == 0)
                    {
                        this.num_alarms = br.GetNextByte();
                        this.alarmData = new List<alarm_data>();
                        for (int i = 0; i < this.num_alarms; i++)
                        {
                            alarm_data temp = new alarm_data();
                            temp.Bytes = br.GetNextBytes(7, false);                           
                            this.alarmData.Add(temp);
                        }    
                    }
                }
            }
        }

        /// <summary>
        /// Data structure handling the XCMP Alarm Control broadcast
        /// </summary>
        public struct xcmp_alarm_ctrl_broadcast_t
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The alarm data
            /// </summary>
            public alarm_data alarmData;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_alarm_ctrl_broadcast_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_alarm_ctrl_broadcast_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = (ushort)Opcodes.XCMP_ALARM_CTRL_BRDCST;
                this.alarmData = new alarm_data();

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                set
                {
                    ByteReader br = new ByteReader(value);
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);

                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.alarmData = new alarm_data();
                    this.alarmData.Bytes = br.GetNextBytes(7, false);
                }
            }
        }

        /// <summary>
        /// Data structure handling the XCMP Return to Service request
        /// </summary>
        public struct xcmp_ros_ctrl_request_t
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The function
            /// </summary>
            public RosFunctions function;
            /// <summary>
            /// The state
            /// </summary>
            public ushort state; //only used in replies as optional

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte((byte)this.function);
                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.function = (RosFunctions)br.GetNextByte();
                }
            }
        }
        /// <summary>
        /// Data structure handling the XCMP Return to Service reply
        /// </summary>
        public struct xcmp_ros_ctrl_reply_t
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The result
            /// </summary>
            public Results result;
            /// <summary>
            /// The function
            /// </summary>
            public RosFunctions function;
            /// <summary>
            /// The state
            /// </summary>
            public ushort state;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_ros_ctrl_reply_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_ros_ctrl_reply_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.result = Results.Success;
                this.function = RosFunctions.Query;
                this.state = 0;

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte((byte)this.result);
                    bs.AddByte((byte)this.function);
                    bs.AddUshort(this.state);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.result = (Results)br.GetNextByte();
                    this.function = (RosFunctions)br.GetNextByte();
                    this.state = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                }
            }
        }
        /// <summary>
        /// Data structure handling the XCMP Return to Service broadcast
        /// </summary>
        public struct xcmp_ros_ctrl_broadcast_t
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            //only used in broadcasts as mandatory
            /// <summary>
            /// The state
            /// </summary>
            public ushort state;

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddUshort(this.state);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.state = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                }
            }
        }

        /// <summary>
        /// Data structure handling the XCMP Non-Contact Clone Read request
        /// </summary>
        public struct xcmp_clone_read_request_t
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            //This message can have more data with 10byte or 6byte blocks of clone_blocks
            /// <summary>
            /// The bytes of each read opcode
            /// </summary>
            public List<clone_data> block_list;
            
            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_clone_read_request_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_clone_read_request_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.block_list = new List<clone_data>();

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);

                    foreach (clone_data this_clone in this.block_list)
                    {
                        bs.AddByteArray(this_clone.Bytes);
                    }

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);

                    //Grab all the clone reads
                    int count = 0;
                    int blockSize = 10;
                    if (br.BytesRemaining % 10 == 0)
                    {
                        count = br.BytesRemaining / 10;
                    }
                    else if (br.BytesRemaining % 6 == 0)
                    {
                        count = br.BytesRemaining / 6;
                        blockSize = 6;
                    }

                    this.block_list = new List<clone_data>();
                    for (int i = 0; i < count; i++)
                    {
                        clone_data temp = new clone_data(br.GetNextBytes(blockSize, false));
                        this.block_list.Add(temp);
                    }
                }
            }
        }
        /// <summary>
        /// Data structure handling the XCMP Non-Contact Clone Read reply
        /// </summary>
        public struct xcmp_clone_read_reply_t
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The result
            /// </summary>
            public Results result;
            /// <summary>
            /// The replies to each read opcode
            /// </summary>
            public List<clone_data_reply> block_list;
            //This message can have more data with 14+ byte clone data replies

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_clone_read_reply_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_clone_read_reply_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.result = 0;
                this.block_list = new List<clone_data_reply>();

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte((byte)this.result);

                    foreach (clone_data_reply data in this.block_list)
                    {
                        bs.AddByteArray(data.Bytes);
                    }
                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.result = (Results)br.GetNextByte();

                    //	  Each reply is of length 10 or greater.  This is because there is a variable length field within
                    //	  the reply struct that represents the length of the final response, that can range anywhere from
                    //	  4 bytes to the max clone_block size uint32_t()=4.  Hence, each is separate from each other and can't beread
                    //	  in as a single array as we don't know which clone_block_reply is the last one.
                    while (br.BytesRemaining >= 8)
                    {

                        byte[] hdr_start = br.GetNextBytes(6, false);
                        ByteSetter hdr = new ByteSetter();
                        hdr.AddByteArray(hdr_start);
                        ByteReader peek_reader = new ByteReader(hdr_start);
                        peek_reader.SetPlace(4);
                        if (BitConverter.ToUInt16(peek_reader.GetNextBytes(2, true), 0) >= 0x1000)
                        {
                            if (br.BytesRemaining < 6)
                            {
                                break;
                            }
                            hdr.AddByteArray(br.GetNextBytes(4, false));
                        }
                        byte[] block_list_hdr = hdr.ToArray();
                        clone_data block = new clone_data(block_list_hdr);
                        UInt16 size_field = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                        if (size_field > br.BytesRemaining)
                        {
                            break;
                        }
                        Byte[] response = new byte[size_field];
                        response = br.GetNextBytes(size_field, false);
                        ByteSetter temp = new ByteSetter();
                        temp.AddByteArray(block.Bytes);
                        temp.AddUshort(size_field);
                        temp.AddByteArray(response);
                        clone_data_reply reply = new clone_data_reply(temp.ToArray());
                        this.block_list.Add(reply);
                    }
                }
            }
        }

        /// <summary>
        /// Struct containing the actual clone data in the read/write requests and replies
        /// </summary>
        public struct clone_data
        {
            /// <summary>
            /// The first block index
            /// </summary>
            public BlockIndexes BlockIndex1;
            /// <summary>
            /// The first block index's value
            /// </summary>
            public UInt16 BlockIndex1Value;
            /// <summary>
            /// The second block index
            /// </summary>
            public BlockIndexes BlockIndex2;
            /// <summary>
            /// The second block index's value
            /// </summary>
            public UInt16 BlockIndex2Value;
            /// <summary>
            /// The identifier of the field that we are reading
            /// </summary>
            public FieldIDs FieldID;

            /// <summary>
            /// Initializes a new instance of the <see cref="clone_data"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public clone_data(byte[] bytes)
            {
                this.BlockIndex1 = 0;
                this.BlockIndex1Value = 0;
                this.BlockIndex2 = 0;
                this.BlockIndex2Value = 0;
                this.FieldID = 0;

                this.Bytes = bytes;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="clone_data"/> struct.
            /// </summary>
            /// <param name="index1">The index1.</param>
            /// <param name="index1value">The index1value.</param>
            /// <param name="index2">The index2.</param>
            /// <param name="index2value">The index2value.</param>
            /// <param name="fieldid">The fieldid.</param>
            public clone_data(BlockIndexes index1, UInt16 index1value, BlockIndexes index2, UInt16 index2value, FieldIDs fieldid)
            {
                this.BlockIndex1 = index1;
                this.BlockIndex1Value = index1value;
                this.BlockIndex2 = index2;
                this.BlockIndex2Value = index2value;
                this.FieldID = fieldid;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    BitProcessor temp = new BitProcessor(false);
                    temp.PutUShort16(((UInt16)BlockIndex1));
                    temp.PutUShort16(BlockIndex1Value);
                    if((UInt16)this.BlockIndex2 >= 0x1000)
                    {
                        temp.PutUShort16(((UInt16)BlockIndex2));
                        temp.PutUShort16(BlockIndex2Value);
                    }
                    temp.PutUShort16((UInt16)FieldID);
                    return temp.ByteList.ToArray();
                }
                set
                {
                    BitProcessor br = new BitProcessor(value, false);
                    this.BlockIndex1 = (BlockIndexes)br.GetUShort16();
                    this.BlockIndex1Value = br.GetUShort16();
                    UInt16 peek = br.GetUShort16();
                    if (peek >= 0x1000)
                    {
                        this.BlockIndex2 = (BlockIndexes)peek;
                        this.BlockIndex2Value = br.GetUShort16();
                        this.FieldID = (FieldIDs)br.GetUShort16();
                    }
                    else
                    {
                        this.FieldID = (FieldIDs)peek;
                    }

                }
            }

            /// <summary>
            /// Enum of block indices
            /// </summary>
            public enum BlockIndexes
            {
                Zone_Number = 0x8001,
                Channel_Number = 0x8002
            }
            /// <summary>
            /// Enum of field IDs
            /// </summary>
            public enum FieldIDs
            {
                RxFrequency = 0x01,
                TxFrequency = 0x02,
                RxDPLInvert = 0x07,
                TxDPLInvert = 0x08,
                ChannelAlias = 0x0F,
                ChannelBandwidth = 0x10,
                TalkaroundState = 0x11,
                SquelchValue = 0x15,
                PersonalityType = 0x16,
                RxReferenceFreq = 0x17,
                TxReferenceFreq = 0x18,
                SlotAssignment = 0x1A,
                TxPowerState = 0x1C,
                RxVRISSquelchType = 0x1D,
                TxVRISSquelchType = 0x1E,
                RxDPLCode = 0x20,
                TxDPLCode = 0x21,
                RxTPLFrequency = 0x23,
                TxTPLFrequency = 0x24,
                TxInhibitOptions = 0x26,
                TxTimeoutTimer = 0x27,
                TxTimeoutWarningTimer = 0x28,
                TxTimeoutTimerRekeyDelay = 0x29,
                EmphasisSelection = 0x2A,
                PLDPLRequiredData = 0x2C,
                ARSEnable = 0x2D,
                ColorCode = 0x2F,
                AFCEnable = 0x30
            }

        }
        /// <summary>
        /// Data structure for the clone data in a read reply
        /// </summary>
        public struct clone_data_reply
        {
            /// <summary>
            /// The clone data
            /// </summary>
            public clone_data BasicCloneData;
            /// <summary>
            /// The size of the field value
            /// </summary>
            public UInt16 FieldValueSize;
            /// <summary>
            /// The field value
            /// </summary>
            public byte[] FieldValue;

            /// <summary>
            /// Initializes a new instance of the <see cref="clone_data_reply"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public clone_data_reply(byte[] bytes)
            {
                this.BasicCloneData = new clone_data();
                this.FieldValueSize = 0;
                this.FieldValue = new byte[this.FieldValueSize];

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.BasicCloneData.Bytes);
                    bs.AddUshort(this.FieldValueSize);
                    bs.AddByteArray(this.FieldValue);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    this.BasicCloneData.BlockIndex1 = (clone_data.BlockIndexes)BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.BasicCloneData.BlockIndex1Value = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    UInt16 peek = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    if (peek >= 0x1000)
                    {
                        this.BasicCloneData.BlockIndex2 = (clone_data.BlockIndexes)peek;
                        this.BasicCloneData.BlockIndex2Value = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                        this.BasicCloneData.FieldID = (clone_data.FieldIDs)BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                        this.FieldValueSize = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    }
                    else
                    {
                        this.BasicCloneData.FieldID = (clone_data.FieldIDs)peek;
                        this.FieldValueSize = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    }

                    //Grab the rest
                    this.FieldValue = br.GetNextBytes(this.FieldValueSize, false);
                }
            }
        }

        /// <summary>
        /// Data structure handling the XCMP Version Info request
        /// </summary>
        public struct xcmp_version_info_request_t
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The function
            /// </summary>
            public byte function;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_version_info_request_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_version_info_request_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.function = 0;

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.function);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.function = br.GetNextByte();
                }
            }
        }

        /// <summary>
        /// Data structure handling the XCMP Version Info reply
        /// </summary>
        public struct xcmp_version_info_reply_t
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The result
            /// </summary>
            public byte result;
            /// <summary>
            /// The version information value
            /// </summary>
            public byte[] verinfoValue;
            /// <summary>
            /// The software version
            /// </summary>
            public string softwareVersion;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_version_info_reply_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_version_info_reply_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.result = 0;
                this.verinfoValue = new byte[0];
                this.softwareVersion = String.Empty;

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.result);
                    bs.AddByteArray(this.verinfoValue);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.result = br.GetNextByte();

                    if (this.result == 0)
                    {
                        this.verinfoValue = br.GetRemainingBytes(false);


                        Encoding enc = Encoding.ASCII;
                        char[] ch = new char[enc.GetCharCount(this.verinfoValue)];
                        ch = enc.GetChars(this.verinfoValue);
                        this.softwareVersion = new string(ch);
                        this.softwareVersion = this.softwareVersion.Replace("\0", string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Struct containing the XCMP Repeater Interface Control request
        /// </summary>
        public struct xcmp_repeater_interface_control_request
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The type
            /// </summary>
            public Types type;
            /// <summary>
            /// The value size
            /// </summary>
            public byte valueSize;
            /// <summary>
            /// The value field
            /// </summary>
            public uint valueField; // Radio ID is 666 to activate the repeat-back test mode
            /// <summary>
            /// Byte 3, Slot number 
            /// </summary>
            public uint Slot
            {
                get
                {
                    uint v = valueField & 0xFF000000;  //discard bytes 0-2 to preserve bit shifting (See RadioID comments below)
                    v >>= 24;
                    return v;
                }
                set
                {
                    uint v = value;
                    v <<= 24;
                    valueField = (valueField & 0x00FFFFFF) | v;
                }
            }
            /// <summary>
            /// Bytes 0-2 of value field
            /// 24-bit radio ID number
            /// </summary>
            public uint RadioID
            {
                get
                {
                    return valueField & 0x00FFFFFF; //discard slot byte to preserve radio id
                }
                set
                {
                    valueField = (valueField & 0xFF000000) | (value & 0x00FFFFFF);
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_repeater_interface_control_request"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_repeater_interface_control_request(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.type =  0;
                this.valueSize = 0;
                this.valueField =  0;

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte((byte)this.type);
                    bs.AddByte(this.valueSize);
                    bs.AddUint(this.valueField);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.type = (Types)br.GetNextByte();
                    this.valueSize = br.GetNextByte();
                    if (this.valueSize >= 4 && br.BytesRemaining >= this.valueSize)
                    {
                        this.valueField = BitConverter.ToUInt32(br.GetNextBytes(this.valueSize, true), 0);
                    }
                }
            }
            /// <summary>
            /// Types of repeater control (enable/disable)
            /// </summary>
            public enum Types
            {
                /// <summary>
                /// Disabled
                /// </summary>
                Disable,
                /// <summary>
                /// Enabled
                /// </summary>
                Enable
            };
        }
        /// <summary>
        /// Struct containing the XCMP Repeater Interface Control reply
        /// </summary>
        public struct xcmp_repeater_interface_control_reply
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The result
            /// </summary>
            public byte result;
            /// <summary>
            /// The type
            /// </summary>
            public Types type;
            /// <summary>
            /// The value size
            /// </summary>
            public byte valueSize;
            /// <summary>
            /// The value field
            /// </summary>
            public uint valueField; // Radio ID is 666 to activate the repeat-back test mode
            /// <summary>
            /// Byte 3, Slot number 
            /// </summary>
            public uint Slot
            {
                get
                {
                    uint v = valueField & 0xFF000000;  //discard bytes 0-2 to preserve bit shifting (See RadioID comments below)
                    v >>= 24;
                    return v;
                }
                set
                {
                    uint v = value;
                    v <<= 24;
                    valueField = (valueField & 0x00FFFFFF) | v;
                }
            }
            /// <summary>
            /// Bytes 0-2 of value field
            /// 24-bit radio ID number
            /// </summary>
            public uint RadioID
            {
                get
                {
                    return valueField & 0x00FFFFFF; //discard slot byte to preserve radio id
                }
                set
                {
                    valueField = (valueField & 0xFF000000) | (value & 0x00FFFFFF);
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_repeater_interface_control_reply"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_repeater_interface_control_reply(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.result = 0;
                this.type = 0;
                this.valueSize = 0;
                this.valueField = 0;

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte(this.result);
                    bs.AddByte((byte)this.type);
                    bs.AddByte(this.valueSize);
                    bs.AddUint(this.valueField);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.result = br.GetNextByte();
                    this.type = (Types)br.GetNextByte();
                    if (this.result == 0)
                    {
                        this.valueSize = br.GetNextByte();
                        this.valueField = BitConverter.ToUInt32(br.GetNextBytes(4, true), 0);
                    }
                }
            }
            /// <summary>
            /// Types of repeater state settings
            /// </summary>
            public enum Types
            {
                /// <summary>
                /// Disabled
                /// </summary>
                Disable,
                /// <summary>
                /// Enabled
                /// </summary>
                Enable
            };
        }

        /// <summary>
        /// Struct containing the XCMP Repeater Interface Control broadcast
        /// </summary>
        public struct xcmp_repeater_interface_control_broadcast
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The type
            /// </summary>
            public Types type;
            /// <summary>
            /// The value size
            /// </summary>
            public byte valueSize;
            /// <summary>
            /// The value field
            /// </summary>
            public uint valueField; // Radio ID is 666 to activate the repeat-back test mode
            /// <summary>
            /// Byte 3, Slot number 
            /// </summary>
            public uint Slot
            {
                get
                {
                    uint v = valueField & 0xFF000000;  //discard bytes 0-2 to preserve bit shifting (See RadioID comments below)
                    v >>= 24;
                    return v;
                }
                set
                {
                    uint v = value;
                    v <<= 24;
                    valueField = (valueField & 0x00FFFFFF) | v;
                }
            }
            /// <summary>
            /// Bytes 0-2 of value field
            /// 24-bit radio ID number
            /// </summary>
            public uint RadioID
            {
                get
                {
                    return valueField & 0x00FFFFFF; //discard slot byte to preserve radio id
                }
                set
                {
                    valueField = (valueField & 0xFF000000) | (value & 0x00FFFFFF);
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_repeater_interface_control_broadcast"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_repeater_interface_control_broadcast(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.type = 0;
                this.valueSize = 0;
                this.valueField = 0;

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddUshort(this.xcmp_opcode);
                    bs.AddByte((byte)this.type);
                    bs.AddByte(this.valueSize);
                    bs.AddUint(this.valueField);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);

                    this.type = (Types)br.GetNextByte();
                    this.valueSize = br.GetNextByte();
                    this.valueField = BitConverter.ToUInt32(br.GetNextBytes(4, true), 0);
                }
            }
            /// <summary>
            /// Types of repeater state settings
            /// </summary>
            public enum Types
            {
                /// <summary>
                /// Disabled
                /// </summary>
                Disable,
                /// <summary>
                /// Enabled
                /// </summary>
                Enable
            };

        }

        /// <summary>
        /// Data structure for the XCMP Data Session request
        /// </summary>
        public struct xcmp_data_session_request_t
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The function
            /// </summary>
            public DataSessionFunction function;
            /// <summary>
            /// The data definition
            /// </summary>
            public xcmp_data_definition_t definition;
            /// <summary>
            /// The data session payload
            /// </summary>
            public xcmp_data_session_payload_t payload;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_data_session_request_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_data_session_request_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.function = 0;
                this.definition = new xcmp_data_definition_t();
                this.payload = new xcmp_data_session_payload_t();

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddBytes(this.xcmp_opcode);
                    bs.AddByte((byte)this.function);
                    if (this.function == DataSessionFunction.SINGLE_DATA_UNIT ||
                        this.function == DataSessionFunction.DATA_SESSION_START)
                    {
                        bs.AddByteArray(this.definition.Bytes);
                    }
                    if (this.function == DataSessionFunction.SINGLE_DATA_UNIT ||
                        this.function == DataSessionFunction.DATA_SESSION_END)
                    {
                        bs.AddByteArray(this.payload.Bytes);
                    }
                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.function = (DataSessionFunction)br.GetNextByte();
                    br.SetPlace(19);
                    int bytesToGo = br.GetNextByte();
                    br.SetPlace(17);
                    if (this.function == DataSessionFunction.SINGLE_DATA_UNIT ||
                        this.function == DataSessionFunction.DATA_SESSION_START)
                    {
                        this.definition.Bytes = br.GetNextBytes(bytesToGo + 5, false);
                    }
                    if (this.function == DataSessionFunction.SINGLE_DATA_UNIT ||
                        this.function == DataSessionFunction.DATA_SESSION_END)
                    {
                        this.payload.Bytes = br.GetRemainingBytes(false);
                    }
                }
            }
        }

        /// <summary>
        /// Data structure for the XCMP Data Session response
        /// </summary>
        public struct xcmp_data_session_reply_t
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The result
            /// </summary>
            public byte result;
            /// <summary>
            /// The function
            /// </summary>
            public byte function;
            /// <summary>
            /// The sessionid of this transfer
            /// </summary>
            public byte sessionid;  // Optional:  Only present when DATA_SESSION_START is sent to the radio.

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_data_session_reply_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_data_session_reply_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.result = 0;
                this.function = 0;
                this.sessionid = 0;

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();

                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddBytes(this.xcmp_opcode);
                    bs.AddByte(this.result);
                    bs.AddByte(this.function);
                    bs.AddByte(this.sessionid);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.result = br.GetNextByte();
                    this.function = br.GetNextByte();
                    this.sessionid = br.GetNextByte();
                }
            }
        }

        /// <summary>
        /// Data structure for the XCMP Data Session broadcast
        /// </summary>
        public struct xcmp_data_session_broadcast_t
        {
            /// <summary>
            /// The message header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The state
            /// </summary>
            public DataSessionState state;
            /// <summary>
            /// The data session payload
            /// </summary>
            public xcmp_data_session_payload_t payload;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_data_session_broadcast_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_data_session_broadcast_t(byte[] bytes)
            {
                this.msg_hdr = new XNL.xnl_msg_hdr_t();
                this.xcmp_opcode = 0;
                this.state = 0;
                this.payload = new xcmp_data_session_payload_t();

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();

                    bs.AddByteArray(this.msg_hdr.Bytes);
                    bs.AddBytes(this.xcmp_opcode);
                    bs.AddByte((byte)this.state);
                    bs.AddByteArray(this.payload.Bytes);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    //Opcode is always of size 2
                    this.msg_hdr.Bytes = br.GetNextBytes(14, false);
                    this.xcmp_opcode = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    this.state = (DataSessionState)br.GetNextByte();
                    this.payload.Bytes = br.GetRemainingBytes(false);
                }
            }
        }

        /// <summary>
        /// Struct containing the XCMP Data defintion request
        /// The CPS does not currently make any use of this field, it just sets everything to 0
        /// </summary>
        public struct xcmp_data_definition_t
        {
            /// <summary>
            /// The protocol version
            /// </summary>
            public byte protocolandversion;
            /// <summary>
            /// The address type
            /// </summary>
            public byte addresstype;
            /// <summary>
            /// The address size
            /// </summary>
            public byte addresssize;
            /// <summary>
            /// The address
            /// </summary>
            public byte[] address;
            /// <summary>
            /// The port
            /// </summary>
            public ushort port;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_data_definition_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_data_definition_t(byte[] bytes)
            {
                this.protocolandversion = 0;
                this.addresstype = 0;
                this.addresssize = 0;
                this.address = new byte[this.addresssize];
                this.port = 0;

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByte(this.protocolandversion);
                    bs.AddByte(this.addresstype);
                    bs.AddByte(this.addresssize);
                    if (this.addresssize > 0)
                    {
                        bs.AddByteArray(this.address);
                    }
                    bs.AddBytes(this.port);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    this.protocolandversion = br.GetNextByte();
                    this.addresstype = br.GetNextByte();
                    this.addresssize = br.GetNextByte();
                    if (this.addresssize > 0)
                    {
                        this.address = br.GetNextBytes(this.addresssize, false);
                    }
                    this.port = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                }
            }
        }

        /// <summary>
        /// Struct containing the XCMP data session payload
        /// </summary>
        public struct xcmp_data_session_payload_t
        {
            /// <summary>
            /// The session identifier
            /// </summary>
            public byte sessionid;
            /// <summary>
            /// The length of the payload data
            /// </summary>
            public ushort datalength;
            /// <summary>
            /// The payload
            /// </summary>
            public byte[] payload;

            /// <summary>
            /// Initializes a new instance of the <see cref="xcmp_data_session_payload_t"/> struct.
            /// </summary>
            /// <param name="bytes">The raw bytes.</param>
            public xcmp_data_session_payload_t(byte[] bytes)
            {
                this.sessionid = 0;
                this.datalength = 0;
                this.payload = new byte[this.datalength];

                this.Bytes = bytes;
            }

            /// <summary>
            /// Gets or sets the raw bytes.
            /// </summary>
            /// <value>
            /// The raw bytes.
            /// </value>
            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByte(this.sessionid);
                    bs.AddBytes(this.datalength);
                    if (this.datalength > 0)
                    {
                        bs.AddByteArray(this.payload);
                    }

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    this.sessionid = br.GetNextByte();
                    this.datalength = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);

                    if (this.datalength > 0)
                    {
                        this.payload = br.GetNextBytes(this.datalength, false);
                    }
                }
            }
        }

        /// <summary>
        /// Functions of an XCMP Data Session request
        /// </summary>
        public enum DataSessionFunction
        {
            /// <summary>
            /// Send a single data unit
            /// </summary>
            SINGLE_DATA_UNIT = 0x01,
            /// <summary>
            /// Send a priority data unit
            /// </summary>
            PRIORITY_DATA_UNIT = 0x02,
            /// <summary>
            /// Send an immediate data unit
            /// </summary>
            IMMEDIATE_DATA_UNIT = 0x03,
            /// <summary>
            /// Start a data session
            /// </summary>
            DATA_SESSION_START = 0x10,
            /// <summary>
            /// End a data session
            /// </summary>
            DATA_SESSION_END = 0x11,
            // The next three are called by XNLDevice; their values are not known from the code.
            DATA_SESSION_CONNECT = 0xF0,
            DATA_SESSION_REQUEST_OPEN = 0xF1,
            DATA_SESSION_DISCONNECT = 0xF2
        }

        /// <summary>
        /// Feature bytes of the Remote Radio Control request for the extended functions (the values are not known from the code)
        /// </summary>
        public static class SelectiveInhibits
        {
            public const byte RequestRadioAffiliation = 0xF0;
            public const byte SelInhibit = 0xF1;
            public const byte CancelSelInhibit = 0xF2;
            public const byte FreqCmdRmRt = 0xF3;
        }

        /// <summary>
        /// Radio Status request condition used to keep the link busy (the value is not known from the code)
        /// </summary>
        public enum RadioConditions
        {
            Manufacturer = 0xF0
        }

        /// <summary>
        /// Device init types of the Device Init Status broadcast (the value is not known from the code)
        /// </summary>
        public enum init_protocol_type
        {
            XNL_INIT_START = 0xF0
        }

        /// <summary>
        /// Functions of the Channel/Zone Selection request and reply (the value is not known from the code)
        /// </summary>
        public static class xcmp_chan_zone_selection_request
        {
            public const byte Set_All = 0xF0;
        }

        /// <summary>
        /// Protocols carried in an XCMP Data Session
        /// </summary>
        public enum DataSessionProtocol
        {
            /// <summary>
            /// Location request and response protocol, version 1.1
            /// </summary>
            LRRP_VER_1_1 = 0x00,
            /// <summary>
            /// Text messaging protocol, version 1.1
            /// </summary>
            TEXT_MESSAGING_PROTOCOL_VER_1_1 = 0x20,
            /// <summary>
            /// Telemetry protocol, version 1.1
            /// </summary>
            TELEMETRY_PROTOCOL_VER_1_1 = 0x30,
            /// <summary>
            /// Raw data
            /// </summary>
            RAW_DATA = 0x50,
            /// <summary>
            /// DMR CSBK data
            /// </summary>
            DMR_CSBK_DATA = 0x70,
            /// <summary>
            /// DMR message data
            /// </summary>
            DMR_MESSAGE_DATA = 0x80,
            /// <summary>
            /// No protocol
            /// </summary>
            NONE = 0xFF
        }

        /// <summary>
        /// States sent in an XCMP Data Session broadcast
        /// </summary>
        public enum DataSessionState
        {
            /// <summary>
            /// Data session unit
            /// </summary>
            DATA_SESSION_UNIT = 0x02,
            /// <summary>
            /// Data session unit sent successfully
            /// </summary>
            DATA_SESSION_UNIT_SUCCESS = 0x03,
            /// <summary>
            /// Data session unit failed
            /// </summary>
            DATA_SESSION_UNIT_FAILURE = 0x04,
            /// <summary>
            /// Data session started
            /// </summary>
            DATA_SESSION_START = 0x10,
            /// <summary>
            /// Data session ended
            /// </summary>
            DATA_SESSION_END = 0x11,
            /// <summary>
            /// Transmit interrupt in progress
            /// </summary>
            TRANSMIT_INTERRUPT_IN_PROGRESS = 0x20,
            /// <summary>
            /// Transmit interrupt denied
            /// </summary>
            TRANSMIT_INTERRUPT_DENIED = 0x21,
            /// <summary>
            /// Transmit interrupt not possible
            /// </summary>
            TRANSMIT_INTERRUPT_UNABLE = 0x22,
            /// <summary>
            /// Transmit interrupt done, channel is clear
            /// </summary>
            TRANSMIT_INTERRUPT_CHANNEL_CLEAR = 0x23
        }

        //Enums from docs or codeplug/mcu trbo software
        /// <summary>
        /// Enum of opcodes in XCMP messages
        /// </summary>
        public enum Opcodes
        {
            /// <summary>
            /// XCMP Radio status request
            /// </summary>
            XCMP_RADIO_STATUS_REQ = 0x000E,
            /// <summary>
            /// XCMP Radio Status reply
            /// </summary>
            XCMP_RADIO_STATUS_REPLY = 0x800E,

            /// <summary>
            /// XCMP Version Info request
            /// </summary>
            XCMP_VERSION_INFO_REQ = 0x000F,
            /// <summary>
            /// XCMP Version Info reply
            /// </summary>
            XCMP_VERSION_INFO_REPLY = 0x800F,

            /// <summary>
            /// XCMP Super Bundle request
            /// </summary>
            XCMP_SUPER_BUNDLE_REQ = 0x002E,
            /// <summary>
            /// XCMP Super Bundle reply
            /// </summary>
            XCMP_SUPER_BUNDLE_REPLY = 0x802E,

            /// <summary>
            /// XCMP Data Session request
            /// </summary>
            XCMP_DATA_SESSION_REQ = 0x041D,
            /// <summary>
            /// XCMP Data Session reply
            /// </summary>
            XCMP_DATA_SESSION_REPLY = 0x841D,
            /// <summary>
            /// XCMP Data Session broadcast
            /// </summary>
            XCMP_DATA_SESSION_BRDCST = 0xB41D,

            /// <summary>
            /// XCMP Non-Contact Clone Read request
            /// </summary>
            XCMP_CLONE_READ_REQ = 0x010A,
            /// <summary>
            /// XCMP Non-Contact Clone Read reply
            /// </summary>
            XCMP_CLONE_READ_REPLY = 0x810A,

            /// <summary>
            /// XCMP Device Initialization Status broadcast (not supported on TRBO?)
            /// </summary>
            XCMP_DEVICE_INIT_STATUS_BRDCST = 0xB400,

            /// <summary>
            /// XCMP Display Text request
            /// </summary>
            XCMP_DISPLAY_TEXT_REQ = 0x0401,
            /// <summary>
            /// XCMP Display Text reply
            /// </summary>
            XCMP_DISPLAY_TEXT_REPLY = 0x8401,
            /// <summary>
            /// XCMP Display Text changed broadcast
            /// </summary>
            XCMP_DISPLAY_TEXT_BRDCST = 0xB401,

            /// <summary>
            /// XCMP Indicator Update broadcast
            /// </summary>
            XCMP_INDICATOR_UPDATE_BRDCST = 0xB402,
            
            /// <summary>
            /// XCMP Physical User Input status broadcast (button presses)
            /// </summary>
            XCMP_PHYSICAL_USER_INPUT_BRDCST = 0xB405,

            /// <summary>
            /// XCMP Volume Control broadcast
            /// </summary>
            XCMP_VOLUME_CTRL_BRDCST			       = 0xB406,

            /// <summary>
            /// XCMP Speaker Control broadcast
            /// </summary>
            XCMP_SPKR_CTRL_BRDCST = 0xB407,
            
            /// <summary>
            /// XCMP Transmit Power Level 
            /// </summary>
            XCMP_TX_PWR_LVL_REQ			           = 0x0408,
            /// <summary>
            /// XCMP Transmit power level reply opcode
            /// </summary>
            XCMP_TX_PWR_LVL_REP			           = 0x8408,

            /// <summary>
            /// XCMP Shut Down request
            /// </summary>
            XCMP_SHUTDOWN_REQ = 0x040A,
            /// <summary>
            /// XCMP Shut Down reply
            /// </summary>
            XCMP_SHUTDOWN_REPLY = 0x840A,
            /// <summary>
            /// XCMP Shut Down broadcast
            /// </summary>
            XCMP_SHUTDOWN_BRDCST = 0xB40A,

            /// <summary>
            /// XCMP Microphone control broadcast
            /// </summary>
            XCMP_MIC_CTRL_BRDCST			       = 0xB40E,

            /// <summary>
            /// XCMP Brightness control request
            /// </summary>
            XCMP_BRIGHTNESS_REQ = 0x0411,
            /// <summary>
            /// XCMP Brightness control reply
            /// </summary>
            XCMP_BRIGHTNESS_REPLY = 0x8411,
            /// <summary>
            /// XCMP Brightness control broadcast
            /// </summary> 
            XCMP_BRIGHTNESS_BRDCST			       = 0xB411,

            /// <summary>
            /// XCMP Emergency mode control broadcast
            /// </summary>
            XCMP_EMER_CTRL_BRDCST			       = 0xB413,

            /// <summary>
            /// XCMP Transmit Control request
            /// </summary>
            XCMP_TX_CTRL_REQ = 0x0415,
            /// <summary>
            /// XCMP Transmit Control reply
            /// </summary>
            XCMP_TX_CTRL_REPLY = 0x8415,
            /// <summary>
            /// XCMP Transmit Control broadcast
            /// </summary>  
            XCMP_TX_CTRL_BRDCST			       = 0xB415,

            /// <summary>
            /// XCMP Call Control request
            /// </summary>
            XCMP_CALL_CTRL_REQ = 0x041E,
            /// <summary>
            /// XCMP Call Control reply
            /// </summary>
            XCMP_CALL_CTRL_REPLY = 0x841E,
            /// <summary>
            /// XCMP Call Control broadcast
            /// </summary> 
            XCMP_CALL_CTRL_BRDCST			       = 0xB41E,

            /// <summary>
            /// XCMP Remote Radio Control request
            /// </summary>
            XCMP_RMT_RADIO_CTRL_REQ = 0x041C,
            /// <summary>
            /// XCMP Remote Radio Control reply
            /// </summary>
            XCMP_RMT_RADIO_CTRL_REPLY = 0x841C,
            /// <summary>
            /// XCMP Remote Radio Control broadcast
            /// </summary>
            XCMP_RMT_RADIO_CTRL_BRDCST = 0xB41C,

            /// <summary>
            /// XCMP Menu Navigation control request
            /// </summary>
            XCMP_MENU_NAVIGATION_REQ = 0x041F,
            /// <summary>
            /// XCMP Menu Navigation control reply
            /// </summary>
            XCMP_MENU_NAVIGATION_REPLY = 0x841F,
            /// <summary>
            /// XCMP Menu Navigation control broadcast
            /// </summary> 
            XCMP_MENU_NAVIGATION_BRDCST			   = 0xB41F,

            /// <summary>
            /// XCMP Channel Selection control request
            /// </summary>
            XCMP_CHAN_SELECTION_REQ = 0x040D,
            /// <summary>
            /// XCMP Channel Selection control reply
            /// </summary>
            XCMP_CHAN_SELECTION_REPLY = 0x840D,
            /// <summary>
            /// XCMP Channel Selection control broadcast
            /// </summary> 
            XCMP_CHAN_SELECTION_BRDCST			   = 0xB40D,

            /// <summary>
            /// XCMP Alarm Control request
            /// </summary>
            XCMP_ALARM_CTRL_REQ = 0x042E,
            /// <summary>
            /// XCMP Alarm Control reply
            /// </summary>
            XCMP_ALARM_CTRL_REPLY = 0x842E,
            /// <summary>
            /// XCMP Alarm Control broadcast
            /// </summary> 
            XCMP_ALARM_CTRL_BRDCST = 0xB42E,

            /// <summary>
            /// XCMP Return To System control request
            /// </summary>
            XCMP_ROS_CTRL_REQ = 0x042F,
            /// <summary>
            /// XCMP Return To System control reply
            /// </summary>
            XCMP_ROS_CTRL_REPLY = 0x842F,
            /// <summary>
            /// XCMP Return To System control broadcast
            /// </summary>
            XCMP_ROS_CTRL_BRDCST = 0xB42F,

            /// <summary>
            /// XCMP Unknown request
            /// </summary>
            XCMP_UNKNOWN_CONNECT_PLUS_OPCODE_REQ = 0x0438,
            /// <summary>
            /// XCMP Unknown reply
            /// </summary>
            XCMP_UNKNOWN_CONNECT_PLUS_OPCODE_REPLY = 0x8438,
            /// <summary>
            /// XCMP Unknown broadcast
            /// </summary>
            XCMP_UNKNOWN_CONNECT_PLUS_OPCODE_BRDCST = 0xB438,

            /// <summary>
            /// XCMP Repeater Interface Control request
            /// </summary>
            XCMP_REPEATER_INTERFACE_CTRL_REQ = 0x0447,
            /// <summary>
            /// XCMP Repeater Interface Control reply
            /// </summary>
            XCMP_REPEATER_INTERFACE_CTRL_REPLY = 0x8447,
            /// <summary>
            /// XCMP Repeater Interface Control broadcast
            /// </summary>
            XCMP_REPEATER_INTERFACE_CTRL_BRDCST = 0xB447,

            /// <summary>
            /// XCMP Repeater Digital Voting Control request
            /// </summary>
            XCMP_REPEATER_DIGITAL_VOTING_CONTROL_REQ = 0x0460,
            /// <summary>
            /// XCMP Repeater Digital Voting Control reply
            /// </summary>
            XCMP_REPEATER_DIGITAL_VOTING_CONTROL_REPLY = 0x8460,
            /// <summary>
            /// XCMP Repeater Digital Voting Control broadcast
            /// </summary>
            XCMP_REPEATER_DIGITAL_VOTING_CONTROL_BRDCST = 0xB460
        }

        /// <summary>
        /// Repeater operating state flags
        /// </summary>
        [Flags]
        public enum RepOpStates
        {
            /// <summary>
            /// Transmit, receive and repeat are disabled
            /// </summary>
            TxRxRepeatDisabled = 0x01,
            /// <summary>
            /// Repeater repeats the signal
            /// </summary>
            RepeatsSignal = 0x02,
            /// <summary>
            /// Repeater is unlocked
            /// </summary>
            Unlocked = 0x04,
            /// <summary>
            /// Repeater is idling
            /// </summary>
            Idling = 0x08
        }

        /// <summary>
        /// Results of an XCMP request
        /// </summary>
        public enum Results
        {
            /// <summary>
            /// Request succeeded
            /// </summary>
            Success = 0x00,
            /// <summary>
            /// Request failed
            /// </summary>
            Failure = 0x01,
            /// <summary>
            /// Device is in the wrong mode for the request
            /// </summary>
            IncorrectMode = 0x02,
            /// <summary>
            /// Opcode is not supported
            /// </summary>
            OpcodeNotSupported = 0x03,
            /// <summary>
            /// A parameter is invalid
            /// </summary>
            InvalidParameter = 0x04,
            /// <summary>
            /// The reply would be too big
            /// </summary>
            ReplyTooBig = 0x05,
            /// <summary>
            /// Device security is locked
            /// </summary>
            SecurityLocked = 0x06,
            /// <summary>
            /// Opcode is not supported inside a Bundle
            /// </summary>
            BundleOpcodeNotSupported = 0x07
        }

        /// <summary>
        /// Functions of an XCMP Return to Service request
        /// </summary>
        public enum RosFunctions
        {
            /// <summary>
            /// Query the state
            /// </summary>
            Query = 0x00,
            /// <summary>
            /// Enable
            /// </summary>
            Enable = 0x01,
            /// <summary>
            /// Disable
            /// </summary>
            Disable = 0x02,
            /// <summary>
            /// Knockdown
            /// </summary>
            Knockdown = 0x03,
            /// <summary>
            /// Repeat
            /// </summary>
            Repeat = 0x04
        }

        /// <summary>
        /// Functions of an XCMP Alarm Control request
        /// </summary>
        public enum alarm_function
        {
            /// <summary>
            /// Subscribe to alarms
            /// </summary>
            Subscribe = 0x00,
            /// <summary>
            /// Unsubscribe from alarms
            /// </summary>
            Unsubscribe = 0x01,
            /// <summary>
            /// Clear alarms
            /// </summary>
            Clear = 0x02,
            /// <summary>
            /// Read alarms
            /// </summary>
            Read = 0x03,
            /// <summary>
            /// Query alarms
            /// </summary>
            Query = 0x04
        }

        /// <summary>
        /// Device type fields in an XCMP message for use in a device initial configuration message (not supported on TRBO?)
        /// </summary>
        public enum xcmpDeviceType_t
        {
            /// <summary>
            /// The 8-bit enumeration number that defines the device
            /// </summary>
            XCMP_DEVICE_FAMILY					  	= 0x00,
            /// <summary>
            /// The control head variant, implies pixel resolution.
            /// </summary>
            XCMP_DEVICE_DISPLAY						= 0x02,
            /// <summary>
            /// Constituent information for the device's operating bands
            /// </summary>
            XCMP_DEVICE_RF_BAND						= 0x04,
            /// <summary>
            /// Number of general-purpose input/outputs (GPIO).
            /// </summary>
            XCMP_DEVICE_GPIO_CTRL					= 0x05,
            /// <summary>
            /// Which general class of equipment the device is.
            /// </summary>
            XCMP_DEVICE_RADIO_TYPE					= 0x07,
            /// <summary>
            /// Constituent information for a device's human interface input switches, be they dedicated hard-keys, soft-keys, or brick style with internal overlap that generates various PUI IDs.
            /// </summary>
            XCMP_DEVICE_KEYPAD						= 0x09,
            /// <summary>
            /// Indication that a device has channel knobs
            /// </summary>
            XCMP_DEVICE_CHANNEL_KNOB				= 0x0D,
            /// <summary>
            /// Indication that a device supports virtual personalities (VP).
            /// </summary>
            XCMP_DEVICE_VIRTUAL_PERSONALITY_SUPPORT	= 0x0E
        }

        /// <summary>
        /// Data structure for the Channel/Zone Selection broadcast
        /// </summary>
        public struct xcmp_chan_zone_selection_broadcast_t
        {
            XNL.xnl_msg_hdr_t msg_hdr;
            ushort xcmp_opcode;
            ushort zone_num;
            ushort channel_num;
        }

        /// <summary>
        /// Data structure for the XCMP Display Text broadcast
        /// </summary>
        public struct xcmp_display_text_broadcast_t
        {
            XNL.xnl_msg_hdr_t msg_hdr;
            ushort xcmp_opcode;
            byte display_region;
            byte encoding_type;
            ushort num_text;
            string display_text;
        }

        /// <summary>
        /// Data structure for the XCMP Menu Navigation reply
        /// </summary>
        public struct xcmp_menu_navigation_reply_t
        {
            XNL.xnl_msg_hdr_t msg_hdr;
            ushort xcmp_opcde;
            byte result;
            byte function;
            byte display_mode;
            byte num_of_item;
            byte[] item_id;
        }

        /// <summary>
        /// Data structure for the XCMP Tx Ctrl reply
        /// </summary>
        public struct xcmp_tx_ctrl_reply_t
        {
            /// <summary>
            /// The msg header
            /// </summary>
            public XNL.xnl_msg_hdr_t msg_hdr;
            public ushort xcmp_opcode;
            /// <summary>
            /// The result
            /// </summary>
            public byte result;
            /// <summary>
            /// The function
            /// </summary>
            public byte function;
            /// <summary>
            /// The mode
            /// </summary>
            public byte mode;
            /// <summary>
            /// The state
            /// </summary>
            public byte state;
        }
    }
}
