/*
 * Holds one application detail line as a plain set of sixteen settable properties, each backed by
 * its own private field with no checks, defaults or derived values. No accessor does anything
 * beyond reading or writing its field. Any mix of values, including null strings or an
 * out-of-range month, is stored and read back unchanged. The property names and types match
 * tsbApplyDtl one for one, so values can be copied member for member between the two. Adding a
 * member to one class without the other breaks that match.
 */
namespace tsbApplyDtlT.Domain.DTOs
{
    using System;
    
    /// <summary>
    /// Serializable makes runtime serializers write the private backing fields rather than the
    /// properties, so renaming or removing a field changes the serialized form and can stop
    /// previously serialized data from loading.
    /// </summary>
    [Serializable]
    public class tsbApplyDtlDTO
    {
        /// <summary>
        /// The first three fields are plain int, so an instance never assigned them reads 0, not
        /// null; for these, an unset value cannot be told apart from a real zero.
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
        /// From here the numbers are nullable: null means no value, and lifted comparisons or
        /// arithmetic on null give false or null instead of throwing, so callers should check
        /// HasValue before reading Value.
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
        /// Code strings are kept exactly as assigned, with no trimming, length or format check, and
        /// read null rather than empty until set.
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
        /// Both amounts use decimal, so sums stay exact in base ten. Nothing here relates tsbMoney1
        /// to tsbMoney, so any pair of values is accepted as given.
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
