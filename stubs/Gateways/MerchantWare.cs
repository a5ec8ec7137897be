// Stand-in for MerchantWare (Merchant Warehouse) v4: the Transport SOAP service (CreateTransaction stages a terminal transaction under
// a transport key), the card terminal's HTTP /pos endpoint (runs a staged transaction with its test card, or cancels what is staged),
// the Credit SOAP service (PostAuthorization, Void, Refund, SettleBatch on the tokens it has issued; the batch totals what it has seen)
// and the Giftcard SOAP service (each card keeps its balance; a sale or tip above the balance is refused).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Gateways
{
    public class MerchantWare
    {
        /// <summary>The one instance behind /transport, /pos, /credit and /giftcard, so that they share what they have seen.</summary>
        public static readonly MerchantWare Host = new MerchantWare();

        static readonly XNamespace TransportNs = "http://transport.merchantware.net/v4/",
            CreditNs = "http://schemas.merchantwarehouse.com/merchantware/40/Credit/", GiftNs = "http://schemas.merchantwarehouse.com/merchantware/40/Giftcard";
        /// <summary>
        /// Every terminal transaction is charged to this one fixed test card in this stub, whereas
        /// a real terminal reports the card actually presented.
        /// </summary>
        const string TerminalCard = "4012000033330026";

        class Txn { public string Token, Type, Card, Cardholder, ValidationKey; public decimal Amount; public bool Voided, Settled; }
        readonly Dictionary<string, Txn> staged = new Dictionary<string, Txn>();
        readonly List<Txn> seen = new List<Txn>();
        /// <summary>
        /// Gift card balances live only in this process's dictionary and start from the amount sent
        /// with ActivateCard, whereas the real service keeps them on its side across runs.
        /// </summary>
        readonly Dictionary<string, decimal> balances = new Dictionary<string, decimal>();
        int next = 1000, batch;

        public string Transport(string body)
        {
            XElement request = Child(Call(body), "request");
            string key = "TK" + ++next;
            staged[key] = new Txn
            {
                Type = ((string)Child(request, "TransactionType")).ToUpperInvariant(), Cardholder = (string)Child(request, "Cardholder"),
                Amount = decimal.Parse((string)Child(request, "Amount"), CultureInfo.InvariantCulture), ValidationKey = "VK" + next,
            };
            Console.WriteLine("transport " + staged[key].Type + " " + staged[key].Amount + " -> " + key);
            return Reply(TransportNs, "CreateTransaction", "TransportKey", key, "ValidationKey", staged[key].ValidationKey);
        }

        /// <summary>The terminal: GET /pos?TransportKey=..&amp;Format=XML runs the staged transaction; /pos?Action=Cancel cancels what is staged.</summary>
        public string Terminal(string query)
        {
            Dictionary<string, string> q = query.TrimStart('?').Split('&').Select(p => p.Split('='))
                .ToDictionary(p => p[0], p => p.Length > 1 ? Uri.UnescapeDataString(p[1]) : "", StringComparer.OrdinalIgnoreCase);
            string value;
            if (q.TryGetValue("Action", out value) && value.Equals("Cancel", StringComparison.OrdinalIgnoreCase))
            {
                int cancelled = staged.Count;
                staged.Clear();
                Console.WriteLine("terminal cancel -> " + cancelled);
                return new XElement("CancelResult", new XElement("Status", cancelled > 0 ? "Cancelled" : "Denied"),
                    new XElement("ResponseMessage", cancelled > 0 ? "TRANSACTION CANCELLED" : "NO TRANSACTION IN PROGRESS"),
                    new XElement("AdditionalParameters", "")).ToString(SaveOptions.DisableFormatting);
            }
            Txn t;
            q.TryGetValue("TransportKey", out value);
            bool ok = staged.TryGetValue(value ?? "", out t);
            // A staged transaction is always approved here, with no card read and no host asked,
            // and the reply below always reports VISA and SWIPE. A real terminal reads the
            // presented card, can decline it, and reports that card's brand and entry mode.
            if (ok)
            {
                staged.Remove(value);
                t.Token = "T" + ++next;
                t.Card = TerminalCard;
                seen.Add(t);
            }
            Console.WriteLine("terminal " + value + " -> " + (ok ? t.Type + " " + t.Amount + " " + t.Token : "unknown key"));
            // The reply's elements in the terminal's order; empty ones are written with an end tag.
            return new XElement("TransactionResult",
                new XElement("Status", ok ? "APPROVED" : "DECLINED"),
                new XElement("AmountApproved", ok ? Money(t.Amount) : "0.00"),
                new XElement("AuthorizationCode", ok ? t.Token.Substring(1).PadLeft(6, '0') : ""),
                new XElement("Cardholder", t?.Cardholder ?? ""),
                new XElement("AccountNumber", ok ? Mask(t.Card) : ""),
                new XElement("PaymentType", ok ? "VISA" : ""),
                new XElement("EntryMode", ok ? "SWIPE" : ""),
                new XElement("ErrorMessage", ok ? "" : "INVALID TRANSPORT KEY"),
                new XElement("Token", ok ? t.Token : ""),
                new XElement("TransactionDate", DateTime.Now.ToString("M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture)),
                new XElement("TransactionType", ok ? t.Type : ""),
                new XElement("ResponseType", "SINGLE"),
                new XElement("ValidationKey", ok ? t.ValidationKey : ""),
                new XElement("AdditionalParameters", new XElement("SignatureData", ""),
                    new XElement("AmountDetails", new XElement("UserTip", "0.00"), new XElement("Cashback", "0.00"),
                        new XElement("Donation", "0.00"), new XElement("Surcharge", "0.00")))).ToString(SaveOptions.DisableFormatting);
        }

        public string Credit(string body)
        {
            XElement call = Call(body);
            string op = call.Name.LocalName;
            if (op == "SettleBatch")
            {
                List<Txn> open = seen.Where(x => x.Type != "GIFT" && !x.Voided && !x.Settled && x.Type != "PREAUTH").ToList();
                open.ForEach(x => x.Settled = true);
                decimal total = open.Sum(x => x.Type == "REFUND" ? -x.Amount : x.Amount);
                Console.WriteLine("credit SettleBatch -> " + open.Count + " " + total);
                return Reply(CreditNs, op, "AuthorizationCode", "B" + ++batch, "BatchAmount", Money(total), "BatchStatus", "SUCCESS",
                    "Token", batch.ToString(), "TransactionDate", DateTime.Now.ToString("s"), "TransactionCount", open.Count.ToString());
            }
            Txn orig = Find(call, "token"), t = null;
            string refusal = null;
            if (orig == null || orig.Type == "GIFT" || orig.Settled || orig.Voided)
                refusal = "INVALID TOKEN";
            else if (op == "Void")
                orig.Voided = true;
            else if (op == "PostAuthorization" && orig.Type != "REFUND")
            {
                orig.Voided = true;
                t = new Txn { Type = "POSTAUTH", Amount = Amount(call, "amount") ?? orig.Amount };
            }
            else if (op == "Refund" && orig.Type != "REFUND" && (Amount(call, "overrideAmount") ?? orig.Amount) <= orig.Amount)
                t = new Txn { Type = "REFUND", Amount = Amount(call, "overrideAmount") ?? orig.Amount };
            else
                refusal = op == "Refund" ? "REFUND EXCEEDS ORIGINAL" : "NOT SUPPORTED FOR THIS TRANSACTION";
            if (t != null)
            {
                t.Token = "T" + ++next;
                t.Card = orig.Card;
                t.Cardholder = orig.Cardholder;
                seen.Add(t);
            }
            Txn shown = t ?? orig;
            Console.WriteLine("credit " + op + " " + Child(call, "token")?.Value + " -> " + (refusal ?? "approved " + shown.Amount));
            if (refusal != null)
                return Reply(CreditNs, op, "Amount", "0.00", "ApprovalStatus", "DECLINED", "ErrorMessage", refusal,
                    "InvoiceNumber", (string)Child(call, "invoiceNumber"), "TransactionDate", DateTime.Now.ToString("s"));
            return Reply(CreditNs, op, "Amount", Money(shown.Amount), "ApprovalStatus", "APPROVED",
                "AuthorizationCode", shown.Token.Substring(1).PadLeft(6, '0'), "Cardholder", shown.Cardholder, "CardNumber", Mask(shown.Card),
                "InvoiceNumber", (string)Child(call, "invoiceNumber"), "Token", shown.Token, "TransactionDate", DateTime.Now.ToString("s"));
        }

        public string Giftcard(string body)
        {
            XElement call = Call(body);
            string op = call.Name.LocalName, card = Pan((string)Child(call, "trackData") ?? (string)Child(call, "cardNumber"));
            decimal amount = Amount(call, "amount") ?? 0, balance;
            Txn orig = Find(call, "token");
            if (orig != null) card = orig.Card;
            bool known = card != null && balances.TryGetValue(card, out balance);
            string refusal = null;
            switch (op.Replace("Keyed", ""))
            {
                case "ActivateCard":
                    if (known || card == null) refusal = "CARD ALREADY ACTIVE";
                    else balances[card] = amount;
                    break;
                case "AddValue":
                    if (!known) refusal = "CARD NOT ACTIVE";
                    else balances[card] += amount;
                    break;
                case "Sale":
                    if (!known) refusal = "CARD NOT ACTIVE";
                    else if (balances[card] < amount) refusal = "INSUFFICIENT FUNDS";
                    else { balances[card] -= amount; seen.Add(orig = new Txn { Type = "GIFT", Token = "G" + ++next, Card = card, Amount = amount }); }
                    break;
                case "VoidSale":
                    if (orig == null || orig.Type != "GIFT" || orig.Voided) refusal = "INVALID TOKEN";
                    else { orig.Voided = true; balances[card] += amount = orig.Amount; }
                    break;
                case "ApplyTip":
                    if (orig == null || orig.Type != "GIFT" || orig.Voided) refusal = "INVALID TOKEN";
                    else if (balances[card] < amount) refusal = "INSUFFICIENT FUNDS";
                    else { balances[card] -= amount; orig.Amount += amount; }
                    break;
                case "BalanceInquiry":
                    if (!known) refusal = "CARD NOT ACTIVE";
                    break;
                default:
                    throw new NotSupportedException(op);
            }
            string left = card != null && balances.ContainsKey(card) ? Money(balances[card]) : null;
            Console.WriteLine("giftcard " + op + " " + card + " " + amount + " -> " + (refusal ?? "approved") + ", balance " + left);
            return Reply(GiftNs, op, "Amount", op.StartsWith("BalanceInquiry") ? null : Money(refusal == null ? amount : 0),
                "ApprovalStatus", refusal == null ? "APPROVED" : "DECLINED", "CardBalance", left, "CardNumber", card == null ? null : Mask(card),
                "ErrorMessage", refusal, "ResponseMessage", refusal ?? "APPROVED",
                "Token", refusal == null && orig != null ? orig.Token : null, "TransactionDate", DateTime.Now.ToString("s"));
        }

        static XElement Call(string body)
        {
            return XDocument.Parse(body).Root.Element(WorldPay.SoapEnv + "Body").Elements().First();
        }

        static XElement Child(XElement e, string name)
        {
            return e?.Elements().FirstOrDefault(x => x.Name.LocalName == name);
        }

        Txn Find(XElement call, string name)
        {
            string token = (string)Child(call, name);
            return seen.LastOrDefault(x => x.Token == token);
        }

        static decimal? Amount(XElement call, string name)
        {
            string s = (string)Child(call, name);
            return string.IsNullOrEmpty(s) ? (decimal?)null : decimal.Parse(s, CultureInfo.InvariantCulture);
        }

        /// <summary>The card number of keyed digits or of swiped track data (";PAN=..." or "%BPAN^...").</summary>
        static string Pan(string data)
        {
            string pan = data == null ? "" : new string(data.TrimStart('%', 'B', 'b', ';').TakeWhile(char.IsDigit).ToArray());
            return pan.Length == 0 ? null : pan;
        }

        static string Money(decimal amount) { return amount.ToString("0.00", CultureInfo.InvariantCulture); }

        static string Mask(string card) { return new string('*', Math.Max(0, card.Length - 4)) + card.Substring(Math.Max(0, card.Length - 4)); }

        /// <summary>A doc/literal reply: OpResponse/OpResult with the given name/value pairs (null values left out).</summary>
        static string Reply(XNamespace ns, string op, params string[] fields)
        {
            XElement result = new XElement(ns + (op + "Result"));
            for (int i = 0; i + 1 < fields.Length; i += 2)
                if (fields[i + 1] != null) result.Add(new XElement(ns + fields[i], fields[i + 1]));
            return WorldPay.Envelope(new XElement(ns + (op + "Response"), result));
        }
    }
}
