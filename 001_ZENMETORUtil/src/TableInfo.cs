using System;
using Models.Enum;



namespace ZENMETOR.Util
{
    /// <summary>
    /// 테이블 정보 저장 클래스
    /// </summary>
    public class TableInfo
    {
        #region 필드

        // 이용 시간, 상점별 테이블 사용시간 문자열(최종 라운드 시간, 정업시간 종료)
        private string useTime = string.Empty;

        // 인원 수, 상점별 테이블 사용시간문자열(총 라운드 횟수, 총 경과 시간)
        private string maxGuest = string.Empty;

        // 금연, 부울린 타입
        private bool smoking = false;

        // 창가, 부울린 타입
        private bool window = false;

        // 룸, 부울린 타입
        private bool booth = false;

        // 단독실, 부울린 타입
        private bool privacy = false;

        // 지정직원, 문자열 타입
        private string employee = string.Empty;

        // 소형 테이블 여부
        private bool isSmalltable = false;

         #endregion
        #region 프로퍼티
        /// <summary>
        /// 시간제 또는 완료제
        /// </summary>
        public TableChargeType ChargeType
        {
            // With no value set, this holds the first member of TableChargeType, the enum default.
            get;
            set;
        }

        /// <summary>
        /// 이용 시간
        /// </summary>
        public string UseTime
        {            
            // This is free text; it is never parsed here, so a value that is not a time is
            // accepted.
            get { return useTime; }
            set { useTime = value; }
        }

        /// <summary>
        /// 인원 수
        /// </summary>
        public string MaxGuest
        {
            // This is held as a string, not a number, and defaults to empty rather than zero.
            get { return maxGuest; }
            set { maxGuest = value; }
        }

        /// <summary>
        /// 금액
        /// </summary>
        public double Charge
        {
            // Charge starts at 0 and is not validated, so negative amounts are accepted.
            get;
            set;
        }

        /// <summary>
        /// 제한 타임
        /// </summary>
        public int AllowedPeriod
        {
            // AllowedPeriod starts at 0; the unit is not set by this class.
            get;
            set;
        }

        /// <summary>
        /// 금연, 부울린 타입
        /// </summary>
        public bool Smoking
        {
            get { return smoking; }
            set { smoking = value; }
        }

        /// <summary>
        /// 창가, 부울린 타입
        /// </summary>
        public bool Windows
        {
            // The property name Windows differs from the field window; both refer to the
            // window-seat flag.
            get { return window; }
            set { window = value; }
        }

        /// <summary>
        /// 룸, 부울린 타입
        /// </summary>
        public bool Booth
        {
            get { return booth; }
            set { booth = value; }
        }

        /// <summary>
        /// 단독실, 부울린 타입
        /// </summary>
        public bool Privacy
        {
            get { return privacy; }
            set { privacy = value; }
        }

        /// <summary>
        /// 지정직원, 문자열 타입
        /// </summary>
        public string Employee
        {
            get { return employee; }
            set { employee = value; }
        }

        /// <summary>
        /// 소형 테이블 여부
        /// </summary>
        public bool IsSmallTable
        {
            get { return isSmalltable; }
            set { isSmalltable = value; }
        }


        #endregion

        #region 메소드

        /// <summary>
        /// Boolean -> String 변환
        /// </summary>
        /// <param name="booleanValue"></param>
        /// <returns></returns>
        public string ConvertBooleanToString(bool booleanValue)
        {
            // True becomes "1" and false becomes "0", which ConvertStringToBoolean reads back to
            // the same value.
            if (booleanValue)
                return "1";
            else
                return "0";
        }

        /// <summary>
        /// String -> Boolean 변환
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool ConvertStringToBoolean(string value)
        {
            // Only "0", null and the empty string give false; any other text, including "false" or
            // " 0", gives true. This is looser than the reverse conversion, which only ever emits
            // "1" or "0".
            if (value == "0" || string.IsNullOrEmpty(value))
                return false;
            else
                return true;            
        }
        #endregion

    }

