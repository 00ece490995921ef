/*
 * Defines the domain record of one application detail line, with the same members as
 * tsbApplyDtlDTO: three int values, three nullable ints, two nullable decimals and eight strings,
 * each exposed through a pass-through property. No accessor validates or converts anything, so the
 * object holds whatever was last assigned. There is no shared state beyond these fields and no
 * required order of calls; properties may be set in any sequence.
 */
namespace tsbApplyDtlT.Domain
{
    using System;
    
    /// <summary>
    /// Runtime serialization captures the private fields by name, so keeping field names stable
    /// keeps previously serialized instances readable.
    /// </summary>
    [Serializable]
    public class tsbApplyDtl
    {
        /// <summary>
        /// Being non-nullable int, this field and the next two start at 0 on a new instance, so a
        /// missing year, number or sequence looks like an assigned zero.
        /// </summary>
        private int _tsbYear;
        /// <summary>
        /// 年度
        /// </summary>
        public int tsbYear
        {
            get { return this._tsbYear; }
            set { this._tsbYear = value; }
        }
        
        private int _tsbApplyNo;
        /// <summary>
        /// 申請書編號
        /// </summary>
        public int tsbApplyNo
        {
            get { return this._tsbApplyNo; }
            set { this._tsbApplyNo = value; }
        }
        
        private int _tsbApplySeq;
        /// <summary>
        /// 申請加強項次
        /// </summary>
        public int tsbApplySeq
        {
            get { return this._tsbApplySeq; }
            set { this._tsbApplySeq = value; }
        }
        
        /// <summary>
        /// Nullable int: null stands for no value, and lifted comparisons or arithmetic against
        /// null yield false or null rather than an exception, so HasValue should be checked before
        /// Value is read.
        /// </summary>
        private System.Nullable<int> _tsbBgtYear;
        /// <summary>
        /// 概算年度
        /// </summary>
        public System.Nullable<int> tsbBgtYear
        {
            get { return this._tsbBgtYear; }
            set { this._tsbBgtYear = value; }
        }
        
        private System.Nullable<int> _tsbBgtMonth;
        /// <summary>
        /// 概算月份
        /// </summary>
        public System.Nullable<int> tsbBgtMonth
        {
            get { return this._tsbBgtMonth; }
            set { this._tsbBgtMonth = value; }
        }
        
        private System.Nullable<int> _tsbOutlayYear;
        /// <summary>
        /// 概預算年度
        /// </summary>
        public System.Nullable<int> tsbOutlayYear
        {
            get { return this._tsbOutlayYear; }
            set { this._tsbOutlayYear = value; }
        }
        
        /// <summary>
        /// Strings are stored as given, with no trimming or format check; unset ones stay null, not
        /// empty.
        /// </summary>
        private string _tsbOutlayCode;
        /// <summary>
        /// 歲出預算代碼
        /// </summary>
        public string tsbOutlayCode
        {
            get { return this._tsbOutlayCode; }
            set { this._tsbOutlayCode = value; }
        }
        
        private string _tsbBgtSourceCode;
        /// <summary>
        /// 歲入預算代碼
        /// </summary>
        public string tsbBgtSourceCode
        {
            get { return this._tsbBgtSourceCode; }
            set { this._tsbBgtSourceCode = value; }
        }
        
        private string _tsbAccKind;
        /// <summary>
        /// 科目類別
        /// </summary>
        public string tsbAccKind
        {
            get { return this._tsbAccKind; }
            set { this._tsbAccKind = value; }
        }
        
        private string _tsbBizCode;
        /// <summary>
        /// 業務代號
        /// </summary>
        public string tsbBizCode
        {
            get { return this._tsbBizCode; }
            set { this._tsbBizCode = value; }
        }
        
        /// <summary>
        /// Amounts are decimal for exact base-ten arithmetic. The two amounts are independent here,
        /// so no total or ratio between them is enforced.
        /// </summary>
        private System.Nullable<decimal> _tsbMoney;
        /// <summary>
        /// 全年所需經費
        /// </summary>
        public System.Nullable<decimal> tsbMoney
        {
            get { return this._tsbMoney; }
            set { this._tsbMoney = value; }
        }
        
        private System.Nullable<decimal> _tsbMoney1;
        /// <summary>
        /// 本部分
        /// </summary>
        public System.Nullable<decimal> tsbMoney1
        {
            get { return this._tsbMoney1; }
            set { this._tsbMoney1 = value; }
        }
        
        private string _tsbMemo;
        /// <summary>
        /// 用途簡述
        /// </summary>
        public string tsbMemo
        {
            get { return this._tsbMemo; }
            set { this._tsbMemo = value; }
        }
        
        private string _tsbPlanCode;
        /// <summary>
        /// 計畫代號
        /// </summary>
        public string tsbPlanCode
        {
            get { return this._tsbPlanCode; }
            set { this._tsbPlanCode = value; }
        }
        
        private string _tsbMemOfLegislative;
        /// <summary>
        /// 立法院洽詢資料
        /// </summary>
        public string tsbMemOfLegislative
        {
            get { return this._tsbMemOfLegislative; }
            set { this._tsbMemOfLegislative = value; }
        }
        
        private string _tsbBgtDepCode;
        /// <summary>
        /// 預算科目(部)
        /// </summary>
        public string tsbBgtDepCode
        {
            get { return this._tsbBgtDepCode; }
            set { this._tsbBgtDepCode = value; }
        }
    }
}
