/*
 * Thin business-layer wrapper: each public method creates a new data-access object from the DAT
 * namespace and returns its result unchanged, so the class holds no state and its calls need no
 * order.
 */
using tsbApplyDtlT.DAT;
using System.Data;

namespace tsbApplyDtlT.Biz
{
    /// <summary>
    /// 審査会利用申請Ｔの検索クラスです
    /// </summary>
    public class tsbApplyDtlTBase01
    {
        /// <summary>
        /// 審査会利用申請Ｔから(tsbYear*10000+tsbApplyNo)の最大値取得
        /// </summary>
        public int getSystemNo(int tmpDefault_Year, string tmpConnectionTxt)
        {
            // Both arguments are passed through as given, with no checking or defaults applied
            // here.
            return new tsbApplyDtlT01().getSystemNo(tmpDefault_Year, tmpConnectionTxt);
        }                   



        /// <summary>
        /// 審査会利用施設画面の審査会利用Ｔよりデータ取得
        /// </summary>
        public DataTable getApplyDtlDataByYearAndNo(int tmptsbYear, int tmptsbApplyNo)
        {
            // Unlike getSystemNo, this call passes no connection text, only the year and number.
            return new tsbApplyDtlT01().getApplyDtlDataByYearAndNo(tmptsbYear, tmptsbApplyNo);
        }




    }
}
