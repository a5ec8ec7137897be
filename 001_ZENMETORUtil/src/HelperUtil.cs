using System;
using System.Windows.Forms;

namespace ZENMETOR.Util
{

    /// <summary>
    /// 사용중
    /// 확인 대화상자의 버튼 형태를 정의한다.
    /// </summary>
    public enum MsgBtn
    {
        /// <summary>
        /// 대화 상자에 확인(OK)버튼만 표시합니다.
        /// </summary>
        OK = 1,
        /// <summary>
        /// 대화 상자에 예/아니오(Yes/No) 버튼만 표시합니다.
        /// </summary>
        YesNo = 2,
        /// <summary>
        /// 대화 상자에 예, 아니오, 취소(Yes, No, Cancel) 버튼을 표시합니다.
        /// </summary>
        YesNoCancel = 3
    }

    /// <summary>
    /// 사용중
    /// 확인 대화상자에 표시할 아이콘을 정의한다.
    /// </summary>

    public enum BASICON
    {
        /// <summary>
        /// 소문자 i가 서클안에 들어가 있는 Information 아이콘을 표시합니다.
        /// 프로그램 정보 표시시 사용.
        /// </summary>
        INFO = 0,
        /// <summary>
        /// 물음표가 써클안에 들어가 있는 Question 아이콘을 표시합니다.
        /// 사용자 입력시 사용.
        /// </summary>
        MSG = 1
    }

    /// <summary>
    /// 사용중
    /// 숫자키패드에서 사용되는 modal영역의 문구를 정의한다.
    /// </summary>
    public enum BASQTY
    {
        /// <summary>
        /// 수량을 입력하는 화면임을 명시한다.
        /// </summary>
        QTY = 0,
        /// <summary>
        /// 중력을 입력하는 화면임을 명시한다.
        /// </summary>
        WEIGHT = 1,
        /// <summary>
        /// 금액을 입력하는 화면임을 명시한다.
        /// </summary>
        PRICE = 2,
        /// <summary>
        /// 미사용.
        /// </summary>
        PASSWORD = 3,
        /// <summary>
        /// 미사용.
        /// </summary>
        CHECK_NUM = 4,
        /// <summary>
        /// 고객정보 입력하는 화면임을 명시한다.
        /// </summary>
        CUSTOMERINFO = 5,
        /// <summary>
        /// 기타, 미사용.
        /// </summary>
        ETC = 9
    }
    
    
    /// <summary>
    /// None is 0, so a default VANINFO carries no force.
    /// </summary>
    public enum ForceType {None, EnhancedForce, ForceDuplicate }

    /// <summary>
    /// Values are implicit from 0 in declared order. Sale is 0, so an unset VANINFO reads as a
    /// Sale, and inserting a member shifts every later value.
    /// </summary>
    public enum TRANTYPE
    {
        Sale,
        Void,
        Return,
        TipAdjustment,
        Settlement,
        PreAuth,
        PostAuth,
        VoidPostAuth
    }


    /// <summary>
    /// Numbering starts at 1, so the 0 held by a default VANINFO names no tender.
    /// </summary>
    public enum TenderType
    {
        CREDIT = 1,
        DEBIT = 2,
        CHECK = 3,
        EBT_FOODSTAMP = 4,
        EBT_CASHBENEFIT = 5,
        GIFT = 6,
        LOYALTY = 7,
        CASH = 8
    }

