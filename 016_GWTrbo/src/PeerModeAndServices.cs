/*
 * Presents one set of peer mode and service flags over two underlying encodings. When
 * ConnectionType is LinkedCapacityPlus it uses the IP.PeerModeV3 and IP.PeerServiceV3 pair; for
 * every other source it uses the IP.PeerMode and IP.PeerService pair. Each property checks
 * ConnectionType on every get and set and forwards to the matching structure, and flags that exist
 * in only one encoding throw InvalidOperationException on the other. A constructor fills one pair
 * and leaves the other at its default, so changing ConnectionType afterwards means the properties
 * read fields that were never assigned. FillPacketFields and IsEqualTo follow the same branch to
 * copy or compare the active pair.
 */
using System;
using System.Linq;
using static GW_Trbo.IP;
using GenWatchPacketClasses;
using GenEnumerationLib;

namespace GW_Trbo
{
    public class PeerModeAndServices
    {
        /// <summary>
        /// Only LinkedCapacityPlus selects the V3 pair, so any other Sources value takes the DMR
        /// pair, not just a DMR-specific one.
        /// </summary>
        public TrboConnection.Sources ConnectionType;
        //For DMR:
        public IP.PeerMode peerMode;
        //For LCP:
        public IP.PeerModeV3 peerModeV3;
        //For DMR:
        public IP.PeerService peerServices;
        //For LCP:
        public IP.PeerServiceV3 peerServicesV3;

