/*
 * Checks two parts of the packet side. The first is the DIP packet factory, which turns a byte
 * stream into typed responses. The second is the P25 resource tree, which creates WACN, system,
 * RFSS, site and subscriber entries on first lookup and reports each one through
 * OnAddOrLoadResource.
 */
using System.Collections.Generic;
using System.Text;
using DorneFen.Packets;
using DorneFen.Packets.TN9400;
using DorneFen.Packets.Tn9400;
using DorneFen.Packets.Tn9400.ComplexTypes;
using DorneFen.Packets.Tn9400.Responses;
using DorneFen.Packets.Tn9400.Responses.Json;
using DorneFen.Packets.RENVIREX;
using DorneFen.SystemResources;
using Xunit;

namespace DorneFen.Tests
{
    public class DorneFenTests
    {
        static RawPacket Raw(string s)
        {
            return new RawPacket(Encoding.ASCII.GetBytes(s));
        }

        [Fact]
        public void DipStream_TextRepliesAndJsonSplitAcrossReads_AreFramedAndParsed()
        {
            DipPacketFactory factory = new DipPacketFactory();
            string aff = "{\"seq\":7,\"aff\":{\"time\":\"2014-02-03T16:02:08.0422\",\"group\":\"A43972CC13EC\",\"suid\":\"A43972CC0013EC\",\"response\":\"S\"}}";

            // The first read ends 40 characters into the JSON object, so only the two complete
            // text replies come back. The same factory instance must get the rest, and the second
            // read supplies it to yield the affiliation.
            List<BaseResponse> first = factory.ProcessData("src", Raw("li:2:0:3\nka:\n" + aff.Substring(0, 40)));
            List<BaseResponse> second = factory.ProcessData("src", Raw(aff.Substring(40)));

            Assert.Equal(2, first.Count);
            Login login = Assert.IsType<Login>(first[0]);
            Assert.Equal(ResultCode.ResultCodes.LoginOk, login.ResultCode.Value);
            Assert.Equal(3, login.SourceChannel);
            Assert.IsType<KeepAlive>(first[1]);

            AffiliationNotification n = Assert.IsType<AffiliationNotification>(Assert.Single(second));
            Assert.Equal(7, n.SequenceNumber);
            // The SUID splits into WACN A4397, system 2CC and unit 0013EC, which is 5100. The
            // group's unit part is 13EC.
            Assert.Equal("A4397", n.Suid.WacnId);
            Assert.Equal("2CC", n.Suid.SystemId);
            Assert.Equal(5100, n.Suid.IntValue);
            Assert.Equal(0x13EC, n.Group.IntValue);
        }

        [Fact]
        public void ResourceModel_RegistersSiteAndUnitOnFirstSight()
        {
            List<P25BaseResource> added = new List<P25BaseResource>();
            P25WacnList wacns = new P25WacnList();
            int uniq = 100;
            // Each new resource takes the next number. The chain WACN, system, RFSS, site,
            // subscriber gets 101 to 105, which gives the site 104.
            wacns.OnAddOrLoadResource += (s, e) => { e.Resource.Uniq = ++uniq; added.Add(e.Resource); };

            P25Site site = wacns["A4397"].Systems["2CC"].Rfsss[1].Sites[5];
            P25Subscriber unit = wacns["A4397"].Systems["2CC"].Subscribers[5100];
            // Looking up by the numbers 0xA4397 and 0x2CC reaches the same site and creates
            // nothing, so added keeps its five entries.
            Assert.Same(site, wacns[0xA4397].Systems[0x2CC].Rfsss[1].Sites[5]);

            Assert.Equal(new[] { typeof(P25Wacn), typeof(P25System), typeof(P25Rfss), typeof(P25Site), typeof(P25Subscriber) },
                added.ConvertAll(r => r.GetType()).ToArray());
            Assert.Equal(104, site.Uniq);
            Assert.Equal(0x2CC, site.ParentRfss.ParentSystem.SystemId);
            Assert.Equal(0xA4397, unit.ParentSystem.ParentWacn.WacnId);

            Tn9400Resource r = Tn9400Resource.GetSiteResource(site);
            Assert.Equal(new object[] { "A4397", "2CC", 1, 5 }, new object[] { r.WacnId, r.SystemId, r.RfssId, r.SiteId });
        }
    }
}
