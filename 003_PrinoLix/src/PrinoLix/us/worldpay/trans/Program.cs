using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace PrinoLix.us.worldpay.trans
{
    [Serializable]
    [SoapType(Namespace = "urn:MPTransProcess")]
    [GeneratedCode("System.Xml", "4.6.1038.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class ProcessProfileResult
    {
        private string statusField;
        private string resultField;
        private string historyidField;
        private string orderidField;
        private string refcodeField;
        private string authcodeField;
        private float totalField;
        private string merchantordernumberField;
        private string acctidField;
        private string subidField;
        private DateTime? transdateField;
        private string paytypeField;
        private int duplicateField;
        private string userprofileidField;
        private string paymentprofileidField;
        private string shippingprofileidField;
        private string avsresultField;
        private string cvv2resultField;
        private string batchnumberField;
        private string last4digitsField;
        private string entrymethodField;
        private int partialapprovalField;
        private string actioncodeField;
        private string ccnum_decryptField;
        private string expdate_decryptField;
        private string billaddr1Field;
        private string billaddr2Field;
        private string billcityField;
        private string billstateField;
        private string billzipField;
        private string shipaddr1Field;
        private string shipaddr2Field;
        private string shipcityField;
        private string shipstateField;
        private string shipzipField;
        private string additionaldataField;

        public ProcessProfileResult()
        {
        }

        [SoapElement(IsNullable = true)]
        public string status
        {
            get { return statusField; }
            set { statusField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string result
        {
            get { return resultField; }
            set { resultField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string historyid
        {
            get { return historyidField; }
            set { historyidField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string orderid
        {
            get { return orderidField; }
            set { orderidField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string refcode
        {
            get { return refcodeField; }
            set { refcodeField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string authcode
        {
            get { return authcodeField; }
            set { authcodeField = value; }
        }

        public float total
        {
            get { return totalField; }
            set { totalField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string merchantordernumber
        {
            get { return merchantordernumberField; }
            set { merchantordernumberField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string acctid
        {
            get { return acctidField; }
            set { acctidField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string subid
        {
            get { return subidField; }
            set { subidField = value; }
        }

        [SoapElement(IsNullable = true)]
        public DateTime? transdate
        {
            get { return transdateField; }
            set { transdateField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string paytype
        {
            get { return paytypeField; }
            set { paytypeField = value; }
        }

        public int duplicate
        {
            get { return duplicateField; }
            set { duplicateField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string userprofileid
        {
            get { return userprofileidField; }
            set { userprofileidField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string paymentprofileid
        {
            get { return paymentprofileidField; }
            set { paymentprofileidField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string shippingprofileid
        {
            get { return shippingprofileidField; }
            set { shippingprofileidField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string avsresult
        {
            get { return avsresultField; }
            set { avsresultField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string cvv2result
        {
            get { return cvv2resultField; }
            set { cvv2resultField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string batchnumber
        {
            get { return batchnumberField; }
            set { batchnumberField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string last4digits
        {
            get { return last4digitsField; }
            set { last4digitsField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string entrymethod
        {
            get { return entrymethodField; }
            set { entrymethodField = value; }
        }

        public int partialapproval
        {
            get { return partialapprovalField; }
            set { partialapprovalField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string actioncode
        {
            get { return actioncodeField; }
            set { actioncodeField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string ccnum_decrypt
        {
            get { return ccnum_decryptField; }
            set { ccnum_decryptField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string expdate_decrypt
        {
            get { return expdate_decryptField; }
            set { expdate_decryptField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string billaddr1
        {
            get { return billaddr1Field; }
            set { billaddr1Field = value; }
        }

        [SoapElement(IsNullable = true)]
        public string billaddr2
        {
            get { return billaddr2Field; }
            set { billaddr2Field = value; }
        }

        [SoapElement(IsNullable = true)]
        public string billcity
        {
            get { return billcityField; }
            set { billcityField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string billstate
        {
            get { return billstateField; }
            set { billstateField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string billzip
        {
            get { return billzipField; }
            set { billzipField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string shipaddr1
        {
            get { return shipaddr1Field; }
            set { shipaddr1Field = value; }
        }

        [SoapElement(IsNullable = true)]
        public string shipaddr2
        {
            get { return shipaddr2Field; }
            set { shipaddr2Field = value; }
        }

        [SoapElement(IsNullable = true)]
        public string shipcity
        {
            get { return shipcityField; }
            set { shipcityField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string shipstate
        {
            get { return shipstateField; }
            set { shipstateField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string shipzip
        {
            get { return shipzipField; }
            set { shipzipField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string additionaldata
        {
            get { return additionaldataField; }
            set { additionaldataField = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Xml", "4.6.1038.0")]
    [DesignerCategory("code")]
    [SoapType(Namespace = "urn:MPTransProcess")]
    public class DebitReturn
    {
        private string acctidField;
        private string accountkeyField;
        private string subidField;
        private float amountField;
        private string orderidField;
        private string historyidField;
        private string encryptedswipedataField;
        private int encryptedreadertypeField;
        private string swipedataField;
        private string customeridField;
        private string ipaddressField;
        private string merchantpinField;
        private string merchantordernumberField;
        private string emailField;
        private string currencycodeField;
        private string memoField;
        private customEmail customizedemailField;
        private CustomFields customizedfieldsField;
        private PurchaseCardLevel3 purchasecardlevel3Field;
        private FleetCardData fleetcarddataField;
        private int loadbalance_overrideField;
        private int duplicate_overrideField;
        private string overridepinField;
        private string guidField;
        private int conveniencefeeflagField;

        public DebitReturn()
        {
        }

        [SoapElement(IsNullable = true)]
        public string acctid
        {
            get { return acctidField; }
            set { acctidField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string accountkey
        {
            get { return accountkeyField; }
            set { accountkeyField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string subid
        {
            get { return subidField; }
            set { subidField = value; }
        }

        public float amount
        {
            get { return amountField; }
            set { amountField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string orderid
        {
            get { return orderidField; }
            set { orderidField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string historyid
        {
            get { return historyidField; }
            set { historyidField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string encryptedswipedata
        {
            get { return encryptedswipedataField; }
            set { encryptedswipedataField = value; }
        }

        public int encryptedreadertype
        {
            get { return encryptedreadertypeField; }
            set { encryptedreadertypeField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string swipedata
        {
            get { return swipedataField; }
            set { swipedataField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string customerid
        {
            get { return customeridField; }
            set { customeridField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string ipaddress
        {
            get { return ipaddressField; }
            set { ipaddressField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string merchantpin
        {
            get { return merchantpinField; }
            set { merchantpinField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string merchantordernumber
        {
            get { return merchantordernumberField; }
            set { merchantordernumberField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string email
        {
            get { return emailField; }
            set { emailField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string currencycode
        {
            get { return currencycodeField; }
            set { currencycodeField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string memo
        {
            get { return memoField; }
            set { memoField = value; }
        }

        [SoapElement(IsNullable = true)]
        public customEmail customizedemail
        {
            get { return customizedemailField; }
            set { customizedemailField = value; }
        }

        [SoapElement(IsNullable = true)]
        public CustomFields customizedfields
        {
            get { return customizedfieldsField; }
            set { customizedfieldsField = value; }
        }

        [SoapElement(IsNullable = true)]
        public PurchaseCardLevel3 purchasecardlevel3
        {
            get { return purchasecardlevel3Field; }
            set { purchasecardlevel3Field = value; }
        }

        [SoapElement(IsNullable = true)]
        public FleetCardData fleetcarddata
        {
            get { return fleetcarddataField; }
            set { fleetcarddataField = value; }
        }

        public int loadbalance_override
        {
            get { return loadbalance_overrideField; }
            set { loadbalance_overrideField = value; }
        }

        public int duplicate_override
        {
            get { return duplicate_overrideField; }
            set { duplicate_overrideField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string overridepin
        {
            get { return overridepinField; }
            set { overridepinField = value; }
        }

        [SoapElement(IsNullable = true)]
        public string guid
        {
            get { return guidField; }
            set { guidField = value; }
        }

        public int conveniencefeeflag
        {
            get { return conveniencefeeflagField; }
            set { conveniencefeeflagField = value; }
        }
    }
}
