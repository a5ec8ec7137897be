// Stand-in for the Precidia (POSLynx) card terminal that ProcessPrecidia reaches over TCP: one PLRequest in, one PLResponse
// out, then the connection closes. Sales and refunds are approved for their amount (a keyed number must pass the Luhn check),
// voids and tip adjusts find the earlier transaction by its RecNum, and the batch of each ClientMAC is totalled and closed
// from the transactions seen while this program runs. Every reply carries a Receipt. Plain TCP only; no TLS here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Gateways
{
    public class Precidia
    {
        class Tran { public string RecNum, Auth, Card, Input; public bool Refund; public decimal Amount, Gratuity; }

        readonly Dictionary<string, List<Tran>> batches = new Dictionary<string, List<Tran>>();
        int lastRecNum;

        /// <summary>Listens on 127.0.0.1:port on a background thread; each connection is served on the thread pool.</summary>
        public void Start(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on tcp://127.0.0.1:" + port + "/ (precidia)");
            new Thread(() => { while (true) { TcpClient c = listener.AcceptTcpClient(); ThreadPool.QueueUserWorkItem(_ => Serve(c)); } }) { IsBackground = true }.Start();
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                // The client sends no end marker but the closing tag and then waits, so a request that never completes is answered after a second.
                client.ReceiveTimeout = 1000;
                StringBuilder request = new StringBuilder();
                byte[] buffer = new byte[8192];
                try
                {
                    int n;
                    while (!request.ToString().Contains("</PLRequest>") && (n = stream.Read(buffer, 0, buffer.Length)) > 0)
                        request.Append(Encoding.ASCII.GetString(buffer, 0, n));
                }
                catch (System.IO.IOException) { }
                string reply;
                lock (batches)
                    reply = Handle(request.ToString());
                byte[] bytes = Encoding.ASCII.GetBytes(reply);
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        public string Handle(string request)
        {
            XElement req;
            try { req = XElement.Parse(request); }
            catch (System.Xml.XmlException) { return Reply("", "ERROR", "INVALID REQUEST", null); }
            Func<string, string> v = name => (string)req.Element(name) ?? "";
            string command = v("Command"), mac = v("ClientMAC");
            if (!batches.ContainsKey(mac))
                batches[mac] = new List<Tran>();
            List<Tran> batch = batches[mac];
            decimal amount = 0, gratuity;
            Tran t;
            switch (command)
            {
                case "CCSALE":
                case "CCREFUND":
                    // Any positive amount is approved here without asking a card network, so a
                    // sale or refund is never declined for funds, limits or an expired card, as a
                    // live authorization can be.
                    if (!decimal.TryParse(v("Amount"), NumberStyles.Number, CultureInfo.InvariantCulture, out amount) || amount <= 0)
                        return Reply(command, "DECLINED", "INVALID AMOUNT", null);
                    string card = v("CardNumber") != "" ? v("CardNumber") : v("Track2").Split('=')[0].TrimStart(';');
                    if (v("CardNumber") != "" && !Luhn(card))
                        return Reply(command, "DECLINED", "INVALID CARD NUMBER", null);
                    t = new Tran { RecNum = (++lastRecNum).ToString("D6"), Card = card, Input = v("Input"), Refund = command == "CCREFUND", Amount = amount };
                    // The authorization code is made from the record counter, so the 7th
                    // transaction gives P00007, and refunds get none; a live approval carries the
                    // code the card issuer returns.
                    t.Auth = t.Refund ? "" : "P" + (lastRecNum % 100000).ToString("D5");
                    batch.Add(t);
                    return Reply(command, "APPROVED", "APPROVED", t, v("Id"));
                case "CCVOID":
                case "CCADJUSTTIP":
                    t = batch.FirstOrDefault(x => x.RecNum == v("RecNum") && (command == "CCVOID" || !x.Refund));
                    if (t == null)
                        return Reply(command, "DECLINED", "RECORD NOT FOUND", null);
                    if (command == "CCVOID")
                        batch.Remove(t);
                    else if (decimal.TryParse(v("Gratuity"), NumberStyles.Number, CultureInfo.InvariantCulture, out gratuity) && gratuity >= 0)
                        t.Gratuity = gratuity;
                    else
                        return Reply(command, "DECLINED", "INVALID GRATUITY", null);
                    return Reply(command, "APPROVED", command == "CCVOID" ? "VOIDED" : "TIP ADJUSTED", t, v("Id"));
                case "BATCHSUMMARY":
                case "BATCHCLOSE":
                    XElement totals = Totals(batch);
                    if (command == "BATCHCLOSE")
                        batch.Clear();
                    totals.Add(Receipt(new[] { command }.Concat(totals.Elements().Skip(2).Select(e => e.Name.LocalName + " " + e.Value)).ToArray()));
                    return totals.ToString(SaveOptions.DisableFormatting);
                default:
                    return Reply(command, "ERROR", "INVALID COMMAND", null);
            }
        }

        static XElement Totals(List<Tran> batch)
        {
            Func<bool, IEnumerable<Tran>> of = refund => batch.Where(t => t.Refund == refund);
            Func<IEnumerable<Tran>, decimal> sum = ts => ts.Sum(t => t.Amount + t.Gratuity);
            return new XElement("PLResponse", new XElement("Result", "APPROVED"), new XElement("ResultText", "OK"),
                new XElement("TotalItemCount", batch.Count), new XElement("TotalAmount", Money(sum(of(false)) - sum(of(true)))),
                new XElement("CCSaleCount", of(false).Count()), new XElement("CCSaleAmount", Money(sum(of(false)))),
                new XElement("CCRefundCount", of(true).Count()), new XElement("CCRefundAmount", Money(sum(of(true)))));
        }

        static string Reply(string command, string result, string text, Tran t, string id = "")
        {
            DateTime now = DateTime.Now;
            XElement r = new XElement("PLResponse", new XElement("Command", command), new XElement("Id", id), new XElement("Result", result), new XElement("ResultText", text));
            if (t != null)
            {
                string masked = t.Card.Length > 4 ? new string('X', t.Card.Length - 4) + t.Card.Substring(t.Card.Length - 4) : "XXXX";
                r.Add(new XElement("Authorization", t.Auth), new XElement("RecNum", t.RecNum), new XElement("RefData", "R" + t.RecNum),
                    new XElement("AuthAmt", Money(t.Amount + t.Gratuity)), new XElement("CardNumber", masked), new XElement("CardType", Brand(t.Card)),
                    new XElement("InputMethod", t.Input), new XElement("TransactionDate", now.ToString("MMddyy")), new XElement("TransactionTime", now.ToString("HHmmss")));
                r.Add(Receipt(command, "CARD " + masked, "AMOUNT " + Money(t.Amount), "TIP " + Money(t.Gratuity), "TOTAL " + Money(t.Amount + t.Gratuity), "AUTH " + t.Auth, "REC " + t.RecNum, result));
            }
            else
                r.Add(Receipt(command, result, text));
            return r.ToString(SaveOptions.DisableFormatting);
        }

        static XElement Receipt(params string[] lines)
        {
            return new XElement("Receipt", lines.Select((l, i) => new XElement("Receipt" + (i + 1), l)));
        }

        static bool Luhn(string number)
        {
            if (number.Length < 12 || !number.All(char.IsDigit))
                return false;
            int sum = 0;
            for (int i = 0; i < number.Length; i++)
            {
                int d = number[number.Length - 1 - i] - '0';
                sum += i % 2 == 1 ? (d * 2 > 9 ? d * 2 - 9 : d * 2) : d;
            }
            return sum % 10 == 0;
        }

        internal static string Brand(string card)
        {
            switch (card.Length > 0 ? card[0] : ' ')
            {
                case '4': return "VISA";
                case '5': return "MASTERCARD";
                case '3': return "AMEX";
                case '6': return "DISCOVER";
                default: return "";
            }
        }

        static string Money(decimal d) { return d.ToString("0.00", CultureInfo.InvariantCulture); }
    }
}
