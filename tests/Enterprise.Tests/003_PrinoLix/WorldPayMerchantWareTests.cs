/*
 * Runs WorldPay and MerchantWare transactions, gift cards included, through PrinoLix's processors
 * against the HTTP gateway that GatewaysFixture provides, and checks result codes, amounts, keys
 * and balances. The constructor points PrinoLix's service URLs at the fixture's port before each
 * test, so every processor call reaches the fixture. WorldPay builds and sends a WorldPay card,
 * linking a follow-up to an earlier result through its RefNum and HistoryID. Merchant builds a
 * MerchantWare card aimed at the fixture's host and port, and Credit sends it. Gift tests take
 * card numbers from a shared counter, so balances left by one test do not carry into another.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Threading;
using PrinoLix;
using Xunit;

namespace Enterprise.Tests.PrinoLix
{
    /// <summary>The WorldPay and MerchantWare jobs through ProcessWorldPay and ProcessMerchantWarehouse, against the gateway stand-in.</summary>
    public class WorldPayMerchantWareTests : IClassFixture<GatewaysFixture>
    {
        /// <summary>
        /// Counter behind NewGiftCard; incremented atomically, so each call gets a distinct number
        /// even when calls overlap.
        /// </summary>
        static int cards;
        // The service URLs of this project's app.config. Under the test runner Mono's settings provider finds no program config (there
        // is no entry assembly), so each test class copies them into PrinoLix's settings, with the port the stand-in listens on.
        static readonly Dictionary<string, string> Urls = ((ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/PrinoLix.Properties.Settings"))
            .Settings.Cast<SettingElement>().ToDictionary(s => s.Name, s => s.Value.ValueXml.InnerText);
        /// <summary>
        /// The fixture's address. The port replaces the port in every service URL, and the host and
        /// port are also the MerchantWare terminal address.
        /// </summary>
        readonly Uri gateway;

        public WorldPayMerchantWareTests(GatewaysFixture gateways)
        {
            gateway = new Uri(gateways.DatawireUrl);
            // Finds the settings type by name in the assembly holding CardInfo and reads its
            // static Default property, which is why the target passed is null.
            var settings = (SettingsBase)typeof(CardInfo).Assembly.GetType("PrinoLix.Properties.Settings").GetProperty("Default").GetValue(null);
            foreach (KeyValuePair<string, string> url in Urls)
                settings[url.Key] = new UriBuilder(url.Value) { Port = gateway.Port }.Uri.ToString();
        }

        /// <summary>
        /// A follow-up passes the earlier result as original: RefNum comes from its RefNum, and
        /// AcqRefData and HistoryID from its HistoryID. A historyId argument replaces only
        /// HistoryID, while AcqRefData still carries the original's.
        /// </summary>
        static ResponseResult WorldPay(string tranType, string amount, ResponseResult original = null, string historyId = null)
        {
            return new ProcessWorldPay().ProcessTransaction(new CardInfo
            {
                m_tranType = tranType, Amount = amount, CardNumber = "4012000033330026", ExpMonth = "12", ExpYear = "2030", InvoiceNum = "1001",
                RefNum = original?.RefNum, AcqRefData = original?.HistoryID, HistoryID = historyId ?? original?.HistoryID,
            });
        }

        /// <summary>
        /// A token goes into RefNum and a card into CardNumber. IP and Port make the fixture act as
        /// the terminal.
        /// </summary>
        CardInfo Merchant(string tranType, string amount, string token = null, string card = null)
        {
            return new CardInfo
            {
                m_tranType = tranType, Amount = amount, RefNum = token, CardNumber = card, EntryMethod = "Swiped", InvoiceNum = "1001",
                MerchantName = "Tests", MerchantSiteID = "SITE0001", MerchantNumber = "KEY00-00001", IP = gateway.Host, Port = gateway.Port.ToString(),
            };
        }

        ResponseResult Credit(string tranType, string amount, string token = null)
        {
            return new ProcessMerchantWarehouse().ProcessTransaction(Merchant(tranType, amount, token));
        }

        /// <summary>
        /// The prefix is followed by the counter padded to five digits, so the first call gives
        /// "6050110000000001".
        /// </summary>
        static string NewGiftCard() { return "60501100000" + Interlocked.Increment(ref cards).ToString("D5"); }

        [Fact]
        public void WorldPaySale_IsAuthorizedForTheAmountSent()
        {
            ResponseResult sale = WorldPay("Sale", "12.50");

            // WorldPay reports "Approved" in mixed case, while the MerchantWare tests expect
            // "APPROVED".
            Assert.Equal("Approved", sale.ResultCode);
            Assert.Equal("12.50", sale.ApprovedAmount);
            // Only the last four digits of the card sent come back.
            Assert.Equal("0026", sale.CardNumber);
            Assert.False(string.IsNullOrEmpty(sale.RefNum));
            Assert.False(string.IsNullOrEmpty(sale.HistoryID));
        }

        [Fact]
        public void WorldPayTipAdjust_PostsOnTheAuthorizationAndVoidsTheEarlierPost()
        {
            // The type names are sent as SALE, TIPADJUST and TipAdjust, and each is expected to be
            // accepted.
            ResponseResult sale = WorldPay("SALE", "20.00");

            ResponseResult first = WorldPay("TIPADJUST", "23.00", sale);
            // The first adjustment's HistoryID names the post to void, while AcqRefData still
            // carries the sale's HistoryID.
            ResponseResult second = WorldPay("TipAdjust", "25.00", sale, first.HistoryID);

            Assert.Equal("Approved", first.ResultCode);
            Assert.Equal("23.00", first.ApprovedAmount);
            Assert.Equal("Approved", second.ResultCode);
            Assert.Equal("25.00", second.ApprovedAmount);
            Assert.Equal(sale.RefNum, second.RefNum);
            // The earlier post is voided already: the void is declined, and no second post is made.
            Assert.Equal("Declined", WorldPay("TipAdjust", "27.00", sale, first.HistoryID).ResultCode);
            // Voiding the first post directly also fails, because the second adjustment has
            // already voided it.
            Assert.Equal("Declined", WorldPay("VOID", "23.00", first).ResultCode);
        }

        [Fact]
        public void WorldPayVoid_VoidsATransactionOnce()
        {
            ResponseResult sale = WorldPay("SALE", "9.99");

            ResponseResult voided = WorldPay("VOID", "9.99", sale);

            Assert.Equal("Approved", voided.ResultCode);
            Assert.Equal("9.99", voided.ApprovedAmount);
            // A second void of the same sale is refused.
            Assert.Equal("Declined", WorldPay("VOID", "9.99", sale).ResultCode);
        }

        [Fact]
        public void WorldPayReturn_CreditsTheOrder()
        {
            ResponseResult sale = WorldPay("SALE", "30.00");

            ResponseResult credit = WorldPay("RETURN", "10.00", sale);

            Assert.Equal("Approved", credit.ResultCode);
            Assert.Equal("10.00", credit.ApprovedAmount);
            // The return keeps the sale's RefNum.
            Assert.Equal(sale.RefNum, credit.RefNum);
        }

        [Fact]
        public void MerchantWareSale_RunsOnTheTerminalWithItsTransportKey()
        {
            ResponseResult sale = Credit("SALE", "12.50");

            Assert.Equal("APPROVED", sale.ResultCode);
            Assert.Equal("12.50", sale.ApprovedAmount);
            Assert.Equal("SALE", sale.TransactionType);
            Assert.False(string.IsNullOrEmpty(sale.TransportKey));
            // The validation key sent with the request must come back unchanged in the reply.
            Assert.Equal(sale.ValidationKey_Req, sale.ValidationKey_Res);
            Assert.False(string.IsNullOrEmpty(sale.RefNum));
            Assert.Equal("0.00", sale.Surcharge);
        }

        [Fact]
        public void MerchantWareSale_ReadsAnIndentedDeclineWithEmptyFields()
        {
            // A terminal of its own, which declines with an empty authorization code and indents its reply.
            string reply = "<TransactionResult>\n  <Status>DECLINED</Status>\n  <AuthorizationCode />\n  <Cardholder>JANE DOE</Cardholder>\n"
                + "  <AdditionalParameters>\n    <SignatureData />\n    <AmountDetails>\n      <UserTip>1.00</UserTip>\n      <Cashback>2.00</Cashback>\n"
                + "    </AmountDetails>\n  </AdditionalParameters>\n</TransactionResult>";
            // This terminal runs on its own free port and answers one request with the fixed
            // reply, so the shared fixture is not involved.
            int port = StandIn.FreePort();
            HttpListener terminal = StandIn.ReplyOnce("http://127.0.0.1:" + port + "/", reply);
            CardInfo card = Merchant("SALE", "12.50");
            card.IP = "127.0.0.1";
            card.Port = port.ToString();

            ResponseResult sale = new ProcessMerchantWarehouse().ProcessTransaction(card);

            terminal.Close();
            // The self-closing AuthorizationCode and SignatureData elements must read as null, not
            // empty strings. The nested AmountDetails values must be read despite the indentation
            // whitespace.
            Assert.Equal(new[] { "DECLINED", null, "JANE DOE", null, "1.00", "2.00" },
                new[] { sale.ResultCode, sale.AuthCode, sale.Cardholder, sale.SignatureData, sale.UserTip, sale.Cashback });
        }

        [Fact]
        public void MerchantWareTransportKey_IsStagedUntilCancelledOnTheTerminal()
        {
            var mw = new ProcessMerchantWarehouse();

            string key = mw.GetTransportKey(Merchant("PREAUTH", "40.00"));
            // The cancel is sent with an empty type and zero amount and is expected to return
            // "Cancelled" after the key was staged.
            ResponseResult cancel = mw.CancelTransaction(Merchant("", "0"));

            Assert.False(string.IsNullOrEmpty(key));
            Assert.Equal("Cancelled", cancel.ResultCode);
        }

        [Fact]
        public void MerchantWareAdjust_PostsTheNewAmount()
        {
            ResponseResult sale = Credit("PREAUTH", "20.00");

            ResponseResult adjust = Credit("ADJUST", "24.00", sale.RefNum);

            Assert.Equal("APPROVED", adjust.ResultCode);
            Assert.Equal("24.00", adjust.ApprovedAmount);
            // The adjustment comes back under a new RefNum, not the pre-authorization's.
            Assert.NotEqual(sale.RefNum, adjust.RefNum);
        }

        [Fact]
        public void MerchantWareVoid_VoidsASaleOnce()
        {
            ResponseResult sale = Credit("LEVEL2SALE", "7.00");

            // The amount is sent empty, yet the approval reports 7.00, the voided sale's amount.
            ResponseResult voided = Credit("VOID", "", sale.RefNum);

            Assert.Equal("APPROVED", voided.ResultCode);
            Assert.Equal("7.00", voided.ApprovedAmount);
            Assert.Equal("DECLINED", Credit("VOID", "", sale.RefNum).ResultCode);
        }

        [Fact]
        public void MerchantWareRefund_RefundsTheSale()
        {
            ResponseResult sale = Credit("SALE", "30.00");

            ResponseResult refund = Credit("RETURN", "10.00", sale.RefNum);

            Assert.Equal("APPROVED", refund.ResultCode);
            Assert.Equal("10.00", refund.ApprovedAmount);
        }

        [Fact]
        public void MerchantWareSettlement_TotalsWhatTheBatchHolds()
        {
            // The first settlement clears whatever earlier tests left in the batch.
            Credit("SETTLEMENT", "");
            Credit("SALE", "10.00");
            Credit("VOID", "", Credit("SALE", "7.00").RefNum);
            Credit("RETURN", "3.00", Credit("SALE", "8.00").RefNum);

            ResponseResult batch = Credit("SETTLEMENT", "");

            Assert.Equal("SUCCESS", batch.ResultCode);
            // The 10.00 sale stays, the 7.00 sale is voided, and the 8.00 sale is reduced by a
            // 3.00 return: 10.00 + 8.00 − 3.00 = 15.00.
            Assert.Equal("15.00", batch.ApprovedAmount);
            Assert.Equal("3", batch.BatchNum);
            // Settling again straight away finds an empty batch.
            Assert.Equal("0.00", Credit("SETTLEMENT", "").ApprovedAmount);
        }

        [Fact]
        public void GiftActivateAndAddValue_KeepTheCardsBalance()
        {
            string card = NewGiftCard();
            var mw = new ProcessMerchantWarehouse();

            // Activation swipes a track-style string wrapping the number, while the keyed calls
            // send the bare number: 50.00 + 25.00 = 75.00.
            ResponseResult activated = mw.ActivateCard(Merchant("", "50.00", card: ";" + card + "=30121010000000000?"));
            ResponseResult added = mw.AddValueKeyed(Merchant("", "25.00", card: card));

            Assert.Equal("APPROVED", activated.ResultCode);
            Assert.Equal("50.00", activated.CardBalance);
            Assert.Equal("75.00", added.CardBalance);
            Assert.Equal("75.00", mw.GetBalanceKeyed(Merchant("", "", card: card)).CardBalance);
            // The swiped and keyed balance lookups must report the same 75.00.
            Assert.Equal("75.00", mw.GetBalance(Merchant("", "", card: ";" + card + "=30121010000000000?")).CardBalance);
        }

        [Fact]
        public void GiftSaleAndVoidSale_TakeAndRestoreTheBalance()
        {
            string card = NewGiftCard();
            var mw = new ProcessMerchantWarehouse();
            mw.ActivateCardKeyed(Merchant("", "40.00", card: card));

            // 40.00 − 15.00 leaves 25.00, and voiding by the sale's RefNum restores 40.00.
            ResponseResult sale = mw.SaleKeyed(Merchant("", "15.00", card: card));
            ResponseResult voided = mw.VoidSale(Merchant("", "", sale.RefNum));

            Assert.Equal("APPROVED", sale.ResultCode);
            Assert.Equal("25.00", sale.CardBalance);
            Assert.Equal("APPROVED", voided.ResultCode);
            Assert.Equal("40.00", mw.GetBalanceKeyed(Merchant("", "", card: card)).CardBalance);
        }

        [Fact]
        public void GiftTip_IsTakenFromTheBalance()
        {
            string card = NewGiftCard();
            var mw = new ProcessMerchantWarehouse();
            mw.ActivateCardKeyed(Merchant("", "20.00", card: card));
            mw.AddValue(Merchant("", "10.00", card: card));
            // Activation 20.00 plus 10.00 added makes 30.00, and the 20.00 sale leaves 10.00
            // before the tip.
            ResponseResult sale = mw.Sale(Merchant("", "20.00", card: card));

            ResponseResult tip = mw.ApplyTip(Merchant("", "4.00", sale.RefNum));

            Assert.Equal("APPROVED", tip.ResultCode);
            Assert.Equal("4.00", tip.ApprovedAmount);
            // The 4.00 tip is taken from the remaining 10.00, leaving 6.00.
            Assert.Equal("6.00", tip.CardBalance);
        }

        [Fact]
        public void GiftSaleAboveTheBalance_IsRefused()
        {
            string card = NewGiftCard();
            var mw = new ProcessMerchantWarehouse();
            mw.ActivateCardKeyed(Merchant("", "10.00", card: card));

            // 10.01 exceeds the 10.00 balance by one cent, so the sale is declined and the balance
            // stays unchanged.
            ResponseResult sale = mw.SaleKeyed(Merchant("", "10.01", card: card));

            Assert.Equal("DECLINED", sale.ResultCode);
            Assert.Equal("10.00", sale.CardBalance);
            Assert.Equal("10.00", mw.GetBalanceKeyed(Merchant("", "", card: card)).CardBalance);
        }
    }
}
