/*
 * Declares a service contract with one operation that deletes data selected by three integer key
 * values and returns an integer.
 */
using tsbApplyDtlT.Domain;
using tsbApplyDtlT.Domain.DTOs;

namespace tsbApplyDtlT.Interface.Service
{
    public interface ItsbApplyDtlService
    {

        /// <summary>
        ///刪除一筆
        /// </summary>
        int DeleteDataByKeys(int ptsbApplyNo,int ptsbYear,int ptsbApplySeq);



    }
}