    // POSLink 트렌젝션 타입
    public enum POSLinkTranType
    {
        /// <summary>
        /// Values are explicit and not contiguous, with 7–9 and 29–31 unused. VERIFY is 32 though
        /// it is listed last, so source order is not numeric order.
        /// </summary>
        UNKNOWN = 0,                /*!< Unknow transaction. Default is 0*/
        AUTH = 1,                   /*!< Credit A transaction*/
        SALE = 2,                   /*!< Credit T transaction or Debit/EBT Sale transaction */
        RETURN  = 3,                /*!< Credit T transaction or Debit/EBT Return transaction */
        VOID    = 4,                /*!< Credit Void transaction */
        POSTAUTH = 5,               /*!< Credit D transaction */
        FORCEAUTH = 6,              /*!< Credit F Transaction */
        ADJUST = 10,                /*!< Credit Adjust transaction */
        INQUIRY = 11,               /*!< Gift I transaction */
        ACTIVATE = 12,              /*!< Gift V transaction */
        DEACTIVATE = 13,            /*!< Gift Z transaction */
        RELOAD  = 14,               /*!< Gift V transaction */
        VOID_SALE = 15,             /*!< Credit or Debit Void transaction */
        VOID_RETURN = 16,           /*!< Credit Return Void transaction */
        VOID_AUTH = 17,             /*!< Credit Auth Void transaction */
        VOID_POSTAUTH = 18,         /*!< Credit PostAuth Void transaction */
        VOID_FORCEAUTH = 19,        /*!< Credit ForceAuth Void transaction */
        VOID_WITHDRAWAL  = 20,      /*!< EBT Cash Benefit Void transaction */
        REVERSAL = 21,              /*!< Debit Reversal transaction */
        WITHDRAWAL = 22,            /*!< EBT Withdrawal transaction */
        ISSUE = 23,                 /*!< Gift B transaction */
        CASHOUT = 24,               /*!< Gift V transaction */
        REPLACE = 25,               /*!< Gift K transaction */
        MERGE = 26,                 /*!< Gift M transaction */
        REPORTLOST = 27,            /*!< Gift L transaction */
        REDEEM = 28,                /*!< Gift R transaction */
        LOGIN = 33,                 /*!< Login Processor transaction */
        LOGOUT = 34,                /*!< Logoff Processor transaction */
        VERIFY = 32,                /*!< Debit V transaction */
    }

    // POSLink 배치 트렌젝션
    public enum POSLinkBatchTranType
    {
        /// <summary>
        /// Starts at 1, so 0, the default in VANINFO, names no batch action.
        /// </summary>
        BATCHCLOSE = 1,
        FORCEBATCHCLOSE = 2,
        BATCHCLEAR = 3
    }

    public delegate void POSKButton2EventHandler(object sender, object data);

    public delegate void POSKButtonEventHandler(object sender, MouseEventArgs e);

    
    /// <summary>
    /// A default instance has null strings, Amount 0, Ttype Sale, CardPresence True, CardUse Manual
    /// and tender and batch types of 0. So set every field a request relies on.
    /// </summary>
    public struct VANINFO //Payenus
    {
        public TenderType m_tenderType;
        public POSLinkTranType m_posLinkTranType;
        public POSLinkBatchTranType m_batchTranType;
        public string m_ECRRefNum;
        public string m_tabbleCode;

        public TRANTYPE Ttype;
        public string Track2info;
        public string Cardno;
        public string Expdate;
        public double Amount;
        public string Name;
        public string InvNum;
        public string Zipcode;
        public string street;
        public string cvc;
        public PresenceTYPE CardPresence;
        public CardType CardUse;
        public string refNum;
        public string Path;
        public string User;
        public string Processor;
        public string MerchantNumber;
        public string LastValidDate;    // YYYYMMDD 승인조회시 받은 마지막 승인시간(opt로 던짐)
        public int TimeOut;
        public string CardType;
        public string Force;
        public ForceType ForceTransaction;
        public bool VoiceAuth;
        public string AuthCode;

    }

    public enum CardType { Manual, Swipe }
    /// <summary>
    /// True is 0, so an unset presence reads as True, not Unknown.
    /// </summary>
    public enum PresenceTYPE { True, False, Unknown }


    public struct KVANINFO //KISCredit
    {
        public TRANTYPE Ttype;
        public string Track2info;
        public string Cardno;
        public string Expiredate;
        public double Amount;
        public double Suppamount;
        public double Tax;
        public double Service;
        public string Installment;
        public string Vancompany;
        public string apporval;
        public string appdate;
        public string CardUse;
    }
    
    /// <summary>
    /// Values follow declared order from 0, so reordering changes any index stored or cast from
    /// these members.
    /// </summary>
    public enum ViewUnitType
    {
        TABLE_NAME,                     //테이블 명
        IN_TIME,                        //Open시각
        ELAPS_TIME,                     //Open 경과시간
        MENU_NAME,                      //Menu 맨 마지막 항목
        EMPLOYEE,                       //recent order 종업원 명 & Serving 종업원 명
        CUSTOMERCNT,                    //인원수
        AMOUNT,                         //잔액
        PARTIAL_PAY,                    //부분결제 
        SPLIT_INFO,                     //테이블 분리/합석 여부, 해당 채번번호
        LAST_ORDER_TIME,                //마지막 주문시간
        ESTIMATED_TIME_TO_CLEAR_TABLE,  //예정된 클리어 시간
    }
}
