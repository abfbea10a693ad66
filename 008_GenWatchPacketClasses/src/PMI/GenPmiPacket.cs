/*
 * Carries one PMI request and, later, its response in the same object. Requests are built only
 * through the static Create...Request factories. Each goes through CreatePmiPacket to set the
 * object type and user, then sets the request type plus an oid, object or query. The responder
 * then calls CreateResult or CreateErrorResult on that same instance; these store the result in
 * the slot matching the request type and switch the transaction type to Response. Result reads
 * back the slot chosen by transaction type, result type and request type, so it yields null until
 * one of those calls has run.
 */
using System;

namespace GenWatchPacketClasses.PMI
{
    public class GenPmiPacket : GenWatchBase.GCPacket
    {
        #region Required Fields
        /// <summary>
        /// A new Guid per instance; since results are written into the request object itself, the
        /// response keeps the request's id.
        /// </summary>
        private Guid requestId = Guid.NewGuid();
        /// <summary>
        /// Holds the object sent with the request, and is overwritten with the fetched object when
        /// a getRecord result is stored.
        /// </summary>
        private Object pmiObject;
        private Object PmiObjectList;
        private Object PmiDeletedObjectList;
        private Object pmiQueryObject;
        /// <summary>
        /// Shared slot for update, delete and distribute results and for the error object.
        /// </summary>
        private Object PmiResultObject;
        /// <summary>
        /// Set by createRecord results to the string form of the result object.
        /// </summary>
        private string PmiUri = string.Empty;

        /// <summary>
        /// Defaults make a new packet read as a successful getRecord request; CreatePmiPacket
        /// leaves them untouched, and every factory sets requestType afterwards.
        /// </summary>
        private PmiRequestTypes requestType = PmiRequestTypes.getRecord;
        private PmiResultType resultType = PmiResultType.success;
        private PmiTransactionType transactionType = PmiTransactionType.Request;
        private pmi.PmiObjectServices objectType;
        private ulong pmiObjectOid;
        private GwUser user;
        private string version = "0200"; //default to current version
        private string wacnId;
        private string systemId;

        public int TargetModule = 0;
        public Guid TargetGuid;

        public PmiRequestTypes RequestType { get { return requestType; } }
        public PmiResultType ResultType { get { return resultType; } }
        public PmiTransactionType TransactionType { get { return transactionType; } }

        public pmi.PmiObjectServices ObjectType { get { return objectType; } }

