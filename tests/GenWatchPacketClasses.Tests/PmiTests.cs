using System;
using GenWatchPacketClasses.GenIIBAPI;
using GenWatchPacketClasses.PMI;
using Xunit;

namespace GenWatchPacketClasses.Tests
{
    public class PmiTests
    {
        [Fact]
        public void PmiRequestGetsItsResultOrError()
        {
            GwUser user = new GwUser("admin", "console 1");
            pmi.xsd.Talkgroup talkgroup = new pmi.xsd.Talkgroup();

            GenPmiPacket get = GenPmiPacket.CreateGetRequest(pmi.PmiObjectServices.Talkgroup, 1001UL, user);
            Assert.Equal(GenPmiPacket.PmiTransactionType.Request, get.TransactionType);
            Assert.Null(get.Result);
            GenPmiPacket.CreateResult(get, talkgroup);
            Assert.Equal(GenPmiPacket.PmiTransactionType.Response, get.TransactionType);
            Assert.Same(talkgroup, get.Result);
            Assert.Equal(1001UL, get.PmiObjectOid);

            GenPmiPacket create = GenPmiPacket.CreateCreateRequest(pmi.PmiObjectServices.Talkgroup, talkgroup, user);
            GenPmiPacket.CreateResult(create, new Uri("http://127.0.0.1/pmi/Talkgroup/7"));
            Assert.Equal("http://127.0.0.1/pmi/Talkgroup/7", create.Result);

            GenPmiPacket distribute = GenPmiPacket.CreateDistributeRequest(user);
            pmi.PmiErrorResult error = new pmi.PmiErrorResult(pmi.xsd.PmiFaultTypes.Ex_General, new Exception("server down"));
            GenPmiPacket.CreateErrorResult(distribute, error);
            Assert.Equal(pmi.PmiObjectServices.SYSTEM, distribute.ObjectType);
            Assert.Equal(GenPmiPacket.PmiResultType.error, distribute.ResultType);
            Assert.Same(error, distribute.ErrorResult);
            Assert.Equal("admin", distribute.User.UserName);
        }

        [Fact]
        public void GenIIBPmiRequestTravelsAsXml()
        {
            PmiRequestDTD request = new PmiRequestDTD();
            request.Action = PmiRequestDTD.Actions.Update;
            request.Object = new pmi.xsd.Talkgroup();
            request.ClientGuid = "client-1";
            request.Source = "GW_GenIIB";

            string xml = request.SerializeXml();
            PmiRequestDTD copy = request.GetCopy();

            Assert.Contains("<Action>Update</Action>", xml);
            Assert.Equal(PmiRequestDTD.Actions.Update, copy.Action);
            Assert.IsType<pmi.xsd.Talkgroup>(copy.Object);
            Assert.Equal("client-1", copy.ClientGuid);
            Assert.Equal("GenIIB Pmi Update", copy.GetFieldsList()["Packet Type"]);
        }
    }
}
