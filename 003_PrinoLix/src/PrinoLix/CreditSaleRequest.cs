/*
 * Turns one CardInfo into a GMF credit transaction message and renders it as XML text. The
 * constructor reads CardInfo strings and maps them onto the generated Rapid Connect types. It
 * always builds a common group and a card group. It adds additional-amount, customer, card-brand
 * and original-authorization groups only when the transaction type, card type, voice-approval flag
 * and null checks call for them. It finishes by placing the CreditRequestDetails into the
 * GMFMessageVariants field. GetXMLData serializes that field. GetClientRef is a static string
 * helper that needs no instance.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using Firstdata.RapidConnect.Datawire.Xml;

namespace PrinoLix
{
    public class CreditSaleRequest
    {
        /// <summary>
        /// Root object that GetXMLData serializes; its Item is set only as the last step of the
        /// constructor.
        /// </summary>
        private GMFMessageVariants gmfMsgVar = new GMFMessageVariants();
        /// <summary>
        /// Collects every group the constructor builds. The field initializer runs before the
        /// constructor body, so the groups can be attached to it as they are built.
        /// </summary>
        private CreditRequestDetails creditReq = new CreditRequestDetails();
        /// <summary>
        /// cardInfo must be non-null, and m_tenderType, m_tranType and CardType must be non-null,
        /// because ToUpper or ToLower is called on them directly and would throw a
        /// NullReferenceException otherwise.
        /// </summary>
        public CreditSaleRequest(CardInfo cardInfo)
        {
            // Common Information
            CommonGrp cardReq = new CommonGrp();
            // Fill Request

            switch (cardInfo.m_tenderType.ToUpper())
            {
                // Only "CREDIT" in any letter case sets PymtType. Any other tender leaves the enum
                // at its default value, which is still emitted because PymtTypeSpecified is set
                // true afterwards; XmlSerializer writes a field only when its matching Specified
                // flag is true.
                case "CREDIT":
                    cardReq.PymtType = PymtTypeType.Credit;
                    break;
            }
            // PymtTypeSpecified
            cardReq.PymtTypeSpecified = true;

            // m_tranType is compared upper-cased, so "sale" and "Sale" both match. An unlisted
            // value leaves TxnType at its default while TxnTypeSpecified is still set true. The
            // same string later selects the Authorization and Completion branches.
            switch (cardInfo.m_tranType.ToUpper())
            {
                case "SALE":
                    cardReq.TxnType = TxnTypeType.Sale;
                    break;
                case "REFUND":
                    cardReq.TxnType = TxnTypeType.Refund;
                    break;
                case "AUTHORIZATION":
                    cardReq.TxnType = TxnTypeType.Authorization;
                    break;
                case "COMPLETION":
                    cardReq.TxnType = TxnTypeType.Completion;
                    break;
                case "BALANCEINQUIRY":
                    cardReq.TxnType = TxnTypeType.BalanceInquiry;
                    break;
            }

            cardReq.TxnTypeSpecified = true;
            cardReq.LocalDateTime = cardInfo.LocalDateTime;
            cardReq.TrnmsnDateTime = cardInfo.TrnmsnDateTime;
            cardReq.STAN = cardInfo.STAN;
            // RefNum and OrderNum both receive cardInfo.OrderNum.
            cardReq.RefNum = cardInfo.OrderNum;
            cardReq.OrderNum = cardInfo.OrderNum;
            cardReq.TPPID = cardInfo.ProjectID;
            cardReq.TermID = cardInfo.TerminalID;
            cardReq.MerchID = cardInfo.MerchantID;
            cardReq.MerchCatCode = cardInfo.MerchCatCode;
            cardReq.POSEntryMode = cardInfo.POSEntryMode;

            // Matching is on exact two-character strings. For example "0" or " 00" matches no case
            // and leaves POSCondCode at its default, yet POSCondCodeSpecified is still set true.
            // Values such as "07" have no case.
            switch (cardInfo.POSCondCode)
            {
                case "00": cardReq.POSCondCode = POSCondCodeType.Item00; break;
                case "01": cardReq.POSCondCode = POSCondCodeType.Item01; break;
                case "02": cardReq.POSCondCode = POSCondCodeType.Item02; break;
                case "03": cardReq.POSCondCode = POSCondCodeType.Item03; break;
                case "04": cardReq.POSCondCode = POSCondCodeType.Item04; break;
                case "05": cardReq.POSCondCode = POSCondCodeType.Item05; break;
                case "06": cardReq.POSCondCode = POSCondCodeType.Item06; break;
                case "08": cardReq.POSCondCode = POSCondCodeType.Item08; break;
                case "59": cardReq.POSCondCode = POSCondCodeType.Item59; break;
                case "71": cardReq.POSCondCode = POSCondCodeType.Item71; break;
            }
            cardReq.POSCondCodeSpecified = true;

            // Same exact two-digit matching as above; "19" has no case, and an unmatched value
            // still serializes the default because TermCatCodeSpecified is set true.
            switch (cardInfo.TermCatCode)
            {
                case "00": cardReq.TermCatCode = TermCatCodeType.Item00; break;
                case "01": cardReq.TermCatCode = TermCatCodeType.Item01; break;
                case "02": cardReq.TermCatCode = TermCatCodeType.Item02; break;
                case "03": cardReq.TermCatCode = TermCatCodeType.Item03; break;
                case "04": cardReq.TermCatCode = TermCatCodeType.Item04; break;
                case "05": cardReq.TermCatCode = TermCatCodeType.Item05; break;
                case "06": cardReq.TermCatCode = TermCatCodeType.Item06; break;
                case "07": cardReq.TermCatCode = TermCatCodeType.Item07; break;
                case "08": cardReq.TermCatCode = TermCatCodeType.Item08; break;
                case "09": cardReq.TermCatCode = TermCatCodeType.Item09; break;
                case "10": cardReq.TermCatCode = TermCatCodeType.Item10; break;
                case "11": cardReq.TermCatCode = TermCatCodeType.Item11; break;
                case "12": cardReq.TermCatCode = TermCatCodeType.Item12; break;
                case "13": cardReq.TermCatCode = TermCatCodeType.Item13; break;
                case "14": cardReq.TermCatCode = TermCatCodeType.Item14; break;
                case "15": cardReq.TermCatCode = TermCatCodeType.Item15; break;
                case "16": cardReq.TermCatCode = TermCatCodeType.Item16; break;
                case "17": cardReq.TermCatCode = TermCatCodeType.Item17; break;
                case "18": cardReq.TermCatCode = TermCatCodeType.Item18; break;
                case "20": cardReq.TermCatCode = TermCatCodeType.Item20; break;
                case "21": cardReq.TermCatCode = TermCatCodeType.Item21; break;
                case "22": cardReq.TermCatCode = TermCatCodeType.Item22; break;
                case "23": cardReq.TermCatCode = TermCatCodeType.Item23; break;
                case "24": cardReq.TermCatCode = TermCatCodeType.Item24; break;
            }
            cardReq.TermCatCodeSpecified = true;

            // Only "00" through "11" are recognised; anything else keeps the default value, which
            // is then emitted.
            switch (cardInfo.TermEntryCapablt)
            {
                case "00": cardReq.TermEntryCapablt = TermEntryCapabltType.Item00; break;
                case "01": cardReq.TermEntryCapablt = TermEntryCapabltType.Item01; break;
                case "02": cardReq.TermEntryCapablt = TermEntryCapabltType.Item02; break;
                case "03": cardReq.TermEntryCapablt = TermEntryCapabltType.Item03; break;
                case "04": cardReq.TermEntryCapablt = TermEntryCapabltType.Item04; break;
                case "05": cardReq.TermEntryCapablt = TermEntryCapabltType.Item05; break;
                case "06": cardReq.TermEntryCapablt = TermEntryCapabltType.Item06; break;
                case "07": cardReq.TermEntryCapablt = TermEntryCapabltType.Item07; break;
                case "08": cardReq.TermEntryCapablt = TermEntryCapabltType.Item08; break;
                case "09": cardReq.TermEntryCapablt = TermEntryCapabltType.Item09; break;
                case "10": cardReq.TermEntryCapablt = TermEntryCapabltType.Item10; break;
                case "11": cardReq.TermEntryCapablt = TermEntryCapabltType.Item11; break;
            }
            cardReq.TermEntryCapabltSpecified = true;
            
            // Fill Request
            cardReq.TxnAmt = cardInfo.Amount;
            // Amount and currency are copied unchanged with no validation or formatting here.
            cardReq.TxnCrncy = cardInfo.TxnCrncy;

            // This field takes single-character codes "0" to "3", unlike the two-digit fields
            // above; "00" would match nothing.
            switch (cardInfo.TermLocInd)
            {
                case "0": cardReq.TermLocInd = TermLocIndType.Item0; break;
                case "1": cardReq.TermLocInd = TermLocIndType.Item1; break;
                case "2": cardReq.TermLocInd = TermLocIndType.Item2; break;
                case "3": cardReq.TermLocInd = TermLocIndType.Item3; break;
            }
            // TermLocIndSpecified
            cardReq.TermLocIndSpecified = true;

            // Only "0" and "1" are mapped; any other value emits the default because
            // CardCaptCapSpecified is forced true.
            switch (cardInfo.CardCaptCap)
            {
                case "0": cardReq.CardCaptCap = CardCaptCapType.Item0; break;
                case "1": cardReq.CardCaptCap = CardCaptCapType.Item1; break;
            }
            // CardCaptCapSpecified
            cardReq.CardCaptCapSpecified = true;

            cardReq.GroupID = cardInfo.GroupID;
            // CommonGrp is attached now. Everything after this point adds to separate groups.
            creditReq.CommonGrp = cardReq;

            // Card Information
            CardGrp cardInfoReq = new CardGrp();
            // Fill Request
            if (cardInfo.m_CardUse == CardUse.Swipe)
            {
                // A swiped card sends only Track2Data. Any other CardUse sends the account number
                // and expiry date instead, so the two forms are never sent together.
                cardInfoReq.Track2Data = cardInfo.Track2Data;
            }
            else
            {
                cardInfoReq.AcctNum = cardInfo.CardNumber;
                cardInfoReq.CardExpiryDate = cardInfo.ExpDate;
            }

            // CardType is lower-cased here, but the brand checks further down upper-case the same
            // string. For example "Visa" matches both "visa" here and "VISA" below. "prepaid
            // closed loop" must keep its single spaces to match.
            switch (cardInfo.CardType.ToLower())
            {
                case "amex":
                    cardInfoReq.CardType = CardTypeType.Amex;
                    break;
                case "diners":
                        cardInfoReq.CardType = CardTypeType.Diners;
                    break;
                case "mastercard":
                    cardInfoReq.CardType = CardTypeType.MasterCard;
                    break;
                case "jcb":
                    cardInfoReq.CardType = CardTypeType.JCB;
                    break;
                case "discover":
                    cardInfoReq.CardType = CardTypeType.Discover;
                    break;
                case "visa":
                    cardInfoReq.CardType = CardTypeType.Visa;
                    break;
                case "prepaid closed loop":
                    cardInfoReq.CardType = CardTypeType.PPayCL;
                    break;
            }
            // CardTypeSpecified
            cardInfoReq.CardTypeSpecified = true;
            // CardTypeSpecified is true even when no brand matched, so an unknown card type
            // serializes the enum default.
            creditReq.CardGrp = cardInfoReq;
            
            // Addtional Information for Authorization
            if (cardInfo.m_tranType.ToUpper() == "AUTHORIZATION")
            {
                // An authorization carries a single additional-amount entry holding only the
                // partial-approval capability flag, with no amount.
                AddtlAmtGrp addtlAmtTagInfo = new AddtlAmtGrp();
//              Fill Request 
                switch (cardInfo.PartAuthrztnApprvlCapablt)
                {
                    case "0": addtlAmtTagInfo.PartAuthrztnApprvlCapablt = PartAuthrztnApprvlCapabltType.Item0; break;
                    case "1": addtlAmtTagInfo.PartAuthrztnApprvlCapablt = PartAuthrztnApprvlCapabltType.Item1; break;
                }
                addtlAmtTagInfo.PartAuthrztnApprvlCapabltSpecified = true;

                AddtlAmtGrp[] addtlAmtTag = { addtlAmtTagInfo };
                creditReq.AddtlAmtGrp = addtlAmtTag;
            }
            else if (cardInfo.m_tranType.ToUpper() == "COMPLETION")
            {
                // A completion always sends two entries. Both carry the same AddAmt and TxnCrncy
                // and differ only in type, taken from AddAmtType and AddAmtType2. For example, an
                // AddAmt of 1000 with "FirstAuthAmt" and "TotalAuthAmt" produces two groups of
                // 1000 each. Type strings are matched case-sensitively.
                AddtlAmtGrp[] addtlAmtTag = new AddtlAmtGrp[2];
                AddtlAmtGrp addtlAmtTagInfo = new AddtlAmtGrp();
                addtlAmtTagInfo.AddAmt = cardInfo.AddAmt;
                addtlAmtTagInfo.AddAmtCrncy = cardInfo.TxnCrncy;
                switch (cardInfo.AddAmtType)
                {
                    case "FirstAuthAmt": addtlAmtTagInfo.AddAmtType = AddAmtTypeType.FirstAuthAmt; break;
                    case "TotalAuthAmt": addtlAmtTagInfo.AddAmtType = AddAmtTypeType.TotalAuthAmt; break;
                    case "Cashback": addtlAmtTagInfo.AddAmtType = AddAmtTypeType.Cashback; break;
                    case "Surchrg": addtlAmtTagInfo.AddAmtType = AddAmtTypeType.Surchrg; break;
                }
                addtlAmtTagInfo.AddAmtTypeSpecified = true;
                addtlAmtTag[0] = addtlAmtTagInfo;

                // A fresh instance is required here because element 0 holds a reference to the
                // previous object; reusing it would overwrite the first entry with the second
                // type.
                addtlAmtTagInfo = new AddtlAmtGrp();
                addtlAmtTagInfo.AddAmt = cardInfo.AddAmt;
                addtlAmtTagInfo.AddAmtCrncy = cardInfo.TxnCrncy;
                switch (cardInfo.AddAmtType2)
                {
                    case "FirstAuthAmt": addtlAmtTagInfo.AddAmtType = AddAmtTypeType.FirstAuthAmt; break;
                    case "TotalAuthAmt": addtlAmtTagInfo.AddAmtType = AddAmtTypeType.TotalAuthAmt; break;
                    case "Cashback": addtlAmtTagInfo.AddAmtType = AddAmtTypeType.Cashback; break;
                    case "Surchrg": addtlAmtTagInfo.AddAmtType = AddAmtTypeType.Surchrg; break;
                }
                addtlAmtTagInfo.AddAmtTypeSpecified = true;
                addtlAmtTag[1] = addtlAmtTagInfo;
                // Assign Additional Amount Group
                creditReq.AddtlAmtGrp = addtlAmtTag;
            }
            // End Additional Amount Group

            // Start Get Customer Information Group
            CustInfoGrp customerInfo = new CustInfoGrp();
            // The customer group is attached only when both Street and Zipcode are non-null. Empty
            // strings still pass the check; if either value is null, CustInfoGrp stays unset.
            if (cardInfo.Street != null && cardInfo.Zipcode != null)
            {
                customerInfo.AVSBillingAddr = cardInfo.Street;
                customerInfo.AVSBillingPostalCode = cardInfo.Zipcode;
                creditReq.CustInfoGrp = customerInfo;
            }

            // Start Specific Card Data for Visa
            if (cardInfo.CardType.ToUpper() == "VISA")
            {
                // Voice-approved transactions get no Visa group; their original authorization data
                // goes into OrigAuthGrp below instead.
                if (cardInfo.IsVoiceApprove == false)
                {
                    VisaGrp vi = new VisaGrp();
                    // Authorizations and completions get transaction-specific fields. Every other
                    // transaction type, such as sale or refund, falls to the else branch and gets
                    // only VisaBID and VisaAUAR.
                    if (cardInfo.m_tranType.ToUpper() == "AUTHORIZATION" || cardInfo.m_tranType.ToUpper() == "COMPLETION") // extra fields for authorization are required
                    {
                        // A null ACI leaves ACI out entirely. A non-null but unrecognised value,
                        // compared upper-cased, keeps the enum default and is still emitted
                        // because ACISpecified is set.
                        if (cardInfo.ACI != null)
                        {
                            switch (cardInfo.ACI.ToUpper())
                            {
                                case "Y": vi.ACI = ACIType.Y; break;
                                case "R": vi.ACI = ACIType.R; break;
                                case "A": vi.ACI = ACIType.A; break;
                                case "C": vi.ACI = ACIType.C; break;
                                case "E": vi.ACI = ACIType.E; break;
                                case "F": vi.ACI = ACIType.F; break;
                                case "K": vi.ACI = ACIType.K; break;
                                case "N": vi.ACI = ACIType.N; break;
                                case "R1": vi.ACI = ACIType.R1; break;
                                case "S": vi.ACI = ACIType.S; break;
                                case "T": vi.ACI = ACIType.T; break;
                                case "U": vi.ACI = ACIType.U; break;
                                case "V": vi.ACI = ACIType.V; break;
                                case "W": vi.ACI = ACIType.W; break;
                            }
                            vi.ACISpecified = true;
                        }
                        if (cardInfo.m_tranType.ToUpper() == "AUTHORIZATION")
                        {
                            switch (cardInfo.TaxAmtCapablt)
                            {
                                case "0": vi.TaxAmtCapablt = TaxAmtCapabltType.Item0; break;
                                case "1": vi.TaxAmtCapablt = TaxAmtCapabltType.Item1; break;
                            }
                            vi.TaxAmtCapabltSpecified = true;
                            // An empty VisaBID is sent as a single space and an empty VisaAUAR as
                            // twelve zeros. A null value is not equal to "", so it is copied
                            // through as null.
                            if (cardInfo.VisaBID == "")
                                vi.VisaBID = " ";
                            else
                                vi.VisaBID = cardInfo.VisaBID;
                            if (cardInfo.VisaAUAR == "")
                                vi.VisaAUAR = "000000000000";
                            else
                                vi.VisaAUAR = cardInfo.VisaAUAR; 
                        }
                        if (cardInfo.m_tranType.ToUpper() == "COMPLETION")
                        {
                            // A completion echoes the original Visa transaction ID.
                            // CardLevelResult is skipped only when it is the empty string; null is
                            // still assigned.
                            vi.TransID = cardInfo.OrigTransID; 
                            if (cardInfo.CardLevelResult != "")
                                vi.CardLevelResult = cardInfo.CardLevelResult; 
                        }
                    }
                    else
                    {
                        // Same defaulting as in the authorization branch: "" becomes " " for
                        // VisaBID and "000000000000" for VisaAUAR.
                        if (cardInfo.VisaBID == "")
                            vi.VisaBID = " ";
                        else
                            vi.VisaBID = cardInfo.VisaBID;
                        if (cardInfo.VisaAUAR == "")
                            vi.VisaAUAR = "000000000000";
                        else
                            vi.VisaAUAR = cardInfo.VisaAUAR; 
                    }
                    // Item holds one brand-specific group. The brand blocks that follow also
                    // assign Item, but each tests a different CardType value, so at most one of
                    // them runs for a given card.
                    creditReq.Item = vi;
                }
            }

            // Start Specific Card Data for Discover, Diners and JCB 
            if ((cardInfo.CardType.ToUpper() == "DISCOVER" || cardInfo.CardType.ToUpper() == "DINERS" || cardInfo.CardType.ToUpper() == "JCB") && cardInfo.m_tranType.ToUpper() == "COMPLETION")
            {
                if (cardInfo.IsVoiceApprove == false)
                {
                    // Discover, Diners and JCB completions copy the six Disc fields exactly as
                    // supplied, including nulls.
                    DSGrp ds = new DSGrp();
                    ds.DiscProcCode = cardInfo.DiscProcCode;
                    ds.DiscPOSEntry = cardInfo.DiscPOSEntry;
                    ds.DiscRespCode = cardInfo.DiscRespCode;
                    ds.DiscPOSData = cardInfo.DiscPOSData;
                    ds.DiscTransQualifier = cardInfo.DiscTransQualifier;
                    ds.DiscNRID = cardInfo.DiscNRID;
                    creditReq.Item = ds;
                }
            }
  
            // Start Specific Card Data for Amex
            if (cardInfo.CardType.ToUpper() == "AMEX" && cardInfo.m_tranType.ToUpper() == "COMPLETION")
            {
                if (cardInfo.IsVoiceApprove == false)
                {
                    // Amex completions that were not voice-approved send the POS data and
                    // transaction ID as supplied.
                    AmexGrp amex = new AmexGrp();
                    amex.AmExPOSData = cardInfo.AmExPOSData ;
                    amex.AmExTranID = cardInfo.AmExTranID;
                    creditReq.Item = amex;
                }
            }
            // End Specific Card Data for Amex   
          
            if (cardInfo.CardType.ToUpper() == "MASTERCARD" && cardInfo.m_tranType.ToUpper() == "COMPLETION")
            {
                if (cardInfo.IsVoiceApprove == false)
                {
                    // Mastercard completions that were not voice-approved send only BanknetData.
                    MCGrp mc = new MCGrp();
                    mc.BanknetData = cardInfo.BanknetData; 
                    creditReq.Item = mc;
                }
                // End Specific Card Data for Mastercard 
            }

            // OrigAuthGrp is built for every voice approval, whatever the transaction type, and
            // for every completion. Each original field is copied only when non-null, so a null
            // leaves that property at the new group's default value.
            if (cardInfo.IsVoiceApprove == true ||cardInfo.m_tranType.ToUpper() == "COMPLETION")
            {
                OrigAuthGrp origAuth = new OrigAuthGrp();

                if (cardInfo.OrigAuthID != null)
                {
                    origAuth.OrigAuthID = cardInfo.OrigAuthID;
                }
                if (cardInfo.OrigLocalDateTime != null)
                {
                    origAuth.OrigLocalDateTime = cardInfo.OrigLocalDateTime;
                }
                if (cardInfo.OrigTranDateTime != null)
                {
                    origAuth.OrigTranDateTime = cardInfo.OrigTranDateTime;
                }
                if (cardInfo.OrigSTAN != null)
                {
                    origAuth.OrigSTAN = cardInfo.OrigSTAN;
                }
                if (cardInfo.OrigRespCode != null)
                {
                    origAuth.OrigRespCode = cardInfo.OrigRespCode;
                }
                creditReq.OrigAuthGrp = origAuth;
            }
            
            // This must stay the final step, since GetXMLData serializes gmfMsgVar and expects its
            // Item to be the filled request.
            gmfMsgVar.Item = creditReq;
        }

        /// <summary>
        /// Removes spaces from the app name and removes dots and spaces from the version, then
        /// joins the parts. For example, unique "1234567", app "My App" and version "1.0.2" give
        /// "MyA" and "10", so the result is "01234567VMyAv10". Substring throws
        /// ArgumentOutOfRangeException if the stripped name has fewer than 3 characters or the
        /// stripped version fewer than 2.
        /// </summary>
        public static string GetClientRef(string strUniqueNum, string strAppName, string strAppVersion)
        {
            string appName = strAppName.Replace(" ", "");
            string appVersion = strAppVersion.Replace(".", "");
            appVersion = appVersion.Replace(" ", "");
            return "0" + strUniqueNum + "V" + appName.Substring(0, 3) + "v" + appVersion.Substring(0, 2);
        }

        public string GetXMLData()
        {
            string xmlString = null;
            //Obtain XML form CreditSaleRequest class instance
            MemoryStream memStream = new MemoryStream();
            // The serializer is built from the runtime type of gmfMsgVar, so the root element
            // reflects the GMFMessageVariants wrapper and not CreditRequestDetails alone.
            XmlSerializer serializer = new XmlSerializer(gmfMsgVar.GetType());
            XmlTextWriter writer = new XmlTextWriter(memStream, Encoding.UTF8);
            serializer.Serialize(writer, gmfMsgVar);
            // BaseStream is the MemoryStream given to the writer, read back here after
            // serialization.
            memStream = (MemoryStream)writer.BaseStream;
            //Get the string 
            UTF8Encoding utf8Encoder = new UTF8Encoding();
            // ToArray copies all bytes written, whatever the stream's current position.
            xmlString = utf8Encoder.GetString(memStream.ToArray());
            // Drops the first character, which is the U+FEFF byte order mark written because the
            // writer was given Encoding.UTF8. GetString keeps that mark, so without this step the
            // string would start with it instead of the XML declaration.
            xmlString = xmlString.Substring(1, xmlString.Length - 1);
            return xmlString;
        }

    }
}
