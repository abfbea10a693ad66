/*
 * Checks the location request and report message classes in both directions. A request parsed from
 * XML must give back its fields, the same XML text and a token-encoded byte form. Hand-built
 * encoded reports must decode into named fields and a report time. Each report is a leading 0x07
 * byte, a one-byte body length and a body that starts with the request-id element. The last test
 * covers text that is no XML and an unclosed element.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Threading;
using GenWatchPacketClasses.GW_ASTRO25.ASTRO25OLSAPI;
using Xunit;

namespace GenWatchPacketClasses.Tests
{
    public class Astro25Tests
    {
        [Fact]
        public void LocationRequestFromXmlGivesItsXmlAndEncodedForm()
        {
            string xml = "<Immediate-Location-Request><request-id>93420F4B</request-id>"
                + "<suaddr suaddr-type=\"APCO\">1001</suaddr><query-info><request-speed-hor /></query-info></Immediate-Location-Request>";

            // IsType fails the test unless the factory returns an ImmediateLocationRequestDTD, and
            // hands it back typed.
            ImmediateLocationRequestDTD request = Assert.IsType<ImmediateLocationRequestDTD>(BaseMessage.CreateMessageFromXml(xml));

            Assert.Equal("93420F4B", request.RequestId.RequestId);
            Assert.Equal(1001, request.Suaddr.Suaddr);
            Assert.True(request.QueryInfo.RequestSpeedHor);
            // The XML round trip returns the input unchanged; in the encoded form the length byte
            // 7 counts the 0x22 token, its length 4, the four request-id bytes and the query-info
            // token.
            Assert.Equal(xml, request.GetXmlMessage());
            // Document token, length, request-id (opaque, uintvar length 4), query-info.
            Assert.Equal(new byte[] { 0x05, 7, 0x22, 4, 0x93, 0x42, 0x0F, 0x4B, (byte)QueryInfoDTD.Tokens.RequestSpeedHor },
                request.GetEncodedXmlMessage().ToArray());
        }

        [Fact]
        public void EncodedLocationReportGivesItsFields()
        {
            // Fixed so the decoded numbers are expected with a dot as decimal separator, as in
            // '22.5'.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            List<byte> body = new List<byte> { 0x22, 4, 0x93, 0x42, 0x0F, 0x4B };
            body.AddRange(new byte[] { 0x66, 0x20, 0, 0, 0, 0xC0, 0, 0, 0 }); // point-2d: 22.5, -90
            body.AddRange(new byte[] { 0x6C, 0x81, 0x00, 0x40 });            // speed-hor ufloatvar 128.5
            // The body is 6 + 9 + 4 = 19 bytes, so the prefix is 0x07 then 19.
            byte[] encoded = new byte[] { 0x07, (byte)body.Count }.Concat(body).ToArray();

            NameValueCollection fields = new ImmediateLocationReportDTD(encoded).GetFieldsList();

            Assert.Equal("GPS Location", fields["Packet Type"]);
            Assert.Equal("93420F4B", fields["request-id"]);
            Assert.Equal("22.5", fields["GPS Latitude"]);
            Assert.Equal("-90", fields["GPS Longitude"]);
            Assert.Equal("128.5", fields["GPS Horizontal Speed"]);
        }

        [Fact]
        public void XmlWithADeclarationGivesItsMessage()
        {
            string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Immediate-Location-Request><request-id>93420F4B</request-id>"
                + "<suaddr suaddr-type=\"APCO\">1001</suaddr></Immediate-Location-Request>";

            ImmediateLocationRequestDTD request = Assert.IsType<ImmediateLocationRequestDTD>(BaseMessage.CreateMessageFromXml(xml));

            Assert.Equal("93420F4B", request.RequestId.RequestId);
            Assert.Equal(1001, request.Suaddr.Suaddr);
        }

        [Fact]
        public void EncodedInfoTimeGivesTheReportTime()
        {
            // Token, then 40 bits: year (13), month (4), day (5), hour (5), minute (6), second (6).
            ulong bits = (2024UL << 26) | (5UL << 22) | (17UL << 17) | (13UL << 12) | (45UL << 6) | 30UL;
            // The request-id comes first, as in the other report, and 0x34 precedes the five time
            // bytes.
            List<byte> body = new List<byte> { 0x22, 4, 0x93, 0x42, 0x0F, 0x4B, 0x34 };
            // Writes the low 40 bits, most significant byte first: shifts 32, 24, 16, 8 and 0 give
            // five bytes, and the year field ends at bit 38, so the top bit stays zero.
            for (int shift = 32; shift >= 0; shift -= 8)
                body.Add((byte)(bits >> shift));
            byte[] encoded = new byte[] { 0x07, (byte)body.Count }.Concat(body).ToArray();

            ImmediateLocationReportDTD report = new ImmediateLocationReportDTD(encoded);

            Assert.Equal(new System.DateTime(2024, 5, 17, 13, 45, 30), report.InfoData.InfoTime);
        }

        [Fact]
        public void TextThatIsNoXmlGivesAnInvalidMessage()
        {
            // Text with no XML is typed Unknown by the parser alone.
            Assert.Equal(BaseMessage.MessageTypes.Unknown, BaseMessage.ParseMessageType("no xml"));
            // An unclosed root element still builds the request class, but it is marked InvalidXml
            // and RequestId stays null.
            ImmediateLocationRequestDTD request = new ImmediateLocationRequestDTD("<Immediate-Location-Request>");
            Assert.Equal(BaseMessage.MessageTypes.InvalidXml, request.MessageType);
            Assert.Null(request.RequestId);
        }
    }
}
