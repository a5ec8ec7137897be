/*
 * Tests how credit requests are built as XML and sent over HTTP. GatewaysFixture starts one
 * gateway process for the test class on two free loopback ports and stops it afterwards. The send
 * tests point each card at its HTTP address. Card fills every field a request needs and varies
 * only the transaction type, brand, entry method, voice flag and expiry. Parse turns produced or
 * returned XML back into objects, so the tests can read single groups. The last test swaps the
 * gateway for a one-shot listener to shape an exact reply.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml.Serialization;
using PrinoLix;
using Xunit;

namespace Enterprise.Tests.PrinoLix
{
    /// <summary>Starts the gateway stand-in (stubs/Gateways, from the build output) on free ports of 127.0.0.1, with its Precidia terminal.</summary>
    public sealed class GatewaysFixture : IDisposable
    {
        /// <summary>
        /// Held so Dispose can stop it; xUnit builds the fixture once for the test class and
        /// disposes it after the last test.
        /// </summary>
        readonly Process process;
        public string DatawireUrl { get; }
        /// <summary>
        /// Chosen by its initializer, which runs before the constructor body, so the constructor
        /// can already put it on the command line; the HTTP port is asked for separately.
        /// </summary>
        public string PrecidiaPort { get; } = StandIn.FreePort().ToString();

        public GatewaysFixture()
        {
            int port = StandIn.FreePort();
            // Built from the same port that goes after --http, so requests sent to this URL reach
            // the process started below.
            DatawireUrl = "http://127.0.0.1:" + port + "/datawire";
            process = StandIn.Start("Gateways.exe", "--http " + port + " --precidia " + PrecidiaPort, "listening on http");
        }

        public void Dispose()
        {
            StandIn.Stop(process);
        }
    }

    public class FirstDataTests : IClassFixture<GatewaysFixture>
    {
        readonly GatewaysFixture gateways;
        public FirstDataTests(GatewaysFixture gateways) { this.gateways = gateways; }

        /// <summary>
        /// Track2Data is the number, '=', the expiry without its first two digits and a fixed
        /// suffix, so the default 203012 gives 4012000033330026=30121011234567, the value the
        /// theory expects for swiped cards. The swiped flag only chooses CardUse.
        /// </summary>
        static CardInfo Card(string tranType, string brand, bool swiped, bool voice = false, string expiry = "203012")
        {
            // OrderNum holds an ampersand, which must survive XML escaping in the request and the
            // reply; ClientRef is derived from the same STAN, app name and version as the fields
            // below.
            return new CardInfo
            {
                m_tenderType = "Credit", m_tranType = tranType, CardType = brand, IsVoiceApprove = voice,
                m_CardUse = swiped ? CardUse.Swipe : CardUse.Manual,
                CardNumber = "4012000033330026", ExpDate = expiry, Track2Data = "4012000033330026=" + expiry.Substring(2) + "1011234567",
                Amount = "1250", TxnCrncy = "840", STAN = "000123", OrderNum = "12&34", TerminalID = "00000001",
                MerchantID = "RCTST0000000001", GroupID = "10001", ProjectID = "RSO001", POSEntryMode = "011",
                POSCondCode = "00", TermCatCode = "01", TermEntryCapablt = "01", TermLocInd = "0", CardCaptCap = "1",
                PartAuthrztnApprvlCapablt = "1", TaxAmtCapablt = "1", ACI = "Y", VisaBID = "", VisaAUAR = "",
                AddAmt = "1250", AddAmtType = "FirstAuthAmt", AddAmtType2 = "TotalAuthAmt", OrigAuthID = "000001",
                Street = "1 Main St", Zipcode = "30301",
                DatawireID = "00010000000000000000", AppName = "Tests", AppVersionNum = "1.0", Timeout = 30,
                ClientRef = CreditSaleRequest.GetClientRef("000123", "Tests", "1.0"),
            };
        }

        /// <summary>
        /// Item of the result holds the request or response details, which the tests cast to the
        /// type they expect.
        /// </summary>
        static GMFMessageVariants Parse(string gmf)
        {
            return (GMFMessageVariants)new XmlSerializer(typeof(GMFMessageVariants)).Deserialize(new StringReader(gmf));
        }

        /// <summary>
        /// brandGroup is the type name of the brand-specific group, or null when none is written.
        /// addtlAmts counts the additional-amount groups: one for an authorization, two for a
        /// completion. origAuth says whether the original authorization ID is carried. The
        /// COMPLETION/mastercard row shows that type and brand are matched regardless of case.
        /// </summary>
        [Theory]
        [InlineData("Sale", "Visa", true, false, TxnTypeType.Sale, CardTypeType.Visa, "VisaGrp", 0, false)]
        [InlineData("Refund", "MasterCard", false, false, TxnTypeType.Refund, CardTypeType.MasterCard, null, 0, false)]
        [InlineData("Authorization", "Visa", false, false, TxnTypeType.Authorization, CardTypeType.Visa, "VisaGrp", 1, false)]
        [InlineData("Completion", "Amex", false, false, TxnTypeType.Completion, CardTypeType.Amex, "AmexGrp", 2, true)]
        [InlineData("Completion", "Diners", true, false, TxnTypeType.Completion, CardTypeType.Diners, "DSGrp", 2, true)]
        [InlineData("COMPLETION", "mastercard", false, false, TxnTypeType.Completion, CardTypeType.MasterCard, "MCGrp", 2, true)]
        [InlineData("BalanceInquiry", "Prepaid Closed Loop", false, false, TxnTypeType.BalanceInquiry, CardTypeType.PPayCL, null, 0, false)]
        [InlineData("Sale", "Visa", false, true, TxnTypeType.Sale, CardTypeType.Visa, null, 0, true)]
        public void CreditRequest_CarriesTheGroupsOfItsTransactionAndBrand(string tranType, string brand, bool swiped, bool voice,
            TxnTypeType txnType, CardTypeType cardType, string brandGroup, int addtlAmts, bool origAuth)
        {
            string xml = new CreditSaleRequest(Card(tranType, brand, swiped, voice)).GetXMLData();

            var req = (CreditRequestDetails)Parse(xml).Item;
            Assert.Equal(txnType, req.CommonGrp.TxnType);
            Assert.Equal("1250", req.CommonGrp.TxnAmt);
            Assert.Equal(cardType, req.CardGrp.CardType);
            // A swiped card sends track data and no account number; a keyed card sends the account
            // number alone.
            Assert.Equal(swiped ? "4012000033330026=30121011234567" : null, req.CardGrp.Track2Data);
            Assert.Equal(swiped ? null : "4012000033330026", req.CardGrp.AcctNum);
            Assert.Equal(brandGroup, req.Item?.GetType().Name);
            if (brandGroup != null) Assert.Contains("<" + brandGroup, xml);
            // The brand group must appear under its own element name, not as a base element
            // carrying an xsi:type attribute.
            Assert.DoesNotContain("xsi:type", xml);
            Assert.Equal(addtlAmts, req.AddtlAmtGrp?.Length ?? 0);
            // Completions and the voice-approved sale carry the original authorization ID; the
            // other rows leave that group out.
            Assert.Equal(origAuth ? "000001" : null, req.OrigAuthGrp?.OrigAuthID);
            Assert.Equal("30301", req.CustInfoGrp.AVSBillingPostalCode);
        }

        [Fact]
        public void SendMessage_SaleIsApprovedForItsAmount()
        {
            CardInfo card = Card("Sale", "Visa", true);
            card.DatawireURL = gateways.DatawireUrl;

            // The request XML is posted to card.DatawireURL; the transport status and return code
            // come back through the out parameters, and the inner transaction reply is returned.
            string reply = new HttpPostHandler().SendMessage(new CreditSaleRequest(card).GetXMLData(), card, out string status, out string returnCode);

            Assert.Equal("OK", status);
            Assert.Equal("000", returnCode);
            var resp = (CreditResponseDetails)Parse(reply).Item;
            Assert.Equal("000", resp.RespGrp.RespCode);
            Assert.False(string.IsNullOrEmpty(resp.RespGrp.AuthID));
            Assert.Equal("1250", resp.CommonGrp.TxnAmt);
            Assert.Equal("12&34", resp.CommonGrp.OrderNum);
        }

        [Fact]
        public void SendMessage_ExpiredCardIsRefused()
        {
            // An expiry already past, so the sale is declined while the transport itself still
            // reports OK.
            CardInfo card = Card("Sale", "MasterCard", false, expiry: "201912");
            card.DatawireURL = gateways.DatawireUrl;

            string reply = new HttpPostHandler().SendMessage(new CreditSaleRequest(card).GetXMLData(), card, out string status, out _);

            Assert.Equal("OK", status);
            var resp = (CreditResponseDetails)Parse(reply).Item;
            Assert.Equal("101", resp.RespGrp.RespCode);
            Assert.Null(resp.RespGrp.AuthID);
        }

        [Fact]
        public void SendMessage_ErrorStatusReturnsNoPayload()
        {
            CardInfo card = Card("Sale", "Visa", false);
            card.DatawireURL = gateways.DatawireUrl;
            card.DatawireID = "";

            string reply = new HttpPostHandler().SendMessage(new CreditSaleRequest(card).GetXMLData(), card, out string status, out string returnCode);

            // A status other than OK is handed back as it came, with the return code and the reply
            // both empty rather than null.
            Assert.Equal("AuthenticationError", status);
            Assert.Equal("", returnCode);
            Assert.Equal("", reply);
        }

        [Fact]
        public void SendMessage_OkStatusWithoutTransactionResponseReturnsEmpty()
        {
            string url = "http://127.0.0.1:" + StandIn.FreePort() + "/";
            // Answers the next request once, with an OK status but no transaction response inside
            // it.
            HttpListener server = StandIn.ReplyOnce(url, "<Response Version=\"3\" xmlns=\"http://securetransport.dw/rcservice/xml\"><Status StatusCode=\"OK\"/></Response>");
            CardInfo card = Card("Sale", "Visa", false);
            card.DatawireURL = url;

            string reply = new HttpPostHandler().SendMessage(new CreditSaleRequest(card).GetXMLData(), card, out string status, out string returnCode);

            // Closed before the asserts, so a failing assert doesn't leave the port held.
            server.Close();
            Assert.Equal("OK", status);
            Assert.Equal("", returnCode);
            Assert.Equal("", reply);
        }
    }
}