        /// <summary>
        /// Accesses field peerMode.Slot2Assignment
        /// Throws error if this is an LCP connection!
        /// </summary>
        public SlotAssignments Slot2Assignment
        {
            // This property is guarded rather than mapped, because the V3 slot assignment has a
            // different type, SlotAssignmentsLCP. LCP callers must use Slot2AssignmentLCP instead.
            get
            {
                if(this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field Slot2Assignment. Cannot get field."); 
                }
                return peerMode.Slot2Assignment;
            }
            // The setter uses the same guard, so on an LCP connection peerMode is never written
            // through this property and keeps whatever value it was given at construction.
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field Slot2Assignment. Cannot set field.");
                }
                peerMode.Slot2Assignment = value;
            }
        }

        /// <summary>
        /// Accesses field peerMode.Slot1Assignment
        /// Throws error if this is an LCP connection!
        /// </summary>
        public SlotAssignments Slot1Assignment
        {
            // Same guard as Slot2Assignment; for an LCP connection, read Slot1AssignmentLCP, which
            // goes to peerModeV3.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field Slot1Assignment. Cannot get field.");
                }
                return peerMode.Slot1Assignment;
            }
            // A failed set throws before any write, so peerMode is left unchanged.
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field Slot1Assignment. Cannot set field.");
                }
                peerMode.Slot1Assignment = value;
            }
        }

        /// <summary>
        /// Accesses field peerModeV3.Slot2Assignment
        /// Throws error if this is a DMR connection!
        /// </summary>
        public SlotAssignmentsLCP Slot2AssignmentLCP
        {
            // The check is inverted here: LCP is the accepted case and every other ConnectionType
            // throws. Reading this for a DMR peer therefore fails even though peerMode holds a
            // slot 2 value.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerModeV3.Slot2Assignment;
                }
                else
                {
                    throw new InvalidOperationException("Non-LCP connections do not have field Slot2AssignmentLCP. Cannot get field.");
                }
            }
            // Writes only peerModeV3; peerMode.Slot2Assignment is left untouched, so the DMR and
            // LCP slot fields never mirror each other.
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerModeV3.Slot2Assignment = value;
                }
                else
                {
                    throw new InvalidOperationException("Non-LCP connections do not have field Slot2AssignmentLCP. Cannot get field.");
                }
            }
        }

        /// <summary>
        /// Accesses field peerModeV3.Slot1Assignment
        /// Throws error if this is a DMR connection!
        /// </summary>
        public SlotAssignmentsLCP Slot1AssignmentLCP
        {
            // Mirrors Slot2AssignmentLCP for slot 1: the value comes from peerModeV3, and any
            // non-LCP connection throws.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerModeV3.Slot1Assignment;
                }
                else
                {
                    throw new InvalidOperationException("Non-LCP connections do not have field Slot1AssignmentLCP. Cannot get field.");
                }
            }
            // On LCP only peerModeV3.Slot1Assignment changes; on any other connection the
            // exception is thrown before a write.
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerModeV3.Slot1Assignment = value;
                }
                else
                {
                    throw new InvalidOperationException("Non-LCP connections do not have field Slot1AssignmentLCP. Cannot get field.");
                }
            }
        }

        /// <summary>
        /// Accesses field peerMode.CurrentMode
        /// Throws error if this is an LCP connection!
        /// </summary>
        public SignalingModes CurrentMode
        {
            // Only the DMR mode block offers a signaling mode here. No V3 field is mapped, so LCP
            // access throws instead of returning a default.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field CurrentMode. Cannot get field.");
                }
                return peerMode.CurrentMode;
            }
            // A DMR set writes straight into peerMode, so a later FillPacketFields or IsEqualTo on
            // this instance uses the new mode.
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field CurrentMode. Cannot set field.");
                }
                peerMode.CurrentMode = value;
            }
        }

        /// <summary>
        /// Accesses field peerMode.Status or peerModeV3.Status
        /// </summary>
        public PeerStatuses Status
        {
            // Status exists in both mode blocks with the same PeerStatuses type, so it is mapped
            // without a guard; for LCP it comes from peerModeV3.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerModeV3.Status;
                }
                else
                {
                    return peerMode.Status;
                }
            }
            // A set changes only the active block. For example, setting Status on a DMR instance
            // leaves peerModeV3.Status as it was.
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerModeV3.Status = value;
                }
                else
                {
                    peerMode.Status = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.Master or peerModeV3.PrimaryMasterPeer
        /// </summary>
        public bool Master
        {
            // On LCP the master flag is PrimaryMasterPeer in the mode block, not a services flag.
            // Writing it on LCP therefore changes peerModeV3 and leaves peerServicesV3 alone.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerModeV3.PrimaryMasterPeer;
                }
                else
                {
                    return peerServices.Master;
                }
            }
            // Either branch writes only the block chosen by ConnectionType; the other encoding
            // keeps its previous value.
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerModeV3.PrimaryMasterPeer = value;
                }
                else
                {
                    peerServices.Master = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.Voice or peerServicesV3.Voice
        /// </summary>
        public bool Voice
        {
            // Both service blocks have a Voice flag, so the value simply follows ConnectionType,
            // with no exception path.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerServicesV3.Voice;
                }
                else
                {
                    return peerServices.Voice;
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerServicesV3.Voice = value;
                }
                else
                {
                    peerServices.Voice = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.Data or peerServicesV3.Data
        /// </summary>
        public bool Data
        {
            // Returns a bool flag from the active services block, not bytes; the raw block is
            // available through PeerServicesBytes.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerServicesV3.Data;
                }
                else
                {
                    return peerServices.Data;
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerServicesV3.Data = value;
                }
                else
                {
                    peerServices.Data = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.Auth or peerServicesV3.Auth
        /// </summary>
        public bool Auth
        {
            // Read from peerServicesV3 for LCP and from peerServices otherwise; neither path
            // throws.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerServicesV3.Auth;
                }
                else
                {
                    return peerServices.Auth;
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerServicesV3.Auth = value;
                }
                else
                {
                    peerServices.Auth = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.Slave or peerModeV3.XnlSlaveDevice
        /// </summary>
        public bool Slave
        {
            // On LCP the slave flag is XnlSlaveDevice in the mode block. The property therefore
            // reads services on DMR but mode on LCP.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerModeV3.XnlSlaveDevice;
                }
                else
                {
                    return peerServices.Slave;
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerModeV3.XnlSlaveDevice = value;
                }
                else
                {
                    peerServices.Slave = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.XnlMaster or peerModeV3.XnlMasterDevice
        /// </summary>
        public bool XnlMaster
        {
            // Like Slave, this crosses blocks: peerServices.XnlMaster on DMR,
            // peerModeV3.XnlMasterDevice on LCP.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerModeV3.XnlMasterDevice;
                }
                else
                {
                    return peerServices.XnlMaster;
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerModeV3.XnlMasterDevice = value;
                }
                else
                {
                    peerServices.XnlMaster = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.XnlConn or peerServicesV3.XnlConn
        /// </summary>
        public bool XnlConn
        {
            // Unlike XnlMaster and Slave, this XNL flag stays in the services block for both
            // encodings.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerServicesV3.XnlConn;
                }
                else
                {
                    return peerServices.XnlConn;
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerServicesV3.XnlConn = value;
                }
                else
                {
                    peerServices.XnlConn = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.Slot1CapacityPlusTrunked
        /// Throws error if this is an LCP connection!
        /// </summary>
        public bool Slot1CapacityPlusTrunked
        {
            // Capacity Plus trunking flags exist only in the DMR services block. All four of them,
            // trunked and data revert for each slot, throw on LCP before reading peerServices.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field Slot1CapacityPlusTrunked. Cannot get field.");
                }
                return peerServices.Slot1CapacityPlusTrunked;
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field Slot1CapacityPlusTrunked. Cannot set field.");
                }
                peerServices.Slot1CapacityPlusTrunked = value;
            }
        }

        /// <summary>
        /// Accesses field peerServices.Slot1CapacityPlusDataRevert
        /// Throws error if this is an LCP connection!
        /// </summary>
        public bool Slot1CapacityPlusDataRevert
        {
            // Same guard as Slot1CapacityPlusTrunked; on DMR it reads the data revert flag for
            // slot 1.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field Slot1CapacityPlusDataRevert. Cannot get field.");
                }
                return peerServices.Slot1CapacityPlusDataRevert;
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field Slot1CapacityPlusDataRevert. Cannot set field.");
                }
                peerServices.Slot1CapacityPlusDataRevert = value;
            }
        }

        /// <summary>
        /// Accesses field peerServices.Slot2CapacityPlusTrunked
        /// Throws error if this is an LCP connection!
        /// </summary>
        public bool Slot2CapacityPlusTrunked
        {
            // Same guard; on DMR it reads the trunked flag for slot 2.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field Slot2CapacityPlusTrunked. Cannot get field.");
                }
                return peerServices.Slot2CapacityPlusTrunked;
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field Slot2CapacityPlusTrunked. Cannot set field.");
                }
                peerServices.Slot2CapacityPlusTrunked = value;
            }
        }

        /// <summary>
        /// Accesses field peerServices.Slot2CapacityPlusDataRevert
        /// Throws error if this is an LCP connection!
        /// </summary>
        public bool Slot2CapacityPlusDataRevert
        {
            // Same guard; on DMR it reads the data revert flag for slot 2.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field Slot2CapacityPlusDataRevert. Cannot get field.");
                }
                return peerServices.Slot2CapacityPlusDataRevert;
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field Slot2CapacityPlusDataRevert. Cannot set field.");
                }
                peerServices.Slot2CapacityPlusDataRevert = value;
            }
        }

        /// <summary>
        /// Accesses field peerServices.RemoteThirdPartyApplication or peerModeV3.ThirdPartyApplication
        /// </summary>
        public bool RemoteThirdPartyApplication
        {
            // On LCP the flag is ThirdPartyApplication in the mode block; on DMR it is
            // RemoteThirdPartyApplication in services.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerModeV3.ThirdPartyApplication;
                }
                else
                {
                    return peerServices.RemoteThirdPartyApplication;
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerModeV3.ThirdPartyApplication = value;
                }
                else
                {
                    peerServices.RemoteThirdPartyApplication = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.RepeaterCallMonitoring or peerServicesV3.RepeaterCallMonitoring
        /// </summary>
        public bool RepeaterCallMonitoring
        {
            // The flag has the same name in both service blocks, so the accessor just dispatches
            // and never throws.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerServicesV3.RepeaterCallMonitoring;
                }
                else
                {
                    return peerServices.RepeaterCallMonitoring;
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerServicesV3.RepeaterCallMonitoring = value;
                }
                else
                {
                    peerServices.RepeaterCallMonitoring = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.CSBKCall or peerServicesV3.CSBKCall
        /// </summary>
        public bool CSBKCall
        {
            // Mapped by the same name in both service blocks, with no exception path.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerServicesV3.CSBKCall;
                }
                else
                {
                    return peerServices.CSBKCall;
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerServicesV3.CSBKCall = value;
                }
                else
                {
                    peerServices.CSBKCall = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.VirtualPeer
        /// Throws error if this is an LCP connection!
        /// </summary>
        public bool VirtualPeer
        {
            // Only the DMR services block has this flag, so both accessors throw on LCP before
            // touching peerServices.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field VirtualPeer. Cannot get field.");
                }
                return peerServices.VirtualPeer;
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    throw new InvalidOperationException("LCP connections do not have field VirtualPeer. Cannot set field.");
                }
                peerServices.VirtualPeer = value;
            }
        }

        /// <summary>
        /// Accesses field peerServices.Slot1PhoneGateway or peerServicesV3.Slot1PhoneGateway
        /// </summary>
        public bool Slot1PhoneGateway
        {
            // The getter returns early for LCP instead of using an else branch; the result is the
            // same as in the other mapped getters.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerServicesV3.Slot1PhoneGateway;
                }
                return peerServices.Slot1PhoneGateway;
            }
            set
            {
                if(this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerServicesV3.Slot1PhoneGateway = value;
                }
                else
                {
                    peerServices.Slot1PhoneGateway = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.Slot2PhoneGateway or peerServicesV3.Slot2PhoneGateway
        /// </summary>
        public bool Slot2PhoneGateway
        {
            // Same early-return shape as Slot1PhoneGateway; the setter still uses if/else to write
            // exactly one block.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerServicesV3.Slot2PhoneGateway;
                }
                return peerServices.Slot2PhoneGateway;
            }
            set
            {
                if(this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerServicesV3.Slot2PhoneGateway = value;
                }
                else
                {
                    peerServices.Slot2PhoneGateway = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerModeV3.NoLinkEstablishmentWithDataRevert
        /// Only applies to LCP, so throws error otherwise!
        /// </summary>
        public bool NoLinkEstablishmentOnDataRevert
        {
            // The property name says OnDataRevert while the backing V3 field is
            // NoLinkEstablishmentWithDataRevert. It exists only on LCP, so DMR access throws.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerModeV3.NoLinkEstablishmentWithDataRevert;
                }
                else
                {
                    throw new InvalidOperationException("Non-LCP connections do not have field NoLinkEstablishmentWithDataRevert. Cannot get field.");
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerModeV3.NoLinkEstablishmentWithDataRevert = value;
                }
                else
                {
                    throw new InvalidOperationException("Non-LCP connections do not have field NoLinkEstablishmentWithDataRevert. Cannot get field.");
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.Mnis or peerModeV3.Mnis
        /// </summary>
        public bool Mnis
        {
            // This property is read-only: on LCP the value comes from the mode block, on DMR from
            // the services block. Changing it means writing peerModeV3 or peerServices directly.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerModeV3.Mnis;
                }
                else
                {
                    return peerServices.Mnis;
                }
            }
        }

        /// <summary>
        /// Accesses peerMode.Bytes or peerModeV3.Bytes
        /// </summary>
        public byte[] PeerModeBytes
        {
            // Exposes the raw bytes of whichever mode block is active; IsEqualTo compares these
            // same arrays.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerModeV3.Bytes;
                }
                else
                {
                    return peerMode.Bytes;
                }
            }
            // Assigning replaces only the active block's Bytes. The inactive block is not updated,
            // so switching ConnectionType later does not carry these bytes over.
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerModeV3.Bytes = value;
                }
                else
                {
                    peerMode.Bytes = value;
                }
            }
        }

        /// <summary>
        /// Accesses peerServices.Bytes or peerServicesV3.Bytes
        /// </summary>
        public byte[] PeerServicesBytes
        {
            // Raw bytes of the active services block; used with PeerModeBytes, this gives both
            // halves of the active pair.
            get
            {
                if(this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerServicesV3.Bytes;
                }
                else
                {
                    return peerServices.Bytes;
                }
            }
            // Only the active services block receives the array; the other encoding is unchanged.
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerServicesV3.Bytes = value;
                }
                else
                {
                    peerServices.Bytes = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.CsbkCfsEnabled or peerServicesV3.CsbkCfsEnabled
        /// </summary>
        public bool CsbkCfsEnabled
        {
            // The flag has the same name in both service blocks, so it dispatches on
            // ConnectionType alone.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerServicesV3.CsbkCfsEnabled;
                }
                else
                {
                    return peerServices.CsbkCfsEnabled;
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerServicesV3.CsbkCfsEnabled = value;
                }
                else
                {
                    peerServices.CsbkCfsEnabled = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.WirelineServiceEnabledSlot1 or peerServicesV3.WirelineServiceEnabledSlot1
        /// </summary>
        public bool WirelineServiceEnabledSlot1
        {
            // The wireline flag for slot 1 is mapped by name in both service blocks; no path
            // throws.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerServicesV3.WirelineServiceEnabledSlot1;
                }
                else
                {
                    return peerServices.WirelineServiceEnabledSlot1;
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerServicesV3.WirelineServiceEnabledSlot1 = value;
                }
                else
                {
                    peerServices.WirelineServiceEnabledSlot1 = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.WirelineServiceEnabledSlot2 or peerServicesV3.WirelineServiceEnabledSlot2
        /// </summary>
        public bool WirelineServiceEnabledSlot2
        {
            // Same mapping for slot 2, read from the active services block.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerServicesV3.WirelineServiceEnabledSlot2;
                }
                else
                {
                    return peerServices.WirelineServiceEnabledSlot2;
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerServicesV3.WirelineServiceEnabledSlot2 = value;
                }
                else
                {
                    peerServices.WirelineServiceEnabledSlot2 = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.DataCfsEnabled or peerServicesV3.DataCfsEnabled
        /// </summary>
        public bool DataCfsEnabled
        {
            // Dispatches by ConnectionType to the same-named flag in the active services block.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerServicesV3.DataCfsEnabled;
                }
                else
                {
                    return peerServices.DataCfsEnabled;
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerServicesV3.DataCfsEnabled = value;
                }
                else
                {
                    peerServices.DataCfsEnabled = value;
                }
            }
        }

        /// <summary>
        /// Accesses field peerServices.DigitalVotingEnabled or peerModeV3.DigitalVotingEnabled
        /// </summary>
        public bool DigitalVotingEnabled
        {
            // Another flag that moves blocks: services on DMR, peerModeV3 on LCP.
            get
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    return peerModeV3.DigitalVotingEnabled;
                }
                else
                {
                    return peerServices.DigitalVotingEnabled;
                }
            }
            set
            {
                if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
                {
                    peerModeV3.DigitalVotingEnabled = value;
                }
                else
                {
                    peerServices.DigitalVotingEnabled = value;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectionType"></param>
        public PeerModeAndServices(TrboConnection.Sources connectionType)
        {
            // Sets only the selector. All four structure fields stay at their defaults until
            // assigned, so properties read whatever default the selected pair holds.
            ConnectionType = connectionType;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectionType"></param>
        public PeerModeAndServices(TrboConnection.Sources connectionType, IP.PeerMode mode, IP.PeerService services)
            : this (connectionType)
        {
            // Only the DMR pair is assigned and the V3 pair keeps its defaults, so this overload
            // fits a connectionType other than LinkedCapacityPlus.
            peerMode = mode;
            peerServices = services;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectionType"></param>
        public PeerModeAndServices(TrboConnection.Sources connectionType, IP.PeerModeV3 mode, IP.PeerServiceV3 services)
            : this(connectionType)
        {
            // Only the V3 pair is assigned, so properties return meaningful values only when
            // connectionType is LinkedCapacityPlus.
            peerModeV3 = mode;
            peerServicesV3 = services;
        }

        /// <summary>
        /// FillPacketFields()
        /// Fills packet given as reference with mode and service data.
        /// </summary>
        /// <param name="apacket"></param>
        public void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            // Both blocks of the active pair write into the same packet, mode first and then
            // services, so any packet field both blocks write ends up holding the services value.
            if (this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
            {
                peerModeV3.FillPacketFields(ref apacket);
                peerServicesV3.FillPacketFields(ref apacket);
            }
            else
            {
                peerMode.FillPacketFields(ref apacket);
                peerServices.FillPacketFields(ref apacket);
            }
        }

        /// <summary>
        /// IsEqualTo()
        /// Compares a given settings class with this class. True if equal.
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public bool IsEqualTo(PeerModeAndServices settings)
        {
            //Brute-force comparison of the raw bytes.
            if(this.ConnectionType == TrboConnection.Sources.LinkedCapacityPlus)
            {
                // The branch follows this instance's ConnectionType and reads the same pair from
                // settings; the ConnectionType of settings is not consulted, and settings must not
                // be null. SequenceEqual needs equal lengths and equal bytes in order, so a mode
                // array of two bytes against one of three gives false. The && skips the services
                // check once the mode bytes differ.
                return (this.peerModeV3.Bytes.SequenceEqual(settings.peerModeV3.Bytes) &&
                        this.peerServicesV3.Bytes.SequenceEqual(settings.peerServicesV3.Bytes));
            }
            else
            {
                // For the DMR pair the same rule applies: both the mode and the services byte
                // arrays must match element for element.
                return (this.peerMode.Bytes.SequenceEqual(settings.peerMode.Bytes) &&
                    this.peerServices.Bytes.SequenceEqual(settings.peerServices.Bytes));
            }

        }
    }
}