        public Guid RequestId { get { return requestId; } }
        /// <summary>
        /// Request packets always give null. For a successful Response the slot is picked by
        /// request type: getRecord returns pmiObject, createRecord the URI string, and
        /// getRecordList and getDeletedRecordList their lists. Update, delete and distribute return
        /// PmiResultObject, and None falls through to null. An error Response returns the error
        /// object in PmiResultObject whatever the request type.
        /// </summary>
        public Object Result
        {
            get
            {
                if (this.transactionType == PmiTransactionType.Response)
                {
                    if (ResultType == PmiResultType.success)
                    {
                        switch (RequestType)
                        {
                            case PmiRequestTypes.getRecord:
                                return pmiObject;
                            case PmiRequestTypes.createRecord:
                                return PmiUri;
                            case PmiRequestTypes.updateRecord:
                                return PmiResultObject;
                            case PmiRequestTypes.deleteRecord:
                                return PmiResultObject;
                            case PmiRequestTypes.getRecordList:
                                return PmiObjectList;
                            case PmiRequestTypes.getDeletedRecordList:
                                return PmiDeletedObjectList;
                            case PmiRequestTypes.distribute:
                                return PmiResultObject;
                        }
                    }
                    else
                    {
                        return this.PmiResultObject;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Null for requests, for successful results and for any error object that is not a
        /// PmiErrorResult.
        /// </summary>
        public pmi.PmiErrorResult ErrorResult { get { return Result as pmi.PmiErrorResult; } }

        public object PmiQueryObject { get { return pmiQueryObject; } }
        public object PmiObject { get { return pmiObject; } }
        public ulong PmiObjectOid { get { return pmiObjectOid; } }

        public GwUser User { get { return user; } }

        /// <summary>
        /// WacnId and SystemId are settable, but no factory here assigns them.
        /// </summary>
        public string WacnId { get { return wacnId; } set { wacnId = value; } }
        public string SystemId { get { return systemId; } set { systemId = value; } }

        public string Version
        {
            get 
            { 
                return this.version; 
            }
            set 
            { 
                this.version = value; 
            }
        }
        #endregion
        #region Optional Fields
        //client ip for return path traceroute
        public string TargetIPAddress = string.Empty;
        #endregion
        #region creation methods
        /// <summary>
        /// Private, so instances come only from the static factories.
        /// </summary>
        private GenPmiPacket() { }
        #region request packets
        /// <summary>
        /// Looks up by object with oid 0; the oid overload below passes a null object instead.
        /// </summary>
        public static GenPmiPacket CreateGetRequest(pmi.PmiObjectServices objectType, pmi.xsd.pmiObject pObject,GwUser gu)
        {
            return CreateGetRequest(objectType, pObject, 0, gu);
        }
        public static GenPmiPacket CreateGetRequest(pmi.PmiObjectServices objectType, ulong oid, GwUser gu)
        {
            return CreateGetRequest(objectType, null, oid, gu);
        }


        private static GenPmiPacket CreateGetRequest(pmi.PmiObjectServices objectType, pmi.xsd.pmiObject pObject, ulong oid, GwUser gu)
        {
            GenPmiPacket packet = CreatePmiPacket(objectType,gu);
            packet.requestType = PmiRequestTypes.getRecord;
            packet.pmiObjectOid = oid;
            packet.pmiObject = pObject;
            return packet;
        }

        /// <summary>
        /// Create requests carry only the object; pmiObjectOid stays 0.
        /// </summary>
        public static GenPmiPacket CreateCreateRequest(pmi.PmiObjectServices objectType, Object pmiObject, GwUser gu)
        {
            GenPmiPacket packet = CreatePmiPacket(objectType, gu);
            packet.requestType = PmiRequestTypes.createRecord;
            packet.pmiObject = pmiObject;
            return packet;
        }

        /// <summary>
        /// Uses oid 0 when only the object is given.
        /// </summary>
        public static GenPmiPacket CreateUpdateRequest(pmi.PmiObjectServices objectType, pmi.xsd.pmiObject pmiObject, GwUser gu)
        {
            return CreateUpdateRequest(objectType, 0, pmiObject, gu);
        }
        public static GenPmiPacket CreateUpdateRequest(pmi.PmiObjectServices objectType, ulong oid, pmi.xsd.pmiObject pmiObject, GwUser gu)
        {
            GenPmiPacket packet = CreatePmiPacket(objectType, gu);
            packet.requestType = PmiRequestTypes.updateRecord;
            packet.pmiObjectOid = oid;
            packet.pmiObject = pmiObject;
            return packet;
        }

        /// <summary>
        /// As with get, the object overload sends oid 0 and the oid overload a null object.
        /// </summary>
        public static GenPmiPacket CreateDeleteRequest(pmi.PmiObjectServices objectType, pmi.xsd.pmiObject pObject, GwUser gu)
        {
            return CreateDeleteRequest(objectType, pObject, 0, gu);
        }
        public static GenPmiPacket CreateDeleteRequest(pmi.PmiObjectServices objectType, ulong oid, GwUser gu)
        {
            return CreateDeleteRequest(objectType, null, oid, gu);
        }

        private static GenPmiPacket CreateDeleteRequest(pmi.PmiObjectServices objectType, pmi.xsd.pmiObject pObject, ulong oid, GwUser gu)
        {
            GenPmiPacket packet = CreatePmiPacket(objectType,gu);
            packet.requestType = PmiRequestTypes.deleteRecord;
            packet.pmiObjectOid = oid;
            packet.pmiObject = pObject;
            return packet;
        }

        /// <summary>
        /// Passes a null query object, leaving pmiQueryObject null.
        /// </summary>
        public static GenPmiPacket CreateGetListRequest(pmi.PmiObjectServices objectType, GwUser gu)
        {
            return CreateGetListRequest(objectType, null, gu);
        }

        public static GenPmiPacket CreateGetListRequest(pmi.PmiObjectServices objectType, object queryObject, GwUser gu)
        {
            GenPmiPacket packet = CreatePmiPacket(objectType, gu);
            packet.requestType = PmiRequestTypes.getRecordList;
            packet.pmiQueryObject = queryObject;
            return packet;
        }
        public static GenPmiPacket CreateGetDeletedListRequest(pmi.PmiObjectServices objectType, object queryObject, GwUser gu)
        {
            GenPmiPacket packet = CreatePmiPacket(objectType, gu);
            packet.requestType = PmiRequestTypes.getDeletedRecordList;
            packet.pmiQueryObject = queryObject;
            return packet;
        }

        /// <summary>
        /// Always targets PmiObjectServices.SYSTEM and carries no object or query.
        /// </summary>
        public static GenPmiPacket CreateDistributeRequest(GwUser gu)
        {
            GenPmiPacket packet = CreatePmiPacket(pmi.PmiObjectServices.SYSTEM, gu);
            packet.requestType = PmiRequestTypes.distribute;
            return packet;
        }



        /// <summary>
        /// Sets only object type and user; requestType keeps its getRecord default until the caller
        /// overwrites it.
        /// </summary>
        private static GenPmiPacket CreatePmiPacket(pmi.PmiObjectServices objectType, GwUser gu)
        {
            GenPmiPacket packet = new GenPmiPacket();
            packet.objectType = objectType;
            packet.user = gu;
            return packet;
        }
        #endregion
        #region result empty packets
        /// <summary>
        /// Each result setter below fills one slot and leaves resultType and transactionType to its
        /// caller.
        /// </summary>
        private static void CreateGetResult(GenPmiPacket packet, Object pmiObject)
        {
            packet.pmiObject = pmiObject;
        }
        private static void CreateCreateResult(GenPmiPacket packet, Object resultObject)
        {
            // ToString is called on resultObject, so a null result throws NullReferenceException
            // here.
            packet.PmiUri = resultObject.ToString();
        }
        private static void CreateUpdateResult(GenPmiPacket packet, Object resultObject)
        {
            packet.PmiResultObject = resultObject;
        }
        private static void CreateDeleteResult(GenPmiPacket packet, Object resultObject)
        {
            packet.PmiResultObject = resultObject;
        }
        private static void CreateGetListResult(GenPmiPacket packet, Object listObject)
        {
            packet.PmiObjectList = listObject;
        }
        private static void CreateGetDeletedListResult(GenPmiPacket packet, Object deletedListObject)
        {
            packet.PmiDeletedObjectList = deletedListObject;
        }
        private static void CreateDistributeResult(GenPmiPacket packet, Object resultObject)
        {
            packet.PmiResultObject = resultObject;
        }
        /// <summary>
        /// Marks the packet as an error Response holding errorObject. Result then returns it for
        /// every request type, and ErrorResult returns it when it is a PmiErrorResult.
        /// </summary>
        public static void CreateErrorResult(GenPmiPacket packet, Object errorObject)
        {
            packet.resultType = PmiResultType.error;
            packet.PmiResultObject = errorObject;
            packet.transactionType = PmiTransactionType.Response;
        }
        #endregion
        /// <summary>
        /// Chooses the slot by RequestType; for None no slot is written, yet the packet is still
        /// marked as a successful Response and Result returns null. Calling it after
        /// CreateErrorResult resets resultType to success, while the error object stays in
        /// PmiResultObject unless this request type writes that slot.
        /// </summary>
        public static void CreateResult(GenPmiPacket packet, Object resObject)
        {
            packet.resultType = PmiResultType.success;
            switch (packet.RequestType)
            {
                case PmiRequestTypes.getRecord:
                    CreateGetResult(packet, resObject);
                    break;
                case PmiRequestTypes.createRecord:
                    CreateCreateResult(packet, resObject);
                    break;
                case PmiRequestTypes.updateRecord:
                    CreateUpdateResult(packet, resObject);
                    break;
                case PmiRequestTypes.deleteRecord:
                    CreateDeleteResult(packet, resObject);
                    break;
                case PmiRequestTypes.getRecordList:
                    CreateGetListResult(packet, resObject);
                    break;
                case PmiRequestTypes.getDeletedRecordList:
                    CreateGetDeletedListResult(packet, resObject);
                    break;
                case PmiRequestTypes.distribute:
                    CreateDistributeResult(packet, resObject);
                    break;
            }
            // Set last; until it is Response, Result returns null.
            packet.transactionType = PmiTransactionType.Response;
        }
        #endregion
        #region types
        /// <summary>
        /// No factory here sets None; the other members decide which result slot Result and
        /// CreateResult use.
        /// </summary>
        public enum PmiRequestTypes
        {
            None,
            getRecord,
            createRecord,
            updateRecord,
            deleteRecord,
            getRecordList,
            getDeletedRecordList,
            distribute,

        }
        public enum PmiResultType
        {
            None,
            success,
            error,
        }
        public enum PmiTransactionType
        {
            None,
            Request,
            Response,
        }
        #endregion
    }

}
