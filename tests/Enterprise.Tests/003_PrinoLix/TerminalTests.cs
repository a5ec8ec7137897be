/*
 * These tests drive the card-terminal processors of PrinoLix with CardInfo requests. They cover
 * ProcessDatacap, ProcessDatacapEMV, ProcessPOSLink and ProcessPrecidia, each checked for sales,
 * adjusts, voids, returns and batch summary, close and clear. The Terminal helpers build one full
 * request and then chain follow-up transactions by copying the approved reply's reference fields
 * into that same CardInfo. Each test uses its own merchant or MAC value, so batch counts and
 * totals start from that test's own transactions. EMV transactions run through a separate
 * Payments.exe process and are checked in its text output. The Precidia tests also use a raw
 * TcpListener to reply in pieces.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using PrinoLix;
using Xunit;

namespace Enterprise.Tests.PrinoLix
{
    static class Terminal
    {
        /// <summary>A card for the terminal processors; each test gives its own merchant (Datacap) or MAC (Precidia), so its batch is its own.</summary>
        public static CardInfo Card(string tranType, string merchant, string amount = "12.50")
        {
            // Every field a processor may read is filled, and the same merchant value goes into
            // MerchantNumber and MacAddress, so one string keys the batch for either processor.
            // Amount 12.50 with Gratuity 2.00 gives the 14.50 that the adjust tests expect.
            return new CardInfo
            {
                m_tenderType = "Credit", m_tranType = tranType, m_batchTranType = tranType, Amount = amount, Gratuity = "2.00",
                MerchantNumber = merchant, MacAddress = merchant, HostName = "127.0.0.1", IP = "127.0.0.1", Port = "9000", OperationMode = "1",
                EntryMethod = "Prompt", Keyin = "SecureDevice", CardNumber = "4012000033330026", ExpDate = "2512", InvoiceNum = "1001",
                SequenceNo = "0010010010", OperatorID = "1", ECRRefNum = "1", TerminalID = "T1", SecureDeviceID = "Pad", ComPort = "1",
                RecordNoRequest = "RecordNumberRequested", Frequency = "OneTime", GratuityPrompt = "0.00", CashBackPrompt = "0.00",
            };
        }

        /// <summary>Points the follow-up transaction at the one that was approved, as the POS does.</summary>
        public static CardInfo Then(this CardInfo ci, ResponseResult r, string tranType)
        {
            // Then changes and returns the same CardInfo instead of a copy, so later calls see its
            // changes. Passing new ResponseResult() empties the record fields, so the next sale is
            // not tied to an earlier one.
            ci.m_tranType = ci.m_batchTranType = tranType;
            ci.RecordNo = r.RecordNo; ci.RefNum = r.RefNum; ci.AuthCode = r.AuthCode; ci.AcqRefData = r.AcqRefData; ci.ProcessData = r.ProcessData;
            return ci;
        }

        /// <summary>
        /// Returns null when the reply has no BatchSummary element or no element with that name,
        /// since the explicit string cast of a null XElement gives null.
        /// </summary>
        public static string Field(string rstream, string name) { return (string)XElement.Parse(rstream).Element("BatchSummary")?.Element(name); }
    }

    public class DatacapTests
    {
        /// <summary>
        /// The raw XML reply is discarded. Tests read only the parsed ResponseResult.
        /// </summary>
        static ResponseResult Run(CardInfo ci) { string xml; return new ProcessDatacap().ProcessTransaction(ci, out xml); }

        [Fact]
        public void InitializeDevice_SetsUpThePad()
        {
            string reply = ProcessDatacap.InitializeDevice("127.0.0.1", "9000", "DC-INIT", "1", "SecureDeviceInit", "Setup", "", "Pad", "1", "T1", "1", "Tests 1.0");
            Assert.Contains("<CmdStatus>Success</CmdStatus><TextResponse>SecureDeviceInit OK", reply);
        }

        [Fact]
        public void CardTransactions_AdjustAndVoidTheSaleTheyPointAt()
        {
            CardInfo ci = Terminal.Card("Sale", "DC-TRAN");
            ResponseResult sale = Run(ci);
            Assert.Equal("Approved", sale.CmdStatus);
            Assert.Equal("12.50", sale.ApprovedAmount);
            // Adjust approves the sale amount plus the gratuity: 12.50 + 2.00 = 14.50.
            Assert.Equal("14.50", Run(ci.Then(sale, "Adjust")).ApprovedAmount);
            ci.Gratuity = "3.00";
            // The gratuity is raised to 3.00 first, so the adjust by record number gives 15.50 and
            // keeps the sale's RecordNo.
            ResponseResult adjusted = Run(ci.Then(sale, "AdjustByRecordNo"));
            Assert.Equal(new[] { "Approved", "15.50", sale.RecordNo }, new[] { adjusted.CmdStatus, adjusted.ApprovedAmount, adjusted.RecordNo });
            Assert.Equal("Approved", Run(ci.Then(sale, "VoidSaleByRecordNo")).CmdStatus);
            // A second void of the same record is declined and carries no approved amount.
            ResponseResult again = Run(ci.Then(sale, "VoidSaleByRecordNo"));
            Assert.Equal("Declined", again.CmdStatus);
            Assert.Null(again.ApprovedAmount);

            ci.EntryMethod = "SecureDevice";
            // A new sale made with SecureDevice entry, then voided and returned. The voided sale
            // drops out of the batch, which leaves one item: the return, counted as -12.50.
            sale = Run(ci.Then(new ResponseResult(), "Sale"));
            Assert.Equal("Approved", Run(ci.Then(sale, "VoidSale")).CmdStatus);
            Assert.Equal("Approved", Run(ci.Then(sale, "Return")).CmdStatus);
            string summary = new ProcessDatacap().GetBatchSummary(ci.Then(sale, "BatchSummary"));
            Assert.Equal(new[] { "1", "-12.50" }, new[] { Terminal.Field(summary, "BatchItemCount"), Terminal.Field(summary, "NetBatchTotal") });
        }

        [Fact]
        public void ProcessTransaction_UnknownTypeSendsAnEmptyRequestThatTheDriverRefuses()
        {
            // A transaction type the processor does not map still sends a request, and the driver
            // answers Error with no record number.
            ResponseResult r = Run(Terminal.Card("Refund", "DC-UNKNOWN"));
            Assert.Equal("Error", r.CmdStatus);
            Assert.Null(r.RecordNo);
        }

        [Fact]
        public void Batch_SummaryCloseAndClear()
        {
            CardInfo ci = Terminal.Card("Sale", "DC-BATCH", "10.00");
            Run(ci);
            ci.Amount = "5.00";
            Run(ci);
            ProcessDatacap dc = new ProcessDatacap();
            string summary = dc.GetBatchSummary(ci.Then(new ResponseResult(), "BatchSummary"));
            // Two sales of 10.00 and 5.00 make batch 1 with 2 items totalling 15.00.
            Assert.Equal(new[] { "1", "2", "15.00" }, Array.ConvertAll(new[] { "BatchNo", "BatchItemCount", "NetBatchTotal" }, n => Terminal.Field(summary, n)));

            ci.m_tranType = "BatchClose";
            // CloseBatch sends the totals set on the CardInfo, so they are copied from the summary
            // above.
            ci.BatchNo = "1"; ci.BatchItemCount = "2"; ci.NetBatchTotal = "15.00";
            Assert.Contains("<CmdStatus>Success</CmdStatus><TextResponse>BATCH CLOSED", dc.CloseBatch(ci));

            // The sale after the close is wiped by BatchClear. The next summary shows batch 2 with
            // no items.
            Run(ci.Then(new ResponseResult(), "Sale"));
            Assert.Contains("BATCH CLEARED", dc.ClearBatch(ci.Then(new ResponseResult(), "BatchClear")));
            summary = dc.GetBatchSummary(ci.Then(new ResponseResult(), "BatchSummary"));
            Assert.Equal(new[] { "2", "0" }, new[] { Terminal.Field(summary, "BatchNo"), Terminal.Field(summary, "BatchItemCount") });
        }
    }

    /// <summary>
    /// EMV transactions run only inside a running program (ProcessDatacapEMV's check), which the test runner's domain is not:
    /// they are run through the payments example, a program of its own, and the refusals here in the test.
    /// </summary>
    public class DatacapEMVTests
    {
        static string Example(string steps, string amount)
        {
            // Payments.exe gets the steps, amount, card brand, card number, expiry and a 2.00 tip
            // on its command line. Standard output is read to the end before WaitForExit so a full
            // pipe cannot block the child.
            using (Process p = Process.Start(StandIn.StartInfo("Payments.exe", "datacapemv " + steps + " " + amount + " Visa 4012000033330026 2512 --tip 2.00")))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // Carriage returns are removed so the expected lines can be joined with \n alone.
                return output.Replace("\r", "");
            }
        }

        [Fact]
        public void ResetDevice_ResetsThePad()
        {
            string xml;
            // ResetDevice is not held back by the running-program check, so it runs inside the
            // test domain.
            ResponseResult r = new ProcessDatacapEMV().ResetDevice(Terminal.Card("", "EMV-RESET"), out xml);
            Assert.Equal(new[] { "000000", "Success" }, new[] { r.ResultCode, r.CmdStatus });
        }

        [Fact]
        public void ProcessEMVTran_RunsEachTransactionTypeOnTheRecordItPointsAt()
        {
            // The steps run in order, and each void, adjust or return uses the record returned by
            // the step before it. AdjustByRecordNo turns 12.50 plus the 2.00 tip into 14.50, and
            // the void of the adjusted sale then shows 14.50.
            string output = Example("EMVSale,AdjustByRecordNo,EMVVoidSale,EMVSale,VoidSaleByRecordNo,EMVReturn,EMVVoidReturn,EMVReturn,VoidReturnByRecordNo,"
                + "EMVVoiceAuth,EMVZeroAuth,EMVParamDownload,ServerVersion,EMVRefund", "12.50");
            foreach (string line in new[] { "EMVSale: 000000 Approved AP, amount 12.50, auth A", "AdjustByRecordNo: 000000 Approved AP, amount 14.50", "EMVVoidSale: 000000 Approved AP, amount 14.50",
                "VoidSaleByRecordNo: 000000 Approved AP, amount 12.50", "EMVVoidReturn: 000000 Approved AP, amount 12.50",
                "VoidReturnByRecordNo: 000000 Approved AP, amount 12.50", "EMVVoiceAuth: 000000 Approved AP, amount 12.50", "EMVZeroAuth: 000000 Approved AP, amount 0.00", "EMVParamDownload: 000000 Success",
                "ServerVersion: 500000 Success SERVER VERSION, server DSIEMVX", "EMVRefund: 003006 Error" })
                Assert.Contains(line, output);
        }

        [Fact]
        public void ProcessEMVTran_RefusesWhenNotRunningOrForAnotherGuid()
        {
            string xml;
            // A default instance, one with IsAppRunning false, and one with a new strGUID are all
            // refused the same way. None of them sends anything, so xml stays empty.
            foreach (ProcessDatacapEMV gated in new[] { new ProcessDatacapEMV(), new ProcessDatacapEMV { IsAppRunning = false }, new ProcessDatacapEMV { strGUID = Guid.NewGuid().ToString() } })
            {
                ResponseResult r = gated.ProcessEMVTran(Terminal.Card("EMVSale", "EMV-GATE"), out xml);
                Assert.Equal(new[] { "POS999", "APP NOT RUNNING", "" }, new[] { r.CmdStatus, r.TextResponse, xml });
            }
        }

        [Fact]
        public void Batch_CloseSendsTheSummaryTotals()
        {
            // Two 10.00 sales and one 10.00 return make 3 items netting 10.00. After the close,
            // batch 2 starts empty.
            string output = Example("EMVSale,EMVSale,EMVReturn,BatchSummary,BatchClose,BatchSummary", "10.00");
            Assert.Contains("BatchSummary: 000000 Success BATCH SUMMARY, batch 1, items 3, total 10.00\nBatchClose: 000000 Success BATCH CLOSED, batch 1, items 3, total 10.00\n"
                + "BatchSummary: 000000 Success BATCH SUMMARY, batch 2, items 0, total 0.00", output);

            CardInfo ci = Terminal.Card("BatchClose", "EMV-BATCH");
            // The sent totals, 0 items but 7.00, do not match any batch, so the close is refused
            // with result 003327 and no batch number.
            ci.BatchNo = "1"; ci.BatchItemCount = "0"; ci.NetBatchTotal = "7.00";
            string xml;
            ResponseResult refused = new ProcessDatacapEMV().CloseBatch(ci, out xml);
            Assert.Equal(new[] { "003327", "Error", null }, new[] { refused.ResultCode, refused.CmdStatus, refused.BatchNo });
        }
    }

    public class POSLinkTests
    {
        /// <summary>
        /// ProcessTransaction only sets up the request. ProcessCredit sends it, and the reply is
        /// fetched only when the send reports "OK". Otherwise the send's own result is returned.
        /// </summary>
        static ResponseResult Pay(ProcessPOSLink pos, CardInfo ci)
        {
            pos.ProcessTransaction(ci);
            ResponseResult sent = pos.ProcessCredit();
            return sent.ProcessTransCode == "OK" ? pos.GetPaymentResponse() : sent;
        }

        /// <summary>
        /// Settlement follows the same order: ProcessBatch, then SettleCredit, then
        /// GetBatchResponse only after "OK".
        /// </summary>
        static ResponseResult Settle(CardInfo ci)
        {
            ProcessPOSLink pos = new ProcessPOSLink();
            pos.ProcessBatch(ci);
            ResponseResult sent = pos.SettleCredit();
            return sent.ProcessTransCode == "OK" ? pos.GetBatchResponse() : sent;
        }

        [Fact]
        public void SetCommunication_SavesTheTerminalAddress_AndRefusesAnUnknownCommType()
        {
            // The settings go to CommSetting.ini in the base directory, and an unknown comm type
            // returns false.
            Assert.True(ProcessPOSLink.SetCommunication("TCP", "30000", "", "127.0.0.1", "10009"));
            Assert.Contains("DestPort=10009", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommSetting.ini")));
            Assert.False(ProcessPOSLink.SetCommunication("Pigeon", "30000", "", "127.0.0.1", "10009"));
        }

        [Fact]
        public void Payments_SaleAdjustVoidAndReturn()
        {
            ProcessPOSLink pos = new ProcessPOSLink();
            // The merchant is left empty because ProcessPOSLink does not take it. One instance
            // handles the whole sale, adjust, void and return sequence.
            CardInfo ci = Terminal.Card("SALE", "");
            ResponseResult sale = Pay(pos, ci);
            Assert.Equal(new[] { "000000", "12.50" }, new[] { sale.ResultCode, sale.ApprovedAmount });
            ci.Amount = "15.00";
            ResponseResult adjust = Pay(pos, ci.Then(sale, "ADJUST"));
            // The adjust sets the total to the new 15.00 and keeps the sale's RefNum.
            Assert.Equal(new[] { "000000", "15.00", sale.RefNum }, new[] { adjust.ResultCode, adjust.ApprovedAmount, adjust.RefNum });
            Assert.Equal("000000", Pay(pos, ci.Then(sale, "VOID")).ResultCode);
            Assert.Equal("000000", Pay(pos, ci.Then(new ResponseResult(), "RETURN")).ResultCode);
        }

        [Fact]
        public void ProcessTransaction_UnknownTypeLeavesTheRequestUnsetAndTheSendFails()
        {
            // REFUND is not mapped, so the request is never set up. The send then reports ERROR,
            // and Pay returns that result without asking for a reply.
            ResponseResult r = Pay(new ProcessPOSLink(), Terminal.Card("REFUND", ""));
            Assert.Equal("ERROR", r.ProcessTransCode);
        }

        [Fact]
        public void Batch_ForceCloseCloseAndClear()
        {
            // The batch is cleared first so the counts below hold only this test's sales.
            Assert.Equal("000000", Settle(Terminal.Card("BATCHCLEAR", "")).ResultCode);
            CardInfo ci = Terminal.Card("SALE", "", "10.00");
            Pay(new ProcessPOSLink(), ci);
            ResponseResult forced = Settle(ci.Then(new ResponseResult(), "FORCEBATCHCLOSE"));
            Assert.Equal(new[] { "000000", "BATCH FORCE CLOSED", "1", "10.00" }, new[] { forced.ResultCode, forced.HostMessage, forced.CreditCount, forced.CreditAmount });
            Pay(new ProcessPOSLink(), ci.Then(new ResponseResult(), "SALE"));
            ResponseResult closed = Settle(ci.Then(new ResponseResult(), "BATCHCLOSE"));
            // A normal close after the forced one gets the next batch number and counts only the
            // sale made in between.
            Assert.Equal(new[] { "BATCH CLOSED", "1", (int.Parse(forced.BatchNum) + 1).ToString() }, new[] { closed.HostMessage, closed.CreditCount, closed.BatchNum });
            Pay(new ProcessPOSLink(), ci.Then(new ResponseResult(), "SALE"));
            Assert.Equal("BATCH CLEARED", Settle(ci.Then(new ResponseResult(), "BATCHCLEAR")).HostMessage);
            // After the clear, closing again finds no credit transactions.
            Assert.Equal("0", Settle(ci.Then(new ResponseResult(), "BATCHCLOSE")).CreditCount);
        }
    }

    public class PrecidiaTests : IClassFixture<GatewaysFixture>
    {
        readonly GatewaysFixture terminal;
        public PrecidiaTests(GatewaysFixture terminal) { this.terminal = terminal; }

        CardInfo Card(string tranType, string mac, string amount = "12.50")
        {
            CardInfo ci = Terminal.Card(tranType, mac, amount);
            // The port comes from the shared fixture, and MANUAL entry sends the keyed card
            // number.
            ci.Port = terminal.PrecidiaPort;
            ci.EntryMethod = "MANUAL";
            return ci;
        }

        static ResponseResult Run(CardInfo ci) { return new ProcessPrecidia().ProcessTransaction(ci); }

        [Fact]
        public void SaleAndRefund_KeyedOrSwiped_AreApprovedWithAReceipt()
        {
            CardInfo keyedCard = Card("CCSALE", "PR-SALE");
            // The street holds an ampersand, and the sale is still approved.
            keyedCard.Street = "1 Main St & 2nd Ave";
            ResponseResult keyed = Run(keyedCard);
            // The card number comes back masked to its last four digits.
            Assert.Equal(new[] { "APPROVED", "CCSALE", "12.50", "XXXXXXXXXXXX0026" }, new[] { keyed.ResultCode, keyed.TransactionType, keyed.ApprovedAmount, keyed.CardNumber });
            Assert.False(string.IsNullOrEmpty(keyed.AuthCode + keyed.RefNum + keyed.Receipt1));
            // The lowercase command is accepted. With CardNumber null, the masked number comes
            // from Track2Info.
            CardInfo swiped = Card("ccsale", "PR-SALE");
            swiped.EntryMethod = "SWIPE";
            swiped.CardNumber = null;
            swiped.Track2Info = ";5413330089010608=25121011234567?";
            ResponseResult swipedSale = Run(swiped);
            Assert.Equal(new[] { "APPROVED", "XXXXXXXXXXXX0608" }, new[] { swipedSale.ResultCode, swipedSale.CardNumber });
            ResponseResult refund = Run(Card("CCREFUND", "PR-SALE", "5.00"));
            Assert.Equal(new[] { "APPROVED", "CCREFUND", "5.00" }, new[] { refund.ResultCode, refund.TransactionType, refund.ApprovedAmount });
        }

        [Fact]
        public void TipAdjustAndVoid_FindTheSaleByItsRecordNumber()
        {
            CardInfo ci = Card("CCSALE", "PR-TIP");
            ResponseResult sale = Run(ci);
            ResponseResult tip = Run(ci.Then(sale, "CCADJUSTTIP"));
            // Tip adjust gives 12.50 + 2.00 = 14.50 and keeps the sale's RefNum.
            Assert.Equal(new[] { "APPROVED", "14.50", sale.RefNum }, new[] { tip.ResultCode, tip.ApprovedAmount, tip.RefNum });
            Assert.Equal("APPROVED", Run(ci.Then(sale, "CCVOID")).ResultCode);
        }

        [Fact]
        public void Batch_SummaryAndClose()
        {
            CardInfo ci = Card("CCSALE", "PR-BATCH", "10.00");
            ci.Gratuity = "1.00";
            // A 10.00 sale with a 1.00 tip makes 11.00 of sales, and a 4.00 refund leaves a net
            // total of 7.00 over 2 items.
            Run(ci.Then(Run(ci), "CCADJUSTTIP"));
            ci.Amount = "4.00";
            Run(ci.Then(new ResponseResult(), "CCREFUND"));
            ResponseResult summary = Run(ci.Then(new ResponseResult(), "BATCHSUMMARY"));
            Assert.Equal(new[] { "2", "7.00", "11.00", "4.00" }, new[] { summary.TotalItemCount, summary.TotalAmount, summary.CCSaleAmount, summary.CCRefundAmount });
            Assert.Equal("7.00", Run(ci.Then(new ResponseResult(), "BATCHCLOSE")).TotalAmount);
            Assert.Equal("0", Run(ci.Then(new ResponseResult(), "BATCHSUMMARY")).TotalItemCount);
        }

        [Fact]
        public void UnknownCommandAndUnreachableTerminal()
        {
            // A command the terminal does not know gives ERROR. A port with no listener gives
            // CONNECTIONERROR.
            Assert.Equal("ERROR", Run(Card("CCAUTH", "PR-ERR")).ResultCode);
            CardInfo away = Card("CCSALE", "PR-ERR");
            away.Port = StandIn.FreePort().ToString();
            Assert.Equal("CONNECTIONERROR", Run(away).ResultCode);
            // SSL asked of a terminal that talks plain TCP: the handshake fails.
            CardInfo plain = Card("CCSALE", "PR-ERR");
            plain.OperationMode = "0";
            Assert.Equal("CONNECTIONERROR", Run(plain).ResultCode);
        }

        [Fact]
        public void BatchSummary_InTwoSegmentsWithoutAReceipt_IsReadWhole()
        {
            // Port 0 lets the system pick a free loopback port, which is read back from
            // LocalEndpoint below.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var terminal = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    // One read takes the request. The reply is then written in two parts 300 ms
                    // apart, so the client must keep reading until the closing tag arrives.
                    stream.Read(new byte[4096], 0, 4096);
                    foreach (string part in new[] { "<PLResponse><Command>BATCHSUMMARY</Command><Result>APPROVED</Result>", "<TotalItemCount>3</TotalItemCount></PLResponse>" })
                    {
                        // part.Length is also the byte count, because ASCII writes one byte per
                        // character.
                        stream.Write(Encoding.ASCII.GetBytes(part), 0, part.Length);
                        Thread.Sleep(300);
                    }
                }
            });
            terminal.Start();
            CardInfo ci = Card("BATCHSUMMARY", "PR-SEG");
            ci.Port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            ResponseResult summary = Run(ci);
            // Join waits for the writer thread to finish before the listener stops and the results
            // are checked.
            terminal.Join();
            listener.Stop();
            // Both segments were joined into one reply: TotalItemCount 3 comes from the second
            // part, and with no receipt in the reply Receipt1 stays null.
            Assert.Equal(new[] { "APPROVED", "3", null }, new[] { summary.ResultCode, summary.TotalItemCount, summary.Receipt1 });
        }
    }
}
