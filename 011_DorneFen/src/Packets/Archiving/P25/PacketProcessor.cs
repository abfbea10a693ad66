/*
 * Builds SQL text that archives decoded P25 trunking packets, with one static builder per packet
 * kind and a single maintenance call that purges code-word tables. Each insert builder writes an
 * EXEC template for a [DIP] stored procedure with numbered {n} placeholders and wraps it in a
 * Genesis.Database.ParamStatement. It then appends one typed DbParam per placeholder, in
 * placeholder order, and returns the statement's ToString text. Callers pass a timestamp, a site
 * key and already-resolved integer keys; the other values are read from the packet object.
 * AddServiceOptions and AddDataServiceOptions append a shared block of seven flag parameters, so
 * every packet that carries those options stores them the same way. The class has no fields, so
 * its methods can be called in any order and each result stands alone.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DALMEZA;
using SingB = DALMEZA.TrunkingSingleBlock;

namespace DorneFen.Packets.Archiving.P25
{
    /// <summary>
    /// Static-only builder class with no instance state. Every public method returns a string and
    /// does nothing else. The insert builders all follow one pattern: a literal EXEC text, a
    /// ParamStatement holding it, Add calls whose order follows the {0}, {1}, … placeholders, and a
    /// final ToString. Nothing in the class runs the text it returns; executing it is the caller's
    /// job.
    /// </summary>
    public class PacketProcessor
    {
        #region Maintenance

        /// <summary>
        /// Wraps the purge call in a ParamStatement with no parameters and returns its string form.
        /// The text has no placeholders, so unlike the insert builders there is no parameter list
        /// to keep in step with it.
        /// </summary>
        public static String PurgeCodeWordTables() {
            String cmd = @"EXEC [DIP].[CodeWordTables_Purge]";
            return (new Genesis.Database.ParamStatement() { CommandText = cmd }).ToString();
        }


        #endregion Maintenance



        #region Packet Queries

        /// <summary>
        /// Builds the insert for an outbound ACK_RSP_FNE packet. Site and system keys go in as Int,
        /// and the nullable source and target address keys go in as BigInt even though they arrive
        /// as Int32. The only values read from the packet are its own OpCode and the OpCode of the
        /// ServiceType it carries.
        /// </summary>
        public static String InsertACK_RSP_FNE(DateTimeOffset dt, Int32 siteUniq, Int32? sourceAddressUniq, Int32? targetAddressUniq, Int32 systemUniq, DALMEZA.TrunkingSingleBlock.Outbound.ACK_RSP_FNE packet) {
            // @record_Id is written as a literal null inside the text, not as a placeholder, so no
            // parameter is ever added for it. Every insert builder in this class does the same.
            String cmd = @"EXEC [DIP].[ACK_RSP_FNE_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @opcode = {4}
                , @service_Type = {5}
                , @systemUniq = {6}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            // From here the Adds follow placeholders {0} through {6} in order. When a column is
            // added or removed, renumber the text and move the matching Add call together, so that
            // neither one drifts out of step with the other.
            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@opcode", packet.OpCode, SqlDbType.Int));
            // ServiceType.OpCode is cast to Int32 before it is handed to DbParam. The ACK_RSP_U
            // builder below passes the same kind of property without a cast.
            pstate.Params.Add(new Genesis.Database.DbParam("@service_Type", (Int32)(packet.ServiceType.OpCode), SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@systemUniq", systemUniq, SqlDbType.Int));
            return pstate.ToString();

        }

        /// <summary>
        /// Inbound ACK_RSP_U insert. It takes no system key. It records the packet's ServiceType
        /// twice: as the numeric OpCode at {4} and as the OpCodeString text at {5}.
        /// </summary>
        public static String InsertACK_RSP_U(DateTimeOffset dt, Int32 siteUniq, Int32? sourceAddressUniq, Int32? targetAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.ACK_RSP_U packet) {
            String cmd = @"EXEC [DIP].[ACK_RSP_U_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @serviceTypeOpcode = {4}
                , @serviceType = {5}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@serviceTypeOpcode", packet.ServiceType.OpCode, SqlDbType.Int));
            // The size argument 100 sets the declared length of the NVarChar parameter that holds
            // the service-type text.
            pstate.Params.Add(new Genesis.Database.DbParam("@serviceType", packet.ServiceType.OpCodeString, SqlDbType.NVarChar, 100));
            return pstate.ToString();
        }


        public static String InsertCALL_ALRT(DateTimeOffset dt, Int32 siteUniq, Int32? sourceAddressUniq, Int32? targetAddressUniq, DALMEZA.TrunkingSingleBlock.Outbound.CALL_ALRT packet) {
            String cmd = @"EXEC [DIP].[CALL_ALRT_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @opcode = {2}
                , @sourceAddressUniq = {3}
                , @targetAddressUniq = {4}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@opcode", packet.OpCode, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound CALL_ALRT_REQ insert. Its parameter names, order and SQL types are the same as
        /// InsertCALL_ALRT, but it calls its own procedure, so a column change to one does not
        /// carry over to the other.
        /// </summary>
        public static String InsertCALL_ALRT_REQ(DateTimeOffset dt, Int32 siteUniq, Int32? sourceAddressUniq, Int32? targetAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.CALL_ALRT_REQ packet) {
            String cmd = @"EXEC [DIP].[CALL_ALRT_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @opcode = {2}
                , @sourceAddressUniq = {3}
                , @targetAddressUniq = {4}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@opcode", packet.OpCode, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound CAN_SRV_REQ insert. It stores three nullable address keys, the packet's
        /// ReasonCodeValue as TinyInt, and the ServiceType as both number and text. The seven
        /// service-option flags come last. Placeholders {0}-{7} are filled inline and {8}-{14} by
        /// AddServiceOptions, so that helper call has to remain the final Add.
        /// </summary>
        public static String InsertCAN_SRV_REQ(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? targetAddressUniq, int? groupAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.CAN_SRV_REQ packet) {
            String cmd = @"EXEC [DIP].[CAN_SRV_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @groupAddressUniq = {4}
                , @reasonCode = {5}
                , @serviceTypeOpcode = {6}
                , @serviceType = {7}
                , @priorityLevel = {8}
                , @emergency = {9}
                , @fullDuplex = {10}
                , @halfDuplex = {11}
                , @packetMode = {12}
                , @protected = {13}
                , @reserved = {14}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupAddressUniq", groupAddressUniq, SqlDbType.BigInt));
            // ReasonCodeValue is declared TinyInt, so the column takes values from 0 to 255.
            pstate.Params.Add(new Genesis.Database.DbParam("@reasonCode", packet.ReasonCodeValue, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@serviceTypeOpcode", packet.ServiceType.OpCode, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@serviceType", packet.ServiceType.OpCodeString, SqlDbType.NVarChar, 100));
            // Appends priorityLevel through reserved as {8} to {14}. Any parameter added after
            // this call would need a placeholder numbered {15} or higher.
            AddServiceOptions(pstate, packet.ServiceOptions);
            return pstate.ToString();
        }

        /// <summary>
        /// Outbound DENY_RSP insert. The requested opcode is taken from packet.ServiceType.OpCode.
        /// The requested-service text and the reason text come from separate packet properties, and
        /// each is declared NVarChar(100). Inline parameters fill {0}-{8} and AddServiceOptions
        /// fills {9}-{15}.
        /// </summary>
        public static String InsertDENY_RSP(DateTimeOffset dt, Int32 siteUniq, Int32? sourceAddressUniq, Int32? targetAddressUniq, Int32? groupAddressUniq, DALMEZA.TrunkingSingleBlock.Outbound.DENY_RSP packet) {
            String cmd = @"EXEC [DIP].[DENY_RSP_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @groupAddressUniq = {4}
                , @requestedOpcode = {5}
                , @requestedService = {6}
                , @reasonCode = {7}
                , @reason = {8}
                , @priorityLevel = {9}
                , @emergency = {10}
                , @fullDuplex = {11}
                , @halfDuplex = {12}
                , @packetMode = {13}
                , @protected = {14}
                , @reserved = {15}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupAddressUniq", groupAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@requestedOpcode", packet.ServiceType.OpCode, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@requestedService", packet.RequestedService, SqlDbType.NVarChar, 100));
            // The numeric ReasonCode goes in as TinyInt. Its text form is stored separately in
            // @reason, so the two can be queried independently.
            pstate.Params.Add(new Genesis.Database.DbParam("@reasonCode", packet.ReasonCode, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@reason", packet.Reason, SqlDbType.NVarChar, 100));
            AddServiceOptions(pstate, packet.ServiceOptions);
            return pstate.ToString();
        }

        /// <summary>
        /// EMRG_ALRM_REQ insert built from caller keys only. No packet is passed in, so apart from
        /// the timestamp the row holds just the site key and the nullable source and group keys, at
        /// {0}-{3}.
        /// </summary>
        public static String InsertEMRG_ALRM_REQ(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int?  groupAddressUniq) {
            String cmd = @"EXEC [DIP].[EMRG_ALRM_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @groupAddressUniq = {3}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupAddressUniq", groupAddressUniq, SqlDbType.BigInt));            
            return pstate.ToString();
        }

        /// <summary>
        /// Outbound EXT_FNCT_CMD insert. The three values read from packet.ExtendedFunction are its
        /// ClassType, its Operand and the IsAck flag. The first two are cast to int and declared
        /// TinyInt; IsAck goes in as a Bit.
        /// </summary>
        public static String InsertEXT_FNCT_CMD(DateTimeOffset dt, Int32 siteUniq, Int32? sourceAddressUniq, Int32? targetAddressUniq, Int32? groupAddressUniq, DALMEZA.TrunkingSingleBlock.Outbound.EXT_FNCT_CMD packet) {
            String cmd = @"EXEC [DIP].[EXT_FNCT_CMD_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @groupAddressUniq = {4}
                , @classType = {5}
                , @operand = {6}
                , @ack = {7}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupAddressUniq", groupAddressUniq, SqlDbType.BigInt));
            // The int casts turn ClassType and Operand into plain numbers for DbParam. Because the
            // parameters are declared TinyInt, the values have to fit between 0 and 255.
            pstate.Params.Add(new Genesis.Database.DbParam("@classType", (int)(packet.ExtendedFunction.ClassType), SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@operand", (int)(packet.ExtendedFunction.Operand), SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@ack", packet.ExtendedFunction.IsAck, SqlDbType.Bit));
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound EXT_FNCT_RSP insert with the same columns and order as the command builder
        /// above. Here ClassType and Operand are passed without a cast, so DbParam receives them in
        /// whatever type ExtendedFunction exposes.
        /// </summary>
        public static String InsertEXT_FNCT_RSP(DateTimeOffset dt, Int32 siteUniq, Int32? sourceAddressUniq, Int32? targetAddressUniq, Int32? groupAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.EXT_FNCT_RSP packet) {
            String cmd = @"EXEC [DIP].[EXT_FNCT_RSP_Insert] 
                 @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @groupAddressUniq = {4}
                , @classType = {5}
                , @operand = {6}
                , @ack = {7}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupAddressUniq", groupAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@classType", packet.ExtendedFunction.ClassType, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@operand", packet.ExtendedFunction.Operand, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@ack", packet.ExtendedFunction.IsAck, SqlDbType.Bit));
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound GRP_AFF_REQ insert. It records the nullable source and group keys and the
        /// packet's Emergency bit. The system key is a non-nullable Int and sits last at {5}, after
        /// the emergency flag, which is why its Add is the final one.
        /// </summary>
        public static String InsertGRP_AFF_REQ(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? groupAddressUniq, int systemIdUniq, DALMEZA.TrunkingSingleBlock.Inbound.GRP_AFF_REQ packet) {
            String cmd = @"EXEC [DIP].[GRP_AFF_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @groupAddressUniq = {3}
                , @emergency = {4}
                , @systemIdUniq = {5}
                , @record_Id = null
                ";           
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupAddressUniq", groupAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@emergency", packet.Emergency, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@systemIdUniq", systemIdUniq, SqlDbType.Int));
            return pstate.ToString();
        }

        /// <summary>
        /// Outbound GRP_AFF_RSP insert. Unlike most builders here, the group, announcement-group
        /// and target keys are non-nullable Int32, so the caller must resolve all three before
        /// calling. The packet supplies the GroupAffiliationValue and the local/global setting.
        /// </summary>
        public static String InsertGRP_AFF_RSP(DateTimeOffset dt, int siteUniq, Int32 groupAddressUniq, Int32 announcementGroupAddressUniq, Int32 targetAddressUniq, DALMEZA.TrunkingSingleBlock.Outbound.GRP_AFF_RSP packet) {
            String cmd = @"EXEC [DIP].[GRP_AFF_RSP_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @groupAffiliationValue = {2}
                , @groupAddressUniq = {3}
                , @announcementGroupAddressUniq = {4}
                , @targetAddressUniq = {5}
                , @affiliationType = {6}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupAffiliationValue", packet.GroupAffiliationValue, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupAddressUniq", groupAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@announcementGroupAddressUniq", announcementGroupAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            // The comparison stores 1 only when LocalGlobalAffiliation equals Local. Every other
            // value is stored as 0, so a reader of the column sees 1 for Local and 0 for anything
            // else.
            pstate.Params.Add(new Genesis.Database.DbParam("@affiliationType", (packet.LocalGlobalAffiliation == DALMEZA.TrunkingSingleBlock.TrunkingSingleBlock.LocalGlobalAffiliationType.Local), SqlDbType.Bit));
            return pstate.ToString();
        }

        public static String InsertGRP_V_CH_GRANT(DateTimeOffset dt, int siteUniq, int sourceAddressUniq, int groupAddressUniq, int txChannelUniq, bool linkRecovery, DALMEZA.TrunkingSingleBlock.Outbound.GRP_V_CH_GRANT packet) {
            String cmd = @"EXEC [DIP].[GRP_V_CH_GRANT_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @groupAddressUniq = {3}
                , @priorityLevel = {4}
                , @emergency = {5}
                , @fullDuplex = {6}
                , @halfDuplex = {7}
                , @packetMode = {8}
                , @protected = {9}
                , @reserved = {10}
                , @txChannelUniq = {11}
                , @rxChannelUniq = 0
                , @linkRecovery = {12}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupAddressUniq", groupAddressUniq, SqlDbType.BigInt));
            // The service options fill {4}-{10}. They fall between the group key and the transmit
            // channel key, so this call has to stay after the group key's Add and before the
            // transmit channel's Add.
            AddServiceOptions(pstate, packet.ServiceOptions);
            pstate.Params.Add(new Genesis.Database.DbParam("@txChannelUniq", txChannelUniq, SqlDbType.BigInt));
            // linkRecovery comes from the caller and is not read from the packet.
            pstate.Params.Add(new Genesis.Database.DbParam("@linkRecovery", linkRecovery, SqlDbType.Bit));
            return pstate.ToString();
        }

        public static String InsertGRP_V_CH_GRANT(DateTimeOffset dt, int siteUniq, int sourceAddressUniq, int groupAddressUniq, int txChannelUniq, Int32? rxChannelUniq, bool linkRecovery, DALMEZA.TrunkingMultiBlock.Outbound.GRP_V_CH_GRANT packet) {
            String cmd = @"EXEC [DIP].[GRP_V_CH_GRANT_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @groupAddressUniq = {3}
                , @priorityLevel = {4}
                , @emergency = {5}
                , @fullDuplex = {6}
                , @halfDuplex = {7}
                , @packetMode = {8}
                , @protected = {9}
                , @reserved = {10}
                , @txChannelUniq = {11}
                , @rxChannelUniq = {12}
                , @linkRecovery = {13}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupAddressUniq", groupAddressUniq, SqlDbType.BigInt));
            AddServiceOptions(pstate, packet.ServiceOptions);
            pstate.Params.Add(new Genesis.Database.DbParam("@txChannelUniq", txChannelUniq, SqlDbType.BigInt));
            // This Add is the only difference in the parameter list between the two overloads. The
            // single-block form writes the receive channel as a literal 0 instead.
            pstate.Params.Add(new Genesis.Database.DbParam("@rxChannelUniq", rxChannelUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@linkRecovery", linkRecovery, SqlDbType.Bit));
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound GRP_V_REQ insert. It takes non-nullable source and group keys, and beyond those
        /// keys it records only the seven service-option flags, which occupy {4}-{10}.
        /// </summary>
        public static String InsertGRP_V_REQ(DateTimeOffset dt, int siteUniq, int sourceAddressUniq, int groupAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.GRP_V_REQ packet) {
            String cmd = @"EXEC [DIP].[GRP_V_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @groupAddressUniq = {3}
                , @priorityLevel = {4}
                , @emergency = {5}
                , @fullDuplex = {6}
                , @halfDuplex = {7}
                , @packetMode = {8}
                , @protected = {9}
                , @reserved = {10}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupAddressUniq", groupAddressUniq, SqlDbType.BigInt));
            AddServiceOptions(pstate, packet.ServiceOptions);
            return pstate.ToString();
        }

        /// <summary>
        /// Outbound IDEN_UP insert. It stores four Int columns: Bandwidth, TransmitOffset,
        /// ChannelSpacing and BaseFrequency. ChannelSpacing and BaseFequency are read through their
        /// .Value members, while Bandwidth and TransmitOffset are read directly from the packet.
        /// </summary>
        public static String InsertIDEN_UP(DateTimeOffset dt, int siteUniq, DALMEZA.TrunkingSingleBlock.Outbound.IDEN_UP packet) {
            String cmd = @"EXEC [DIP].[IDEN_UP_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @Bandwidth = {2}
                , @TransmitOffset = {3}
                , @ChannelSpacing = {4}
                , @BaseFrequency = {5}
                , @record_Id = null
                ";

            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@Bandwidth", packet.Bandwidth, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@TransmitOffset", packet.TransmitOffset, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@ChannelSpacing", packet.ChannelSpacing.Value, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@BaseFrequency", packet.BaseFequency.Value, SqlDbType.Int));
            return pstate.ToString();
        }

        /// <summary>
        /// IDEN_UP_VU insert. It writes the same four columns as IDEN_UP, in the same order, to its
        /// own procedure. Bandwidth and offset come from BandWidthVU and TransmitOffsetVU.Value
        /// instead of the plain properties.
        /// </summary>
        public static String InsertIDEN_UP_VU(DateTimeOffset dt, int siteUniq, DALMEZA.TrunkingSingleBlock.Outbound.IDEN_UP_VU packet) {
            String cmd = @"EXEC [DIP].[IDEN_UP_VU_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @Bandwidth = {2}
                , @TransmitOffset = {3}
                , @ChannelSpacing = {4}
                , @BaseFrequency = {5}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@Bandwidth", packet.BandWidthVU, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@TransmitOffset", packet.TransmitOffsetVU.Value, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@ChannelSpacing", packet.ChannelSpacing.Value, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@BaseFrequency", packet.BaseFequency.Value, SqlDbType.Int));
            return pstate.ToString();
        }

        /// <summary>
        /// IDEN_UP_TDMA insert. It writes the same four frequency columns at {2}-{5} and adds
        /// SlotsPerCarrier, AccessType and Vocoder at {6}-{8}. Bandwidth, slots, access type and
        /// vocoder are all read from packet.ChannelType.
        /// </summary>
        public static String InsertIDEN_UP_TDMA(DateTimeOffset dt, int siteUniq, DALMEZA.TrunkingSingleBlock.Outbound.IDEN_UP_TDMA packet) {
            String cmd = @"EXEC [DIP].[IDEN_UP_TDMA_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @Bandwidth = {2}
                , @TransmitOffset = {3}
                , @ChannelSpacing = {4}
                , @BaseFrequency = {5}
                , @SlotsPerCarrier = {6}
                , @AccessType = {7}
                , @Vocoder = {8}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@Bandwidth", packet.ChannelType.Bandwidth.Value, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@TransmitOffset", packet.TransmitOffset.Value, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@ChannelSpacing", packet.ChannelSpacing.Value, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@BaseFrequency", packet.BaseFequency.Value, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@SlotsPerCarrier", packet.ChannelType.Slots, SqlDbType.Int));
            // AccessType and Vocoder are cast to int so the Int parameters receive their numeric
            // values.
            pstate.Params.Add(new Genesis.Database.DbParam("@AccessType", (int)(packet.ChannelType.AccessType), SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@Vocoder", (int)(packet.ChannelType.Vocoder), SqlDbType.Int));
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound LOC_REG_REQ insert. Along with the nullable source and group keys it stores six
        /// Bit flags: four capability bits, CapabilitiesValid and Emergency. The last value is the
        /// LocationRegistrationArea as TinyInt. Placeholders run from {0} to {10}.
        /// </summary>
        public static String InsertLOC_REG_REQ(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? groupAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.LOC_REG_REQ packet) {
            String cmd = @"EXEC [DIP].[LOC_REG_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @groupAddressUniq = {3}
                , @halfRateFdma = {4}
                , @halfRateTwoSlotTdma = {5}
                , @halfRateFourSlotTdma = {6}
                , @eightLevelSimulcast = {7}
                , @capabilitiesValid = {8}
                , @emergency = {9}
                , @locationRegistrationArea = {10}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupAddressUniq", groupAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@halfRateFdma", packet.HalfRateFdma, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@halfRateTwoSlotTdma", packet.HalfRateTwoSlotTdma, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@halfRateFourSlotTdma", packet.HalfRateFourSlotTdma, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@eightLevelSimulcast", packet.EightLevelSimulcast, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@capabilitiesValid", packet.CapabilitiesValid, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@emergency", packet.Emergency, SqlDbType.Bit));
            // The value is narrowed to byte to match the TinyInt declaration. If
            // LocationRegistrationArea is a wider integer type, C#'s default unchecked conversion
            // keeps only the low eight bits, so for example 300 would become 44.
            pstate.Params.Add(new Genesis.Database.DbParam("@locationRegistrationArea", (byte)(packet.LocationRegistrationArea), SqlDbType.TinyInt));
            return pstate.ToString();
        }

        public static String InsertLOC_REG_RSP(DateTimeOffset dt, int? targetAddressUniq, int? groupAddressUniq, int siteUniq, DALMEZA.TrunkingSingleBlock.Outbound.LOC_REG_RSP packet)
        {
            String cmd =
                @"EXEC [DIP].[LOC_REG_RSP_Insert] 
                @dt = {0}
                , @registrationValue = {1}
                , @targetAddressUniq = {2}
                , @groupAddressUniq = {3}
                , @siteUniq = {4}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            // RegistrationValue from the packet sits at {1}, ahead of all the keys, so its Add
            // comes before them.
            pstate.Params.Add(new Genesis.Database.DbParam("@registrationValue", packet.RegistrationValue, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupAddressUniq", groupAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            return pstate.ToString();
        }

        /// <summary>
        /// Outbound MSG_UPDT insert. It records nullable source and target keys and the message
        /// number, which is read from packet.Message.Message as an Int at {4}.
        /// </summary>
        public static String InsertMSG_UPDT(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? targetAddressUniq, DALMEZA.TrunkingSingleBlock.Outbound.MSG_UPDT packet) {
            String cmd = @"EXEC [DIP].[MSG_UPDT_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @messageNumber = {4}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@messageNumber", packet.Message.Message, SqlDbType.Int));
            return pstate.ToString();
        }


        /// <summary>
        /// Inbound MSG_UPDT_REQ insert. Its placeholders {0}-{4}, SQL types and message-number path
        /// match InsertMSG_UPDT exactly; only the procedure differs.
        /// </summary>
        public static String InsertMSG_UPDT_REQ(DateTimeOffset dt, Int32 siteUniq, Int32? sourceAddressUniq, Int32? targetAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.MSG_UPDT_REQ packet) {
            String cmd = @"EXEC [DIP].[MSG_UPDT_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @messageNumber = {4}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@messageNumber", packet.Message.Message, SqlDbType.Int));
            return pstate.ToString();
        }

        public static String InsertNET_STS_BCST(DateTimeOffset dt, int siteUniq, int systemUniq, int channelUniq, DALMEZA.TrunkingSingleBlock.Outbound.NET_STS_BCST packet) {
            String cmd = @"EXEC [DIP].[NET_STS_BCST_Insert]
                @DT = {0}
                ,@SystemUniq = {1}
                ,@ChannelUniq = {2}
	            ,@CompositeControlChannel = {3}
	            ,@UpdateControlChannelOnly = {4}
	            ,@BackupControlChannelOnly = {5}
	            ,@DataServiceRequestsOnly = {6}
	            ,@VoiceServiceRequestsOnly = {7}
	            ,@RegistrationServicesOnly = {8}
	            ,@AuthenticationServiceOnly = {9}
                ,@SiteUniq = {10}
                ,@record_id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@systemUniq", systemUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@channelUniq", channelUniq, SqlDbType.Int));
            // From CompositeControlChannel through AuthenticationServiceOnly, these seven flags
            // fill {3}-{9}. The RFSS_STS_BCST builder stores the same seven flags in the same
            // positions.
            pstate.Params.Add(new Genesis.Database.DbParam("@CompositeControlChannel", packet.CompositeControlChannel, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@UpdateControlChannelOnly", packet.UpdateControlChannelOnly, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@BackupControlChannelOnly", packet.BackupControlChannelOnly, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@DataServiceRequestsOnly", packet.DataServiceRequestsOnly, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@VoiceServiceRequestsOnly", packet.VoiceServiceRequestsOnly, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@RegistrationServicesOnly", packet.RegistrationServicesOnly, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@AuthenticationServiceOnly", packet.AuthenticationServiceOnly, SqlDbType.Bit));            
            // The site key is added last so that it lines up with {10} in the text.
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            return pstate.ToString();
        }

        /// <summary>
        /// Outbound QUE_RSP insert, the widest builder here with twenty placeholders. It takes both
        /// a target address key and a target unit key. From the packet it reads four call-kind bits
        /// (IsGroup, IsPrivate, IsInterconnect, IsBusyResponse) and the reason code. The service
        /// options fill {12}-{18} and the queue time period ends the list at {19}.
        /// </summary>
        public static String InsertQUE_RSP(DateTimeOffset dt, int siteUniq, int? targetAddressUniq, int? targetUnitUniq, int? groupAddressUniq, DALMEZA.TrunkingSingleBlock.Outbound.QUE_RSP packet) {
            String cmd = @"EXEC [DIP].[QUE_RSP_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @targetAddressUniq = {2}
                , @targetUnitUniq = {3}
                , @groupAddressUniq = {4}
                , @serviceTypeOpcode = {5}
                , @group = {6}
                , @private = {7}
                , @interconnect = {8}
                , @busy = {9}
                , @firstStartOfCall = {10}
                , @reasonCode = {11}
                , @priorityLevel = {12}
                , @emergency = {13}
                , @fullDuplex = {14}
                , @halfDuplex = {15}
                , @packetMode = {16}
                , @protected = {17}
                , @reserved = {18}
                , @queueTimePeriod = {19}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetUnitUniq", targetUnitUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupAddressUniq", groupAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@serviceTypeOpcode", packet.ServiceType.OpCode, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@group", packet.IsGroup, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@private", packet.IsPrivate, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@interconnect", packet.IsInterconnect, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@busy", packet.IsBusyResponse, SqlDbType.Bit));
            // @firstStartOfCall is always stored as false; no packet value feeds it.
            pstate.Params.Add(new Genesis.Database.DbParam("@firstStartOfCall", false, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@reasonCode", packet.ReasonCodeValue, SqlDbType.TinyInt));
            AddServiceOptions(pstate, packet.ServiceOptions);
            // This Add comes after the helper because {19} follows the seven option placeholders.
            pstate.Params.Add(new Genesis.Database.DbParam("@queueTimePeriod", packet.QueueTimePeriod, SqlDbType.Int));            
            return pstate.ToString();
        }

        /// <summary>
        /// Outbound RAD_MON_CMD insert. It records nullable source and target keys and the
        /// SilentMode bit, then TxTime as TinyInt at {5} and TxMultiplier as Int at {6}.
        /// </summary>
        public static String InsertRAD_MON_CMD(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? targetAddressUniq, DALMEZA.TrunkingSingleBlock.Outbound.RAD_MON_CMD packet) {
            String cmd = @"EXEC [DIP].[RAD_MON_CMD_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @silent = {4}
                , @txTime = {5}
                , @txMultiplier = {6}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@silent", packet.SilentMode, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@txTime", packet.TxTime, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@txMultiplier", packet.TxMultiplier, SqlDbType.Int));
            return pstate.ToString();
        }

        /// <summary>
        /// Multi-block inbound RAD_MON_ENH_REQ insert. It takes nullable source, target and group
        /// keys and the IsGroup, IsPrivate and SilentMode bits. KeyId goes in as Int and AlgId as
        /// SmallInt, so AlgId must fit between -32768 and 32767.
        /// </summary>
        public static String InsertRAD_MON_ENH_REQ(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? targetAddressUniq, int? groupIdUniq, DALMEZA.TrunkingMultiBlock.Inbound.RAD_MON_ENH_REQ packet) {
            String cmd = @"EXEC [DIP].[RAD_MON_ENH_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @groupIdUniq = {4}
                , @group = {5}
                , @private = {6}
                , @silent = {7}
                , @keyId = {8}
                , @algId = {9}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@groupIdUniq", groupIdUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@group", packet.IsGroup, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@private", packet.IsPrivate, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@silent", packet.SilentMode, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@keyId", packet.KeyId, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@algId", packet.AlgId, SqlDbType.SmallInt));
            return pstate.ToString();
        }

        /// <summary>
        /// Single-block inbound RAD_MON_REQ insert. Its column order differs from the command
        /// builder: TXTime is {4} as Int, TXMultiplier is {5} as TinyInt, and the SilentMode bit
        /// comes last at {6}.
        /// </summary>
        public static String InsertRAD_MON_REQ(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? targetAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.RAD_MON_REQ packet) {
            String cmd = @"EXEC [DIP].[RAD_MON_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @txTime = {4}
                , @txMultiplier = {5}
                , @silentMode = {6}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@txTime", packet.TXTime, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@txMultiplier", packet.TXMultiplier, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@silentMode", packet.SilentMode, SqlDbType.Bit));
            return pstate.ToString();
        }

        /// <summary>
        /// Outbound RFSS_STS_BCST insert. It stores the same seven flags as NET_STS_BCST at
        /// {3}-{9}, then the Voice, ControlChannel and ActiveNetworkConnection bits at {10}-{12},
        /// and the site key last at {13}. The rfss and site keys are declared BigInt here, while
        /// the channel key is Int.
        /// </summary>
        public static String InsertRFSS_STS_BCST(DateTimeOffset dt, int siteUniq, int rfssUniq, int channelUniq, DALMEZA.TrunkingSingleBlock.Outbound.RFSS_STS_BCST packet) {
            String cmd = @"EXEC [DIP].[RFSS_STS_BCST_Insert]
                @DT = {0}
                ,@rfssUniq = {1}
                ,@ChannelUniq = {2}
	            ,@CompositeControlChannel = {3}
	            ,@UpdateControlChannelOnly = {4}
	            ,@BackupControlChannelOnly = {5}
	            ,@DataServiceRequestsOnly = {6}
	            ,@VoiceServiceRequestsOnly = {7}
	            ,@RegistrationServicesOnly = {8}
	            ,@AuthenticationServiceOnly = {9}
                ,@Voice = {10}
                ,@ControlChannel = {11}
                ,@ActiveNetworkConnection = {12}
                ,@SiteUniq = {13}
                ,@record_id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@rfssUniq", rfssUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@channelUniq", channelUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@CompositeControlChannel", packet.CompositeControlChannel, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@UpdateControlChannelOnly", packet.UpdateControlChannelOnly, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@BackupControlChannelOnly", packet.BackupControlChannelOnly, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@DataServiceRequestsOnly", packet.DataServiceRequestsOnly, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@VoiceServiceRequestsOnly", packet.VoiceServiceRequestsOnly, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@RegistrationServicesOnly", packet.RegistrationServicesOnly, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@AuthenticationServiceOnly", packet.AuthenticationServiceOnly, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@Voice", packet.Voice, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@ControlChannel", packet.ControlChannel, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@ActiveNetworkConnection", packet.ActiveNetworkConnection, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.BigInt));
            return pstate.ToString();
        }

        /// <summary>
        /// Outbound data channel grant insert. It reads a SN_DATA_CH_GRANT packet and writes to the
        /// SN_DATA_CHN_GNT procedure. The data-service options fill {3}-{9}, between the nullable
        /// target key and the two channel keys. Both channel keys are required ints; neither has a
        /// literal default in the text.
        /// </summary>
        public static String InsertSN_DATA_CHN_GNT(DateTimeOffset dt, int siteUniq, int? targetAddressUniq, int txChannelUniq, int rxChannelUniq, DALMEZA.TrunkingSingleBlock.Outbound.SN_DATA_CH_GRANT packet)
        {
            String cmd = @"EXEC [DIP].[SN_DATA_CHN_GNT_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @targetAddressUniq = {2}
                , @nSAPI = {3}
                , @emergency = {4}
                , @fullDuplex = {5}
                , @halfDuplex = {6}
                , @packetMode = {7}
                , @protected = {8}
                , @reserved = {9}
                , @TxChannelUniq = {10}
                , @RxChannelUniq = {11}
                , @record_Id = null
                ";

            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));            
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            // Adds nSAPI, emergency, the fullDuplex/halfDuplex pair, packetMode, protected and
            // reserved as {3} to {9}.
            AddDataServiceOptions(pstate, packet.DataServiceOptions);
            pstate.Params.Add(new Genesis.Database.DbParam("@TxChannelUniq", txChannelUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@RxChannelUniq", rxChannelUniq, SqlDbType.BigInt));
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound SN_DATA_CHN_REQ insert. It stores the nullable source key at {2}, then the seven
        /// data-service option parameters at {3}-{9}, and nothing after them.
        /// </summary>
        public static String InsertSN_DATA_CHN_REQ(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.SN_DATA_CHN_REQ packet) {
            String cmd = @"EXEC [DIP].[SN_DATA_CHN_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @nSAPI = {3}
                , @emergency = {4}
                , @fullDuplex = {5}
                , @halfDuplex = {6}
                , @packetMode = {7}
                , @protected = {8}
                , @reserved = {9}
                , @record_Id = null
                ";

            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            AddDataServiceOptions(pstate, packet.DataServiceOptions);
            return pstate.ToString();
        }

        /// <summary>
        /// Outbound SN_DATA_PAGE_REQ insert, with its packet type written through the SingB alias.
        /// Its layout matches the channel request above except that it is keyed by target address
        /// rather than source.
        /// </summary>
        public static String InsertSN_DATA_PAGE_REQ(DateTimeOffset dt, int siteUniq, int? targetAddressUniq, SingB.Outbound.SN_DATA_PAGE_REQ packet) {
            String cmd = @"EXEC [DIP].[SN_DATA_PAGE_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @targetAddressUniq = {2}
                , @nSAPI = {3}
                , @emergency = {4}
                , @fullDuplex = {5}
                , @halfDuplex = {6}
                , @packetMode = {7}
                , @protected = {8}
                , @reserved = {9}
                , @record_Id = null
                ";

            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            AddDataServiceOptions(pstate, packet.DataServiceOptions);
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound SN_DATA_PAGE_RES insert. After the data-service options at {3}-{9} it adds the
        /// answer response at {10}.
        /// </summary>
        public static String InsertSN_DATA_PAGE_RES(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.SN_DATA_PAGE_RES packet) {
            String cmd = @"EXEC [DIP].[SN_DATA_PAGE_RES_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @nSAPI = {3}
                , @emergency = {4}
                , @fullDuplex = {5}
                , @halfDuplex = {6}
                , @packetMode = {7}
                , @protected = {8}
                , @reserved = {9}
                , @answerResponse = {10}
                , @record_Id = null
                ";

            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            AddDataServiceOptions(pstate, packet.DataServiceOptions);
            // AnswerResponse is cast to short and declared TinyInt, so the value has to fit
            // between 0 and 255.
            pstate.Params.Add(new Genesis.Database.DbParam("@answerResponse", (short)(packet.AnswerResponse), SqlDbType.TinyInt));
            return pstate.ToString();
        }

        /// <summary>
        /// STS_Q insert built from keys only: the timestamp, site, and nullable source and target
        /// keys at {0}-{3}. No packet is taken.
        /// </summary>
        public static String InsertSTS_Q(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? targetAddressUniq) {
            String cmd = @"EXEC [DIP].[STS_Q_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @record_Id = null
                ";

            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            return pstate.ToString();
        }

        /// <summary>
        /// STS_Q_REQ insert with the same four parameters, types and order as InsertSTS_Q, written
        /// to its own procedure.
        /// </summary>
        public static String InsertSTS_Q_REQ(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? targetAddressUniq) {
            String cmd = @"EXEC [DIP].[STS_Q_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound STS_Q_RSP insert. From packet.Status it takes User.System as a Bit, User.Status
        /// and Unit.Status as TinyInt, and the top-level Status as Int, at {4}-{7}.
        /// </summary>
        public static String InsertSTS_Q_RSP(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? targetAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.STS_Q_RSP packet) {
            String cmd = @"EXEC [DIP].[STS_Q_RSP_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @systemStatus = {4}
                , @userStatus = {5}
                , @unitStatus = {6}
                , @status = {7}
                , @record_Id = null
                ";

            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@systemStatus", packet.Status.User.System, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@userStatus", packet.Status.User.Status, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@unitStatus", packet.Status.Unit.Status, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@status", packet.Status.Status, SqlDbType.Int));
            return pstate.ToString();
        }



        /// <summary>
        /// Outbound STS_UPDT insert. It stores the same four status values, from the same
        /// packet.Status paths and in the same positions, as the query-response builder.
        /// </summary>
        public static String InsertSTS_UPDT(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? targetAddressUniq, DALMEZA.TrunkingSingleBlock.Outbound.STS_UPDT packet) {
            String cmd = @"EXEC [DIP].[STS_UPDT_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @systemStatus = {4}
                , @userStatus = {5}
                , @unitStatus = {6}
                , @status = {7}
                , @record_Id = null
                ";

            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@systemStatus", packet.Status.User.System, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@userStatus", packet.Status.User.Status, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@unitStatus", packet.Status.Unit.Status, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@status", packet.Status.Status, SqlDbType.Int));
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound STS_UPDT_REQ insert, with the same parameter list as InsertSTS_UPDT. A change to
        /// how status is stored has to be made in all three status builders to keep them alike.
        /// </summary>
        public static String InsertSTS_UPDT_REQ(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? targetAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.STS_UPDT_REQ packet) {
            String cmd = @"EXEC [DIP].[STS_UPDT_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @systemStatus = {4}
                , @userStatus = {5}
                , @unitStatus = {6}
                , @status = {7}
                , @record_Id = null
                ";

            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@systemStatus", packet.Status.User.System, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@userStatus", packet.Status.User.Status, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@unitStatus", packet.Status.Unit.Status, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@status", packet.Status.Status, SqlDbType.Int));
            return pstate.ToString();
        }

        /// <summary>
        /// Outbound TELE_INT_ANS_REQ insert. Each of the ten digit positions becomes its own Int
        /// parameter, from Digit1 at {3} to Digit10 at {12}. Unlike the dial request, it stores
        /// neither a digit count nor the digit string.
        /// </summary>
        public static String InsertTELE_INT_ANS_REQ(DateTimeOffset dt, int siteUniq, int? targetAddressUniq, DALMEZA.TrunkingSingleBlock.Outbound.TELE_INT_ANS_REQ packet) {
            String cmd = @"EXEC [DIP].[TELE_INT_ANS_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @targetAddressUniq = {2}
                , @digit1 = {3}
                , @digit2 = {4}
                , @digit3 = {5}
                , @digit4 = {6}
                , @digit5 = {7}
                , @digit6 = {8}
                , @digit7 = {9}
                , @digit8 = {10}
                , @digit9 = {11}
                , @digit10 = {12}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit1", packet.Digits.Digit1, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit2", packet.Digits.Digit2, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit3", packet.Digits.Digit3, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit4", packet.Digits.Digit4, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit5", packet.Digits.Digit5, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit6", packet.Digits.Digit6, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit7", packet.Digits.Digit7, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit8", packet.Digits.Digit8, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit9", packet.Digits.Digit9, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit10", packet.Digits.Digit10, SqlDbType.Int));
            return pstate.ToString();
        }

        /// <summary>
        /// Multi-block inbound TELE_INT_DIAL_REQ insert. It stores DigitCount as SmallInt at {3},
        /// the ten digits as Int at {4}-{13}, and Digits.Digits as text at {14}. The service
        /// options follow at {15}-{21}.
        /// </summary>
        public static String InsertTELE_INT_DIAL_REQ(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, DALMEZA.TrunkingMultiBlock.Inbound.TELE_INT_DIAL_REQ packet) {
            String cmd = @"EXEC [DIP].[TELE_INT_DIAL_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @digitCount = {3}
                , @digit1 = {4}
                , @digit2 = {5}
                , @digit3 = {6}
                , @digit4 = {7}
                , @digit5 = {8}
                , @digit6 = {9}
                , @digit7 = {10}
                , @digit8 = {11}
                , @digit9 = {12}
                , @digit10 = {13}
                , @digits = {14}
                , @priorityLevel = {15}
                , @emergency = {16}
                , @fullDuplex = {17}
                , @halfDuplex = {18}
                , @packetMode = {19}
                , @protected = {20}
                , @reserved = {21}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@digitCount", packet.DigitCount, SqlDbType.SmallInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit1", packet.Digits.Digit1, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit2", packet.Digits.Digit2, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit3", packet.Digits.Digit3, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit4", packet.Digits.Digit4, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit5", packet.Digits.Digit5, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit6", packet.Digits.Digit6, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit7", packet.Digits.Digit7, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit8", packet.Digits.Digit8, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit9", packet.Digits.Digit9, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@digit10", packet.Digits.Digit10, SqlDbType.Int));
            // The string form is kept alongside the ten per-position Int values. Its VarChar
            // length of 10 matches the ten digit positions.
            pstate.Params.Add(new Genesis.Database.DbParam("@digits", packet.Digits.Digits, SqlDbType.VarChar, 10));
            AddServiceOptions(pstate, packet.ServiceOptions);
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound TELE_INT_ANS_RSP insert. AnswerResponse is cast to short and declared TinyInt at
        /// {3}, and the seven service-option flags follow at {4}-{10}.
        /// </summary>
        public static String InsertTELE_INT_ANS_RSP(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.TELE_INT_ANS_RSP packet) {
            String cmd = @"EXEC [DIP].[TELE_INT_ANS_RSP_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @answerResponse = {3}
                , @priorityLevel = {4}
                , @emergency = {5}
                , @fullDuplex = {6}
                , @halfDuplex = {7}
                , @packetMode = {8}
                , @protected = {9}
                , @reserved = {10}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@answerResponse", (short)(packet.AnswerResponse), SqlDbType.TinyInt));
            AddServiceOptions(pstate, packet.ServiceOptions);
            return pstate.ToString();
        }

        public static String InsertTELE_INT_CH_GRANT(DateTimeOffset dt, int siteUniq, int? sourceOrTargetAddressUniq, int txChannelIUniq, int rxChannelIUniq, DALMEZA.TrunkingMultiBlock.Outbound.TELE_INT_CH_GRANT packet) {
            String cmd = @"EXEC [DIP].[TELE_INT_CH_GRANT_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceOrTargetAddressUniq = {2}
                , @priorityLevel = {3}
                , @emergency = {4}
                , @fullDuplex = {5}
                , @halfDuplex = {6}
                , @packetMode = {7}
                , @protected = {8}
                , @reserved = {9}
                , @txChannelIUniq = {10}
                , @rxChannelIUniq = {11}
                , @callTimer = {12}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceOrTargetAddressUniq", sourceOrTargetAddressUniq, SqlDbType.BigInt));
            AddServiceOptions(pstate, packet.ServiceOptions);
            pstate.Params.Add(new Genesis.Database.DbParam("@txChannelIUniq", txChannelIUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@rxChannelIUniq", rxChannelIUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@callTimer", packet.CallTimer, SqlDbType.Int));
            return pstate.ToString();
        }

        public static String InsertTELE_INT_CH_GRANT(DateTimeOffset dt, int siteUniq, int sourceOrTargetAddressUniq, Int32 txChannelIUniq, DALMEZA.TrunkingSingleBlock.Outbound.TELE_INT_CH_GRANT packet) {
            String cmd = @"EXEC [DIP].[TELE_INT_CH_GRANT_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceOrTargetAddressUniq = {2}
                , @priorityLevel = {3}
                , @emergency = {4}
                , @fullDuplex = {5}
                , @halfDuplex = {6}
                , @packetMode = {7}
                , @protected = {8}
                , @reserved = {9}
                , @txChannelIUniq = {10}
                , @rxChannelIUniq = 0
                , @callTimer = {11}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceOrTargetAddressUniq", sourceOrTargetAddressUniq, SqlDbType.BigInt));
            AddServiceOptions(pstate, packet.ServiceOptions);
            pstate.Params.Add(new Genesis.Database.DbParam("@txChannelIUniq", txChannelIUniq, SqlDbType.BigInt));
            // No receive-channel Add sits between these two, because that column is the literal 0
            // in the text.
            pstate.Params.Add(new Genesis.Database.DbParam("@callTimer", packet.CallTimer, SqlDbType.Int));
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound TELE_INT_PSTN_REQ insert. PstnAddress is cast to int and declared TinyInt at
        /// {3}, then the seven service-option flags fill {4}-{10}.
        /// </summary>
        public static String InsertTELE_INT_PSTN_REQ(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.TELE_INT_PSTN_REQ packet) {
            String cmd = @"EXEC [DIP].[TELE_INT_PSTN_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @pstnAddress = {3}
                , @priorityLevel = {4}
                , @emergency = {5}
                , @fullDuplex = {6}
                , @halfDuplex = {7}
                , @packetMode = {8}
                , @protected = {9}
                , @reserved = {10}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@pstnAddress", (int)packet.PstnAddress, SqlDbType.TinyInt));
            AddServiceOptions(pstate, packet.ServiceOptions);            
            return pstate.ToString();
        }

        /// <summary>
        /// U_DE_REG_ACK insert built from keys only: a nullable source id key as BigInt at {2} and
        /// a required system key as Int at {3}.
        /// </summary>
        public static String InsertU_DE_REG_ACK(DateTimeOffset dt, int siteUniq, int? sourceIdUniq, int systemUniq) {
            String cmd = @"EXEC [DIP].[U_DE_REG_ACK_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceIdUniq = {2}
                , @systemUniq = {3}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceIdUniq", sourceIdUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@systemUniq", systemUniq, SqlDbType.Int));
            return pstate.ToString();
        }

        /// <summary>
        /// U_DE_REG_REQ insert with the same shape as the acknowledgement builder, but keyed by a
        /// nullable source address rather than a source id.
        /// </summary>
        public static String InsertU_DE_REG_REQ(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int systemUniq) {
            String cmd = @"EXEC [DIP].[U_DE_REG_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @systemUniq = {3}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@systemUniq", systemUniq, SqlDbType.Int));
            return pstate.ToString();
        }

        /// <summary>
        /// U_REG_CMD insert built from keys only: a nullable source address key and a nullable
        /// target id key, both BigInt.
        /// </summary>
        public static String InsertU_REG_CMD(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? targetIdUniq) {
            String cmd = @"EXEC [DIP].[U_REG_CMD_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetIdUniq = {3}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetIdUniq", targetIdUniq, SqlDbType.BigInt));
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound U_REG_REQ insert. After the source and system keys it stores the Emergency bit
        /// at {4}, then the same five capability bits as the LOC_REG_REQ builder at {5}-{9}.
        /// Emergency comes first here, whereas the location builder puts it after the capabilities.
        /// </summary>
        public static String InsertU_REG_REQ(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int systemUniq, DALMEZA.TrunkingSingleBlock.Inbound.U_REG_REQ packet) {
            String cmd = @"EXEC [DIP].[U_REG_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @systemUniq = {3}
                , @emergency = {4}
                , @halfRateFdma = {5}
                , @halfRateTwoSlotTdma = {6}
                , @halfRateFourSlotTdma = {7}
                , @eightLevelSimulcast = {8}
                , @capabilitiesValid = {9}
                , @record_Id = null
                ";


            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@systemUniq", systemUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@emergency", packet.Emergency, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@halfRateFdma", packet.HalfRateFdma, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@halfRateTwoSlotTdma", packet.HalfRateTwoSlotTdma, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@halfRateFourSlotTdma", packet.HalfRateFourSlotTdma, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@eightLevelSimulcast", packet.EightLevelSimulcast, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@capabilitiesValid", packet.CapabilitiesValid, SqlDbType.Bit));
            return pstate.ToString();
        }

        /// <summary>
        /// Outbound U_REG_RSP insert. RegistrationValue sits at {2}, ahead of the nullable source
        /// address and source id keys, and the required system key comes last at {5}.
        /// </summary>
        public static String InsertU_REG_RSP(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? sourceIdUniq, int systemIdUniq, DALMEZA.TrunkingSingleBlock.Outbound.U_REG_RSP packet) {
            String cmd = @"EXEC [DIP].[U_REG_RSP_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @registrationValue = {2}
                , @sourceAddressUniq = {3}
                , @sourceIdUniq = {4}
                , @systemIdUniq = {5}
                , @record_Id = null
                ";

            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@registrationValue", packet.RegistrationValue, SqlDbType.TinyInt));            
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceIdUniq", sourceIdUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@systemIdUniq", systemIdUniq, SqlDbType.Int));
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound UU_ANS_RSP insert with non-nullable source and target keys. AnswerResponse is
        /// passed without the short cast that the TELE_INT and SN_DATA answer builders use, and is
        /// declared TinyInt at {4}.
        /// </summary>
        public static String InsertUU_ANS_RSP(DateTimeOffset dt, int siteUniq, int sourceAddressUniq, int targetAddressUniq, DALMEZA.TrunkingSingleBlock.Inbound.UU_ANS_RSP packet) {
            String cmd = @"EXEC [DIP].[UU_ANS_RSP_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @answerResponse = {4}
                , @record_Id = null
                ";

            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@answerResponse", packet.AnswerResponse, SqlDbType.TinyInt));
            return pstate.ToString();
        }

        /// <summary>
        /// Outbound UU_ANS_REQ insert. It takes a nullable source id key and a nullable target
        /// address key, then the service-option flags at {4}-{10}.
        /// </summary>
        public static String InsertUU_ANS_REQ(DateTimeOffset dt, int siteUniq, int? sourceIdUniq, int? targetAddressUniq, DALMEZA.TrunkingSingleBlock.Outbound.UU_ANS_REQ packet) {
            String cmd = @"EXEC [DIP].[UU_ANS_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceIdUniq = {2}
                , @targetAddressUniq = {3}
                , @priorityLevel = {4}
                , @emergency = {5}
                , @fullDuplex = {6}
                , @halfDuplex = {7}
                , @packetMode = {8}
                , @protected = {9}
                , @reserved = {10}
                , @record_Id = null
                ";

            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceIdUniq", sourceIdUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            AddServiceOptions(pstate, packet.ServiceOptions);
            return pstate.ToString();
        }

        /// <summary>
        /// UU_V_CH_GRANT insert built without a packet. The caller supplies a single channel key
        /// and the linkRecovery flag, so no service options and no split into transmit and receive
        /// channels are recorded.
        /// </summary>
        public static String InsertUU_V_CH_GRANT(DateTimeOffset dt, int siteUniq, int? sourceAddressUniq, int? targetAddressUniq, int channelUniq, bool linkRecovery) {
            String cmd = @"EXEC [DIP].[UU_V_CH_GRANT_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetAddressUniq = {3}
                , @channelUniq = {4}
                , @linkRecovery = {5}
                , @record_Id = null
                ";

            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetAddressUniq", targetAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@channelUniq", channelUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@linkRecovery", linkRecovery, SqlDbType.Bit));
            return pstate.ToString();
        }

        /// <summary>
        /// Inbound UU_V_REQ insert. It takes a nullable source address key and a nullable target id
        /// key, and the service-option flags fill {4}-{10}.
        /// </summary>
        public static String InsertUU_V_REQ(DateTimeOffset dt, Int32 siteUniq, Int32? sourceAddressUniq, Int32? targetIdUniq, DALMEZA.TrunkingSingleBlock.Inbound.UU_V_REQ packet) {
            String cmd = @"EXEC [DIP].[UU_V_REQ_Insert] 
                @dt = {0}
                , @siteUniq = {1}
                , @sourceAddressUniq = {2}
                , @targetIdUniq = {3}
                , @priorityLevel = {4}
                , @emergency = {5}
                , @fullDuplex = {6}
                , @halfDuplex = {7}
                , @packetMode = {8}
                , @protected = {9}
                , @reserved = {10}
                , @record_Id = null
                ";
            Genesis.Database.ParamStatement pstate = new Genesis.Database.ParamStatement() { CommandText = cmd };

            pstate.Params.Add(new Genesis.Database.DbParam("@dt", dt, SqlDbType.DateTimeOffset));
            pstate.Params.Add(new Genesis.Database.DbParam("@siteUniq", siteUniq, SqlDbType.Int));
            pstate.Params.Add(new Genesis.Database.DbParam("@sourceAddressUniq", sourceAddressUniq, SqlDbType.BigInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@targetIdUniq", targetIdUniq, SqlDbType.BigInt));
            AddServiceOptions(pstate, packet.ServiceOptions);
            return pstate.ToString();
        }

        #endregion Packet Queries




        #region Shared

        internal static void AddServiceOptions(Genesis.Database.ParamStatement pstate, ServiceOptionsClass serviceOptions) {
            pstate.Params.Add(new Genesis.Database.DbParam("@priorityLevel", serviceOptions.PriorityLevel, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@emergency", serviceOptions.Emergency, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@fullDuplex", serviceOptions.FullDuplex, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@halfDuplex", !serviceOptions.FullDuplex, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@packetMode", serviceOptions.PacketMode, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@protected", serviceOptions.Protected, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@reserved", serviceOptions.Reserved, SqlDbType.Bit));
        }

        internal static void AddDataServiceOptions(Genesis.Database.ParamStatement pstate, DataServiceOptionsClass dataServiceOptions) {
            pstate.Params.Add(new Genesis.Database.DbParam("@nSAPI", dataServiceOptions.Nsapi, SqlDbType.TinyInt));
            pstate.Params.Add(new Genesis.Database.DbParam("@emergency", dataServiceOptions.Emergency, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@fullDuplex", dataServiceOptions.FullDuplex, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@halfDuplex", !dataServiceOptions.FullDuplex, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@packetMode", dataServiceOptions.PacketMode, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@protected", dataServiceOptions.Protected, SqlDbType.Bit));
            pstate.Params.Add(new Genesis.Database.DbParam("@reserved", dataServiceOptions.Reserved, SqlDbType.Bit));
        }

        #endregion Shared
    }
}
