/*
 * Supplies T-SQL text for the tsbApplyDtl table through overrides of GenericADORepository, whose
 * constructor receives the connection string and provider name. Filters use the three key columns
 * tsbApplyNo, tsbYear and tsbApplySeq. The select-any, delete and update texts are handed to
 * DataBaseExt helpers together with the caller's fragments before being returned.
 */
using System;
using System.Data.Common;
using Core.Repository;
using MyLibrary;
using tsbApplyDtlT.Domain;

namespace tsbApplyDtlT.Repository
{
    public class tsbApplyDtlRepository : GenericADORepository<tsbApplyDtl>, IDisposable
    {
        public tsbApplyDtlRepository(string pConnectionString, string pProviderName)
            : base(pConnectionString, pProviderName)
        {

        }

        protected override string SelectSQL()
        {
            // Each key filter is skipped when its parameter is null. So tsbApplyNo 'A1' with a
            // null year and sequence returns every row of 'A1', ordered by number, then year, then
            // sequence.
            const string sql = @"
SELECT TOP 100 PERCENT *
    FROM tsbApplyDtl A
    WHERE 1 = 1
	  AND (A.tsbApplyNo = @tsbApplyNo OR @tsbApplyNo IS NULL)
AND (A.tsbYear = @tsbYear OR @tsbYear IS NULL)
AND (A.tsbApplySeq = @tsbApplySeq OR @tsbApplySeq IS NULL)

    ORDER BY  A.tsbApplyNo ,A.tsbYear ,A.tsbApplySeq
";
            return sql;
        }

        protected override string SelectAnySQL(string pSELECT, string pWHERE, string pORDER)
        {
            // Starts from an unfiltered, key-ordered query, which SelectExtension combines with
            // the caller's select, where and order fragments.
            const string sql = @"
SELECT TOP 100 PERCENT *
    FROM tsbApplyDtl A
    WHERE 1 = 1
    ORDER BY  A.tsbApplyNo ,A.tsbYear ,A.tsbApplySeq
";

            return DataBaseExt.SelectExtension(sql, pSELECT, pWHERE, pORDER);
        }

        protected override string InsertSQL()
        {
            // The column list and the VALUES list must stay in the same order, with one parameter
            // per column.
            const string sql = @"
INSERT INTO tsbApplyDtl
    (
	  tsbYear,
tsbApplyNo,
tsbApplySeq,
tsbBgtYear,
tsbBgtMonth,
tsbOutlayYear,
tsbOutlayCode,
tsbBgtSourceCode,
tsbAccKind,
tsbBizCode,
tsbMoney,
tsbMoney1,
tsbMemo,
tsbPlanCode,
tsbMemOfLegislative,
tsbBgtDepCode

	)
VALUES
    (
	 @tsbYear,
@tsbApplyNo,
@tsbApplySeq,
@tsbBgtYear,
@tsbBgtMonth,
@tsbOutlayYear,
@tsbOutlayCode,
@tsbBgtSourceCode,
@tsbAccKind,
@tsbBizCode,
@tsbMoney,
@tsbMoney1,
@tsbMemo,
@tsbPlanCode,
@tsbMemOfLegislative,
@tsbBgtDepCode

	)
";
            return sql;
        }


        protected override string DeleteSQL(string pWHERE)
        {
            // When all three key parameters are null, every condition is true and the statement
            // deletes every row.
            const string sql = @"
DELETE A
    FROM tsbApplyDtl A
    WHERE 1 = 1
	AND (A.tsbApplyNo = @tsbApplyNo OR @tsbApplyNo IS NULL)
AND (A.tsbYear = @tsbYear OR @tsbYear IS NULL)
AND (A.tsbApplySeq = @tsbApplySeq OR @tsbApplySeq IS NULL)

";
            return DataBaseExt.DeleteSqlExtension(sql, pWHERE);
        }


        protected override string UpdateSQL(string pSET, string pWHERE)
        {
            // When all three keys are given, the key columns are set from the same parameters the
            // WHERE matches on, so matched rows keep their key values.
            const string sql = @"
UPDATE A
    SET 
		tsbYear = @tsbYear,
tsbApplyNo = @tsbApplyNo,
tsbApplySeq = @tsbApplySeq,
tsbBgtYear = @tsbBgtYear,
tsbBgtMonth = @tsbBgtMonth,
tsbOutlayYear = @tsbOutlayYear,
tsbOutlayCode = @tsbOutlayCode,
tsbBgtSourceCode = @tsbBgtSourceCode,
tsbAccKind = @tsbAccKind,
tsbBizCode = @tsbBizCode,
tsbMoney = @tsbMoney,
tsbMoney1=@tsbMoney1,
tsbMemo = @tsbMemo,
tsbPlanCode = @tsbPlanCode,
tsbMemOfLegislative = @tsbMemOfLegislative,
tsbBgtDepCode = @tsbBgtDepCode

    FROM tsbApplyDtl A
    WHERE 1 = 1
	AND (A.tsbApplyNo = @tsbApplyNo OR @tsbApplyNo IS NULL)
AND (A.tsbYear = @tsbYear OR @tsbYear IS NULL)
AND (A.tsbApplySeq = @tsbApplySeq OR @tsbApplySeq IS NULL)

";
            return DataBaseExt.UpdateSqlExtension(sql, pSET, pWHERE);
        }
    }
}
