/*
 * Deletes a line by its three keys, building a fresh tsbApplyDtlRepository for each call from the
 * connection text and provider name kept at construction. The repository and its connection are
 * disposed before returning.
 */
using tsbApplyDtlT.Repository;

namespace tsbApplyDtlT.Interface.Service
{
    /// <summary>
    /// ItsbApplyDtlService over tsbApplyDtlRepository.
    /// </summary>
    public class tsbApplyDtlService : ItsbApplyDtlService
    {
        private readonly string _connectionString;
        private readonly string _providerName;

        public tsbApplyDtlService(string pConnectionString, string pProviderName)
        {
            _connectionString = pConnectionString;
            _providerName = pProviderName;
        }

        /// <summary>
        ///刪除一筆
        /// </summary>
        public int DeleteDataByKeys(int ptsbApplyNo, int ptsbYear, int ptsbApplySeq)
        {
            using (tsbApplyDtlRepository repository = new tsbApplyDtlRepository(_connectionString, _providerName))
            {
                // A null WHERE adds no conditions, and the result is the affected-row count.
                return repository.Delete(new { tsbApplyNo = ptsbApplyNo, tsbYear = ptsbYear, tsbApplySeq = ptsbApplySeq }, null);
            }
        }
    }
}
