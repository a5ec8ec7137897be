namespace PrinoLix
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    [System.Xml.Serialization.XmlRootAttribute("GMF", Namespace="com/firstdata/Merchant/gmfV2.08", IsNullable=false)]
    public class GMFMessageVariants
    {
        private object itemField;
        private bool repeatField;

        private bool repeatFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PinlessDebitRequest", typeof(PinlessDebitRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("ReversalResponse", typeof(VoidTOReversalResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("TransArmorResponse", typeof(TAResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("CheckRequest", typeof(CheckRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("AdminResponse", typeof(AdminResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("PinlessDebitResponse", typeof(PinlessDebitResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("CheckResponse", typeof(CheckResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("CreditRequest", typeof(CreditRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("EBTResponse", typeof(EBTResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("PrepaidRequest", typeof(PrepaidRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("TransArmorRequest", typeof(TARequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("AdminRequest", typeof(AdminRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("CreditResponse", typeof(CreditResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("DebitRequest", typeof(DebitRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("DebitResponse", typeof(DebitResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("EBTRequest", typeof(EBTRequestDetails))]
        [System.Xml.Serialization.XmlElementAttribute("PrepaidResponse", typeof(PrepaidResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("RejectResponse", typeof(RejectResponseDetails))]
        [System.Xml.Serialization.XmlElementAttribute("ReversalRequest", typeof(VoidTOReversalRequestDetails))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Repeat
        {
            get
            {
                return this.repeatField;
            }
            set
            {
                this.repeatField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RepeatSpecified
        {
            get
            {
                return this.repeatFieldSpecified;
            }
            set
            {
                this.repeatFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public class AdminRequestDetails
    {
        private CommonGrp commonGrpField;
        private EMVGrp eMVGrpField;
        private KeyMgmtGrp keyMgmtGrpField;
        private SecrTxnGrp secrTxnGrpField;

        /// <remarks/>
        public CommonGrp CommonGrp
        {
            get
            {
                return this.commonGrpField;
            }
            set
            {
                this.commonGrpField = value;
            }
        }

        /// <remarks/>
        public EMVGrp EMVGrp
        {
            get
            {
                return this.eMVGrpField;
            }
            set
            {
                this.eMVGrpField = value;
            }
        }

        /// <remarks/>
        public KeyMgmtGrp KeyMgmtGrp
        {
            get
            {
                return this.keyMgmtGrpField;
            }
            set
            {
                this.keyMgmtGrpField = value;
            }
        }

        /// <remarks/>
        public SecrTxnGrp SecrTxnGrp
        {
            get
            {
                return this.secrTxnGrpField;
            }
            set
            {
                this.secrTxnGrpField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public class CommonGrp
    {
        private PymtTypeType pymtTypeField;

        private bool pymtTypeFieldSpecified;

        private ReversalIndType reversalIndField;

        private bool reversalIndFieldSpecified;

        private TxnTypeType txnTypeField;

        private bool txnTypeFieldSpecified;

        private string localDateTimeField;

        private string trnmsnDateTimeField;

        private string sTANField;

        private string refNumField;

        private string orderNumField;

        private string tPPIDField;

        private string tPPID2Field;

        private string termIDField;

        private string merchIDField;

        private string altMerchIDField;

        private string merchCatCodeField;

        private string pOSEntryModeField;

        private POSCondCodeType pOSCondCodeField;

        private bool pOSCondCodeFieldSpecified;

        private TermCatCodeType termCatCodeField;

        private bool termCatCodeFieldSpecified;

        private TermEntryCapabltType termEntryCapabltField;

        private bool termEntryCapabltFieldSpecified;

        private string txnAmtField;

        private string txnCrncyField;

        private TermLocIndType termLocIndField;

        private bool termLocIndFieldSpecified;

        private CardCaptCapType cardCaptCapField;

        private bool cardCaptCapFieldSpecified;

        private string programIDField;

        private string groupIDField;

        /// <remarks/>
        public PymtTypeType PymtType
        {
            get
            {
                return this.pymtTypeField;
            }
            set
            {
                this.pymtTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PymtTypeSpecified
        {
            get
            {
                return this.pymtTypeFieldSpecified;
            }
            set
            {
                this.pymtTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ReversalIndType ReversalInd
        {
            get
            {
                return this.reversalIndField;
            }
            set
            {
                this.reversalIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReversalIndSpecified
        {
            get
            {
                return this.reversalIndFieldSpecified;
            }
            set
            {
                this.reversalIndFieldSpecified = value;
            }
        }

        /// <remarks/>
        public TxnTypeType TxnType
        {
            get
            {
                return this.txnTypeField;
            }
            set
            {
                this.txnTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TxnTypeSpecified
        {
            get
            {
                return this.txnTypeFieldSpecified;
            }
            set
            {
                this.txnTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string LocalDateTime
        {
            get
            {
                return this.localDateTimeField;
            }
            set
            {
                this.localDateTimeField = value;
            }
        }

        /// <remarks/>
        public string TrnmsnDateTime
        {
            get
            {
                return this.trnmsnDateTimeField;
            }
            set
            {
                this.trnmsnDateTimeField = value;
            }
        }

        /// <remarks/>
        public string STAN
        {
            get
            {
                return this.sTANField;
            }
            set
            {
                this.sTANField = value;
            }
        }

        /// <remarks/>
        public string RefNum
        {
            get
            {
                return this.refNumField;
            }
            set
            {
                this.refNumField = value;
            }
        }

        /// <remarks/>
        public string OrderNum
        {
            get
            {
                return this.orderNumField;
            }
            set
            {
                this.orderNumField = value;
            }
        }

        /// <remarks/>
        public string TPPID
        {
            get
            {
                return this.tPPIDField;
            }
            set
            {
                this.tPPIDField = value;
            }
        }

        /// <remarks/>
        public string TPPID2
        {
            get
            {
                return this.tPPID2Field;
            }
            set
            {
                this.tPPID2Field = value;
            }
        }

        /// <remarks/>
        public string TermID
        {
            get
            {
                return this.termIDField;
            }
            set
            {
                this.termIDField = value;
            }
        }

        /// <remarks/>
        public string MerchID
        {
            get
            {
                return this.merchIDField;
            }
            set
            {
                this.merchIDField = value;
            }
        }

        /// <remarks/>
        public string AltMerchID
        {
            get
            {
                return this.altMerchIDField;
            }
            set
            {
                this.altMerchIDField = value;
            }
        }

        /// <remarks/>
        public string MerchCatCode
        {
            get
            {
                return this.merchCatCodeField;
            }
            set
            {
                this.merchCatCodeField = value;
            }
        }

        /// <remarks/>
        public string POSEntryMode
        {
            get
            {
                return this.pOSEntryModeField;
            }
            set
            {
                this.pOSEntryModeField = value;
            }
        }

        /// <remarks/>
        public POSCondCodeType POSCondCode
        {
            get
            {
                return this.pOSCondCodeField;
            }
            set
            {
                this.pOSCondCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool POSCondCodeSpecified
        {
            get
            {
                return this.pOSCondCodeFieldSpecified;
            }
            set
            {
                this.pOSCondCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public TermCatCodeType TermCatCode
        {
            get
            {
                return this.termCatCodeField;
            }
            set
            {
                this.termCatCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TermCatCodeSpecified
        {
            get
            {
                return this.termCatCodeFieldSpecified;
            }
            set
            {
                this.termCatCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public TermEntryCapabltType TermEntryCapablt
        {
            get
            {
                return this.termEntryCapabltField;
            }
            set
            {
                this.termEntryCapabltField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TermEntryCapabltSpecified
        {
            get
            {
                return this.termEntryCapabltFieldSpecified;
            }
            set
            {
                this.termEntryCapabltFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string TxnAmt
        {
            get
            {
                return this.txnAmtField;
            }
            set
            {
                this.txnAmtField = value;
            }
        }

        /// <remarks/>
        public string TxnCrncy
        {
            get
            {
                return this.txnCrncyField;
            }
            set
            {
                this.txnCrncyField = value;
            }
        }

        /// <remarks/>
        public TermLocIndType TermLocInd
        {
            get
            {
                return this.termLocIndField;
            }
            set
            {
                this.termLocIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TermLocIndSpecified
        {
            get
            {
                return this.termLocIndFieldSpecified;
            }
            set
            {
                this.termLocIndFieldSpecified = value;
            }
        }

        /// <remarks/>
        public CardCaptCapType CardCaptCap
        {
            get
            {
                return this.cardCaptCapField;
            }
            set
            {
                this.cardCaptCapField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CardCaptCapSpecified
        {
            get
            {
                return this.cardCaptCapFieldSpecified;
            }
            set
            {
                this.cardCaptCapFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string ProgramID
        {
            get
            {
                return this.programIDField;
            }
            set
            {
                this.programIDField = value;
            }
        }

        /// <remarks/>
        public string GroupID
        {
            get
            {
                return this.groupIDField;
            }
            set
            {
                this.groupIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public class RejectResponseDetails
    {

        private CommonGrp commonGrpField;

        private RespGrp respGrpField;

        /// <remarks/>
        public CommonGrp CommonGrp
        {
            get
            {
                return this.commonGrpField;
            }
            set
            {
                this.commonGrpField = value;
            }
        }

        /// <remarks/>
        public RespGrp RespGrp
        {
            get
            {
                return this.respGrpField;
            }
            set
            {
                this.respGrpField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public class RespGrp
    {
        private string respCodeField;
        private string authIDField;
        private string responseDateField;
        private string addtlRespDataField;
        private string sttlmDateField;
        private string athNtwkIDField;
        private string procTraceNumField;
        private string errorDataField;

        /// <remarks/>
        public string RespCode
        {
            get
            {
                return this.respCodeField;
            }
            set
            {
                this.respCodeField = value;
            }
        }

        /// <remarks/>
        public string AuthID
        {
            get
            {
                return this.authIDField;
            }
            set
            {
                this.authIDField = value;
            }
        }

        /// <remarks/>
        public string ResponseDate
        {
            get
            {
                return this.responseDateField;
            }
            set
            {
                this.responseDateField = value;
            }
        }

        /// <remarks/>
        public string AddtlRespData
        {
            get
            {
                return this.addtlRespDataField;
            }
            set
            {
                this.addtlRespDataField = value;
            }
        }

        /// <remarks/>
        public string SttlmDate
        {
            get
            {
                return this.sttlmDateField;
            }
            set
            {
                this.sttlmDateField = value;
            }
        }

        /// <remarks/>
        public string AthNtwkID
        {
            get
            {
                return this.athNtwkIDField;
            }
            set
            {
                this.athNtwkIDField = value;
            }
        }

        /// <remarks/>
        public string ProcTraceNum
        {
            get
            {
                return this.procTraceNumField;
            }
            set
            {
                this.procTraceNumField = value;
            }
        }

        /// <remarks/>
        public string ErrorData
        {
            get
            {
                return this.errorDataField;
            }
            set
            {
                this.errorDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public class AdminResponseDetails
    {

        private CommonGrp commonGrpField;

        private EMVGrp eMVGrpField;

        private KeyMgmtGrp keyMgmtGrpField;

        private RespGrp respGrpField;

        /// <remarks/>
        public CommonGrp CommonGrp
        {
            get
            {
                return this.commonGrpField;
            }
            set
            {
                this.commonGrpField = value;
            }
        }

        /// <remarks/>
        public EMVGrp EMVGrp
        {
            get
            {
                return this.eMVGrpField;
            }
            set
            {
                this.eMVGrpField = value;
            }
        }

        /// <remarks/>
        public KeyMgmtGrp KeyMgmtGrp
        {
            get
            {
                return this.keyMgmtGrpField;
            }
            set
            {
                this.keyMgmtGrpField = value;
            }
        }

        /// <remarks/>
        public RespGrp RespGrp
        {
            get
            {
                return this.respGrpField;
            }
            set
            {
                this.respGrpField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public class EMVGrp
    {

        private string eMVDataField;

        private string cardSeqNumField;

        private string xCodeRespField;

        private string servCodeField;

        private string appExpDateField;

        private CARCType cARCField;

        private bool cARCFieldSpecified;

        private ProcIndType procIndField;

        private bool procIndFieldSpecified;

        private ProcInfoType procInfoField;

        private bool procInfoFieldSpecified;

        private string fileIDField;

        private string currFileCreationDtField;

        private string fileSizeField;

        private string fileCRC16Field;

        private FunCodeType funCodeField;

        private bool funCodeFieldSpecified;

        private string reqFBSeqField;

        private string reqFBMaxSizeField;

        private string provFBSizeField;

        private string reqFileOffsetField;

        private string nextFileDLOffsetField;

        private FBDLStatCodeType fBDLStatCodeField;

        private bool fBDLStatCodeFieldSpecified;

        private string fBDataField;

        /// <remarks/>
        public string EMVData
        {
            get
            {
                return this.eMVDataField;
            }
            set
            {
                this.eMVDataField = value;
            }
        }

        /// <remarks/>
        public string CardSeqNum
        {
            get
            {
                return this.cardSeqNumField;
            }
            set
            {
                this.cardSeqNumField = value;
            }
        }

        /// <remarks/>
        public string XCodeResp
        {
            get
            {
                return this.xCodeRespField;
            }
            set
            {
                this.xCodeRespField = value;
            }
        }

        /// <remarks/>
        public string ServCode
        {
            get
            {
                return this.servCodeField;
            }
            set
            {
                this.servCodeField = value;
            }
        }

        /// <remarks/>
        public string AppExpDate
        {
            get
            {
                return this.appExpDateField;
            }
            set
            {
                this.appExpDateField = value;
            }
        }

        /// <remarks/>
        public CARCType CARC
        {
            get
            {
                return this.cARCField;
            }
            set
            {
                this.cARCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CARCSpecified
        {
            get
            {
                return this.cARCFieldSpecified;
            }
            set
            {
                this.cARCFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ProcIndType ProcInd
        {
            get
            {
                return this.procIndField;
            }
            set
            {
                this.procIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcIndSpecified
        {
            get
            {
                return this.procIndFieldSpecified;
            }
            set
            {
                this.procIndFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ProcInfoType ProcInfo
        {
            get
            {
                return this.procInfoField;
            }
            set
            {
                this.procInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProcInfoSpecified
        {
            get
            {
                return this.procInfoFieldSpecified;
            }
            set
            {
                this.procInfoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string FileID
        {
            get
            {
                return this.fileIDField;
            }
            set
            {
                this.fileIDField = value;
            }
        }

        /// <remarks/>
        public string CurrFileCreationDt
        {
            get
            {
                return this.currFileCreationDtField;
            }
            set
            {
                this.currFileCreationDtField = value;
            }
        }

        /// <remarks/>
        public string FileSize
        {
            get
            {
                return this.fileSizeField;
            }
            set
            {
                this.fileSizeField = value;
            }
        }

        /// <remarks/>
        public string FileCRC16
        {
            get
            {
                return this.fileCRC16Field;
            }
            set
            {
                this.fileCRC16Field = value;
            }
        }

        /// <remarks/>
        public FunCodeType FunCode
        {
            get
            {
                return this.funCodeField;
            }
            set
            {
                this.funCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FunCodeSpecified
        {
            get
            {
                return this.funCodeFieldSpecified;
            }
            set
            {
                this.funCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ReqFBSeq
        {
            get
            {
                return this.reqFBSeqField;
            }
            set
            {
                this.reqFBSeqField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ReqFBMaxSize
        {
            get
            {
                return this.reqFBMaxSizeField;
            }
            set
            {
                this.reqFBMaxSizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ProvFBSize
        {
            get
            {
                return this.provFBSizeField;
            }
            set
            {
                this.provFBSizeField = value;
            }
        }

        /// <remarks/>
        public string ReqFileOffset
        {
            get
            {
                return this.reqFileOffsetField;
            }
            set
            {
                this.reqFileOffsetField = value;
            }
        }

        /// <remarks/>
        public string NextFileDLOffset
        {
            get
            {
                return this.nextFileDLOffsetField;
            }
            set
            {
                this.nextFileDLOffsetField = value;
            }
        }

        /// <remarks/>
        public FBDLStatCodeType FBDLStatCode
        {
            get
            {
                return this.fBDLStatCodeField;
            }
            set
            {
                this.fBDLStatCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FBDLStatCodeSpecified
        {
            get
            {
                return this.fBDLStatCodeFieldSpecified;
            }
            set
            {
                this.fBDLStatCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string FBData
        {
            get
            {
                return this.fBDataField;
            }
            set
            {
                this.fBDataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public class KeyMgmtGrp
    {

        private string keyMgmtDataField;

        private KeyMgmtDataTypeType keyMgmtDataTypeField;

        private bool keyMgmtDataTypeFieldSpecified;

        /// <remarks/>
        public string KeyMgmtData
        {
            get
            {
                return this.keyMgmtDataField;
            }
            set
            {
                this.keyMgmtDataField = value;
            }
        }

        /// <remarks/>
        public KeyMgmtDataTypeType KeyMgmtDataType
        {
            get
            {
                return this.keyMgmtDataTypeField;
            }
            set
            {
                this.keyMgmtDataTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyMgmtDataTypeSpecified
        {
            get
            {
                return this.keyMgmtDataTypeFieldSpecified;
            }
            set
            {
                this.keyMgmtDataTypeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public class VoidTOReversalResponseDetails
    {
        private CommonGrp commonGrpField;
        private CardGrp cardGrpField;
        private CheckGrp checkGrpField;
        private TeleCheckECAGrp teleCheckECAGrpField;
        private AddtlAmtGrp[] addtlAmtGrpField;
        private EMVGrp eMVGrpField;
        private TAGrp tAGrpField;
        private EcommGrp ecommGrpField;
        private object itemField;
        private EbtGrp ebtGrpField;
        private DebitGrp debitGrpField;
        private RespGrp respGrpField;
        private OrigAuthGrp origAuthGrpField;

        /// <remarks/>
        public CommonGrp CommonGrp
        {
            get
            {
                return this.commonGrpField;
            }
            set
            {
                this.commonGrpField = value;
            }
        }

        /// <remarks/>
        public CardGrp CardGrp
        {
            get
            {
                return this.cardGrpField;
            }
            set
            {
                this.cardGrpField = value;
            }
        }

        /// <remarks/>
        public CheckGrp CheckGrp
        {
            get
            {
                return this.checkGrpField;
            }
            set
            {
                this.checkGrpField = value;
            }
        }

        /// <remarks/>
        public TeleCheckECAGrp TeleCheckECAGrp
        {
            get
            {
                return this.teleCheckECAGrpField;
            }
            set
            {
                this.teleCheckECAGrpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AddtlAmtGrp")]
        public AddtlAmtGrp[] AddtlAmtGrp
        {
            get
            {
                return this.addtlAmtGrpField;
            }
            set
            {
                this.addtlAmtGrpField = value;
            }
        }

        /// <remarks/>
        public EMVGrp EMVGrp
        {
            get
            {
                return this.eMVGrpField;
            }
            set
            {
                this.eMVGrpField = value;
            }
        }

        /// <remarks/>
        public TAGrp TAGrp
        {
            get
            {
                return this.tAGrpField;
            }
            set
            {
                this.tAGrpField = value;
            }
        }

        /// <remarks/>
        public EcommGrp EcommGrp
        {
            get
            {
                return this.ecommGrpField;
            }
            set
            {
                this.ecommGrpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MCGrp", typeof(MCGrp))]
        [System.Xml.Serialization.XmlElementAttribute("DSGrp", typeof(DSGrp))]
        [System.Xml.Serialization.XmlElementAttribute("VisaGrp", typeof(VisaGrp))]
        [System.Xml.Serialization.XmlElementAttribute("AmexGrp", typeof(AmexGrp))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        /// <remarks/>
        public EbtGrp EbtGrp
        {
            get
            {
                return this.ebtGrpField;
            }
            set
            {
                this.ebtGrpField = value;
            }
        }

        /// <remarks/>
        public DebitGrp DebitGrp
        {
            get
            {
                return this.debitGrpField;
            }
            set
            {
                this.debitGrpField = value;
            }
        }

        /// <remarks/>
        public RespGrp RespGrp
        {
            get
            {
                return this.respGrpField;
            }
            set
            {
                this.respGrpField = value;
            }
        }

        /// <remarks/>
        public OrigAuthGrp OrigAuthGrp
        {
            get
            {
                return this.origAuthGrpField;
            }
            set
            {
                this.origAuthGrpField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public class CardGrp
    {

        private string acctNumField;

        private string cardActivDateField;

        private string cardExpiryDateField;

        private string track1DataField;

        private string track2DataField;

        private CardTypeType cardTypeField;

        private bool cardTypeFieldSpecified;

        private AVSResultCodeType aVSResultCodeField;

        private bool aVSResultCodeFieldSpecified;

        private CCVIndType cCVIndField;

        private bool cCVIndFieldSpecified;

        private string cCVDataField;

        private CCVResultCodeType cCVResultCodeField;

        private bool cCVResultCodeFieldSpecified;

        /// <remarks/>
        public string AcctNum
        {
            get
            {
                return this.acctNumField;
            }
            set
            {
                this.acctNumField = value;
            }
        }

        /// <remarks/>
        public string CardActivDate
        {
            get
            {
                return this.cardActivDateField;
            }
            set
            {
                this.cardActivDateField = value;
            }
        }

        /// <remarks/>
        public string CardExpiryDate
        {
            get
            {
                return this.cardExpiryDateField;
            }
            set
            {
                this.cardExpiryDateField = value;
            }
        }

        /// <remarks/>
        public string Track1Data
        {
            get
            {
                return this.track1DataField;
            }
            set
            {
                this.track1DataField = value;
            }
        }

        /// <remarks/>
        public string Track2Data
        {
            get
            {
                return this.track2DataField;
            }
            set
            {
                this.track2DataField = value;
            }
        }

        /// <remarks/>
        public CardTypeType CardType
        {
            get
            {
                return this.cardTypeField;
            }
            set
            {
                this.cardTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CardTypeSpecified
        {
            get
            {
                return this.cardTypeFieldSpecified;
            }
            set
            {
                this.cardTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AVSResultCodeType AVSResultCode
        {
            get
            {
                return this.aVSResultCodeField;
            }
            set
            {
                this.aVSResultCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AVSResultCodeSpecified
        {
            get
            {
                return this.aVSResultCodeFieldSpecified;
            }
            set
            {
                this.aVSResultCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public CCVIndType CCVInd
        {
            get
            {
                return this.cCVIndField;
            }
            set
            {
                this.cCVIndField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CCVIndSpecified
        {
            get
            {
                return this.cCVIndFieldSpecified;
            }
            set
            {
                this.cCVIndFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string CCVData
        {
            get
            {
                return this.cCVDataField;
            }
            set
            {
                this.cCVDataField = value;
            }
        }

        /// <remarks/>
        public CCVResultCodeType CCVResultCode
        {
            get
            {
                return this.cCVResultCodeField;
            }
            set
            {
                this.cCVResultCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CCVResultCodeSpecified
        {
            get
            {
                return this.cCVResultCodeFieldSpecified;
            }
            set
            {
                this.cCVResultCodeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="com/firstdata/Merchant/gmfV2.08")]
    public class CheckGrp
    {

        private string mICRField;

        private string checkAcctNumField;

        private string drvLicField;

        private string stateCodeField;

        private string dLDateOfBirthField;

        private ChkSvcPvdrType chkSvcPvdrField;

        private bool chkSvcPvdrFieldSpecified;

        private ChkEntryMethodType chkEntryMethodField;

        private bool chkEntryMethodFieldSpecified;

        /// <remarks/>
        public string MICR
        {
            get
            {
                return this.mICRField;
            }
            set
            {
                this.mICRField = value;
            }
        }

        /// <remarks/>
        public string CheckAcctNum
        {
            get
            {
                return this.checkAcctNumField;
            }
            set
            {
                this.checkAcctNumField = value;
            }
        }

        /// <remarks/>
        public string DrvLic
        {
            get
            {
                return this.drvLicField;
            }
            set
            {
                this.drvLicField = value;
            }
        }

        /// <remarks/>
        public string StateCode
        {
            get
            {
                return this.stateCodeField;
            }
            set
            {
                this.stateCodeField = value;
            }
        }

        /// <remarks/>
        public string DLDateOfBirth
        {
            get
            {
                return this.dLDateOfBirthField;
            }
            set
            {
                this.dLDateOfBirthField = value;
            }
        }

        /// <remarks/>
        public ChkSvcPvdrType ChkSvcPvdr
        {
            get
            {
                return this.chkSvcPvdrField;
            }
            set
            {
                this.chkSvcPvdrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChkSvcPvdrSpecified
        {
            get
            {
                return this.chkSvcPvdrFieldSpecified;
            }
            set
            {
                this.chkSvcPvdrFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ChkEntryMethodType ChkEntryMethod
        {
            get
            {
                return this.chkEntryMethodField;
            }
            set
            {
                this.chkEntryMethodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChkEntryMethodSpecified
        {
            get
            {
                return this.chkEntryMethodFieldSpecified;
            }
            set
            {
                this.chkEntryMethodFieldSpecified = value;
            }
        }
    }
}
