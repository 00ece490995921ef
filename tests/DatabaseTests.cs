/*
 * Each test drives one operation of the repository, the service or the tsbApplyDtlT classes over
 * the five lines the constructor inserts. It compares what comes back, flattened by Keys into
 * year/no/seq text, with the expected keys, amounts or counts. Dispose closes the repository and
 * deletes the file, so each test sees only its own lines.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using MyLibrary;
using SqlServerStandIn;
using tsbApplyDtlT.Biz;
using tsbApplyDtlT.DAT;
using tsbApplyDtlT.Domain;
using tsbApplyDtlT.Interface.Service;
using tsbApplyDtlT.Repository;
using Xunit;

// One class, so its tests run one at a time over the static DataBaseExt.ConnectionString.
public class DatabaseTests : IDisposable
{
    private const string Provider = "System.Data.SqlClient";
    /// <summary>
    /// Every key is a typed null, so each property still exists and is sent as DBNull. The Select
    /// statement is expected to let a null key match any value, which returns all lines.
    /// </summary>
    private static readonly object AllKeys = new { tsbApplyNo = (int?)null, tsbYear = (int?)null, tsbApplySeq = (int?)null };
    private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
    private readonly tsbApplyDtlRepository _repository;

    // A fresh database per test, its lines inserted out of key order.
    public DatabaseTests()
    {
        // Registering again in each test replaces the earlier entry under the same name.
        DbProviderFactories.RegisterFactory(Provider, SqlServerStandInFactory.Instance);
        DataBaseExt.ConnectionString = "Data Source=" + _file;
        DataBaseExt.SelectQueryData(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sql", "tsbApplyDtl.sql")), new SqlParameter[0]);
        _repository = new tsbApplyDtlRepository(DataBaseExt.ConnectionString, Provider);
        foreach (int[] key in new[] { new[] { 2024, 2, 1 }, new[] { 2024, 1, 2 }, new[] { 2024, 1, 1 }, new[] { 2023, 5, 1 }, new[] { 2024, 1, 3 } })
        {
            _repository.Insert(new tsbApplyDtl { tsbYear = key[0], tsbApplyNo = key[1], tsbApplySeq = key[2], tsbMoney = key[2] * 100m, tsbMemo = "line " + key[2] });
        }
    }

    public void Dispose()
    {
        _repository.Dispose();
        // Pooled SQLite connections can keep the file open, so the pools are cleared before the
        // delete.
        SqliteConnection.ClearAllPools();
        File.Delete(_file);
    }

    private static string Keys(IEnumerable<tsbApplyDtl> lines)
    {
        return string.Join(" ", lines.Select(l => l.tsbYear + "/" + l.tsbApplyNo + "/" + l.tsbApplySeq));
    }

    [Fact]
    public void GetSystemNoGivesTheLargestNumberOfTheYearOverItsOwnConnectionText()
    {
        string connection = DataBaseExt.ConnectionString;
        // With the static text cleared, the test passes only if getSystemNo uses the connection
        // given to it.
        DataBaseExt.ConnectionString = null;
        tsbApplyDtlTBase01 biz = new tsbApplyDtlTBase01();
        // The expected value is year × 10000 plus that year's largest application number: 2024's
        // is 2, giving 20240002, and 2025 has none, giving 20250000.
        Assert.Equal(20240002, biz.getSystemNo(2024, connection));
        Assert.Equal(20230005, biz.getSystemNo(2023, connection));
        Assert.Equal(20250000, biz.getSystemNo(2025, connection));
    }

    [Fact]
    public void GetApplyDtlDataByYearAndNoGivesOnlyThatApplicationsLines()
    {
        IList<tsbApplyDtl> lines = new tsbApplyDtlTBase01().getApplyDtlDataByYearAndNo(2024, 1).ToList<tsbApplyDtl>();
        Assert.Equal("2024/1/1 2024/1/2 2024/1/3", Keys(lines.OrderBy(l => l.tsbApplySeq)));
    }

    [Fact]
    public void DelTsbPayDtlDeletesOnlyThatApplicationsLines()
    {
        new tsbApplyDtlT01().Del_tsbPayDtl(2024, 1);
        Assert.Equal("2024/2/1 2023/5/1", Keys(_repository.Select(AllKeys)));
    }

    [Fact]
    public void SelectWithNullKeysGivesEveryLineInKeyOrderAndWithKeysOne()
    {
        // The expected order is by application number, then sequence, not by year first, so
        // 2023/5/1 comes last.
        Assert.Equal("2024/1/1 2024/1/2 2024/1/3 2024/2/1 2023/5/1", Keys(_repository.Select(AllKeys)));
        IList<tsbApplyDtl> line = _repository.Select(new { tsbApplyNo = 1, tsbYear = 2024, tsbApplySeq = 2 });
        Assert.Equal("2024/1/2", Keys(line));
        Assert.Equal(200m, line[0].tsbMoney);
        Assert.Equal("line 2", line[0].tsbMemo);
    }

    [Fact]
    public void SelectAnyTakesTheWhereConditionOrderByAndSelectList()
    {
        IList<tsbApplyDtl> lines = _repository.SelectAny("A.tsbYear, A.tsbApplyNo, A.tsbApplySeq", "AND A.tsbYear = @tsbYear",
            "A.tsbApplySeq DESC, A.tsbApplyNo", new { tsbYear = 2024 });
        Assert.Equal("2024/1/3 2024/1/2 2024/1/1 2024/2/1", Keys(lines));
        // tsbMemo lies outside the chosen SELECT list, so Query never sets it and it stays null.
        Assert.All(lines, l => Assert.Null(l.tsbMemo));
    }

    [Fact]
    public void UpdateChangesOnlyTheLineItsKeysMatch()
    {
        Assert.Equal(1, _repository.Update(new tsbApplyDtl { tsbYear = 2024, tsbApplyNo = 1, tsbApplySeq = 2, tsbMoney = 999m, tsbMemo = "changed" }, null, null));
        // 2024/1/1 has money 100, so the added condition matches nothing and no row changes.
        Assert.Equal(0, _repository.Update(new tsbApplyDtl { tsbYear = 2024, tsbApplyNo = 1, tsbApplySeq = 1, tsbMemo = "no" }, null, "AND A.tsbMoney IS NULL"));
        // The SET list confines the change to tsbMemo, so this line keeps 300 even though the
        // entity's tsbMoney is null.
        Assert.Equal(1, _repository.Update(new tsbApplyDtl { tsbYear = 2024, tsbApplyNo = 1, tsbApplySeq = 3, tsbMemo = "memo only" }, "tsbMemo = @tsbMemo", null));

        Assert.Equal(new[] { "100 line 1", "999 changed", "300 memo only", "100 line 1", "100 line 1" },
            _repository.Select(AllKeys).Select(l => l.tsbMoney + " " + l.tsbMemo));
    }

    [Fact]
    public void DeleteDataByKeysDeletesOnlyTheLineItsKeysName()
    {
        tsbApplyDtlService service = new tsbApplyDtlService(DataBaseExt.ConnectionString, Provider);
        Assert.Equal(1, service.DeleteDataByKeys(1, 2024, 2));
        // No line has application number 9, so nothing is deleted.
        Assert.Equal(0, service.DeleteDataByKeys(9, 2024, 1));
        Assert.Equal("2024/1/1 2024/1/3 2024/2/1 2023/5/1", Keys(_repository.Select(AllKeys)));
    }
}