    /// <summary>
    /// 타이머 이벤트 발생시 던지는 메세지 클래스
    /// </summary>
    public class TimerEventArgs : EventArgs
    {
        #region 필드

        // 타이머 정지 시간
        private int timerValue = 0;

        // 실행중이던 테이블 정보 저장 객체
        private TableInfo tableInfo = null;

        #endregion

        #region 프로퍼티

        /// <summary>
        /// 타이머 정지 시간
        /// </summary>
        public int TimerValue
        {
            get { return timerValue; }
        }

        /// <summary>
        /// 실행중이던 테이블 정보 저장 객체
        /// </summary>
        public TableInfo TableInfo
        {
            get { return tableInfo; }
        }

        #endregion

        #region 생성자

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="timerValue">타이머 정지 시간</param>
        /// <param name="tableInfo">테이블 정보 저장 객체</param>
        public TimerEventArgs(int timerValue, TableInfo tableInfo)
        {
            // These values are fixed at construction, since neither property has a setter.
            this.timerValue = timerValue;
            // The reference is stored as given, so a change to that TableInfo later shows through
            // this argument, and null is accepted.
            this.tableInfo = tableInfo;
        }
        #endregion

    }
    
    /// <summary>
    /// 헤더, 명세서, 프린트 등의 출력 문서의 좌우표시와 글자크기와 기본설정 사용여부를 정의
    /// </summary>
    public class ViewUnit
    {
        /// <summary>
        /// 좌우표시 위치
        /// left, right, center
        /// </summary>
        private string align = string.Empty;

        /// <summary>
        /// 글자 크기
        /// </summary>
        private int fontsize = 10;


        /// <summary>
        /// 글자색
        /// </summary>
        private System.Drawing.Color foreColor = System.Drawing.Color.Black;

        /// <summary>
        /// 기본설정 사용여부
        /// </summary>
        private bool isBaseOn = false;
        /// <summary>
        /// The position defaults to 0,0 and has no range check; negative values are kept.
        /// </summary>
        private int locX = 0;
        private int locY = 0;

        /// <summary>
        /// The constructor writes the fields directly, so ValueChanged is not raised while the
        /// object is being built.
        /// </summary>
        public ViewUnit(int locX, int locY, string align, int fontsize, System.Drawing.Color foreColor, bool isBaseOn)
        {
            this.locX = locX;
            this.locY = locY;
            // Align is stored as given and is not checked against left, right or center.
            this.align = align;
            this.fontsize = fontsize;
            this.foreColor = foreColor;
            this.isBaseOn = isBaseOn;
        }

        public virtual void OnValueChanged(EventArgs e)
        {
            // Copying the delegate into a local before the null check would keep a handler removed
            // on another thread from causing a null call.
            if (this.ValueChanged != null)
            {
                // Every setter passes null as the event args, so a handler must not dereference e.
                this.ValueChanged(this, e);
            }
        }

        public event EventHandler ValueChanged;

        public int LocX
        {
            get
            {
                return locX;
            }
            set
            {
                locX = value;
                // The event fires on every assignment, even when the new value equals the old one,
                // so a handler that sets a property back on this object would recurse.
                this.OnValueChanged(null);
            }
        }

        public int LocY
        {
            get
            {
                return locY;
            }
            set
            {
                locY = value;
                this.OnValueChanged(null);
            }
        }

        public string Align
        {
            get
            {
                return this.align;
            }
            set
            {
                this.align = value;
                this.OnValueChanged(null);
            }
        }

        public int FontSize
        {
            get
            {
                return this.fontsize;
            }
            set
            {
                this.fontsize = value;
                this.OnValueChanged(null);
            }
        }

        public System.Drawing.Color ForeColor
        {
            get
            {
                return this.foreColor;
            }
            set
            {
                this.foreColor = value;
                this.OnValueChanged(null);
            }
        }

        public bool BaseOn
        {
            get
            {
                return this.isBaseOn;
            }
            set
            {
                this.isBaseOn = value;
                this.OnValueChanged(null);
            }
        }
    }
}
