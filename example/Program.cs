/*
 * Runs the library end to end on a throwaway SQLite file. It registers SqlServerStandInFactory and
 * builds the table from the script. It then drives the repository, tsbApplyDtlTBase01, the
 * AutoMapper profile, the service and tsbApplyDtlT01 in turn, printing each result. The steps
 * depend on their order, since later reads and deletes work on lines inserted earlier.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using AutoMapper;
using MyLibrary;
using SqlServerStandIn;
using tsbApplyDtlT.Biz;
using tsbApplyDtlT.DAT;
using tsbApplyDtlT.Domain;
using tsbApplyDtlT.Domain.DTOs;
using tsbApplyDtlT.Interface.AutoMapperProfile;
using tsbApplyDtlT.Interface.Service;
using tsbApplyDtlT.Repository;

namespace tsbApplyDtlT.Example
{
    /// <summary>
    /// Calls each operation of the library once on a fresh SQLite file, through the SQL Server stand-in.
    /// </summary>
    class Program
    {
        const string Provider = "System.Data.SqlClient";

        static void Main()
        {
            // Has to precede every connection, since DataBaseExt and the repository both look up
            // System.Data.SqlClient through DbProviderFactories.
            DbProviderFactories.RegisterFactory(Provider, SqlServerStandInFactory.Instance);
            string file = Path.Combine(Path.GetTempPath(), "tsbApplyDtl-example.db");
            // File.Delete is silent when the file is absent, so every run starts from an empty
            // database.
            File.Delete(file);
            DataBaseExt.ConnectionString = "Data Source=" + file;
            // The script runs through SelectQueryData, which executes it with ExecuteReader; the
            // returned table is discarded.
            DataBaseExt.SelectQueryData(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sql", "tsbApplyDtl.sql")), new SqlParameter[0]);

            using (tsbApplyDtlRepository repository = new tsbApplyDtlRepository(DataBaseExt.ConnectionString, Provider))
            {
                // Insert returns affected rows, so the printed sum is 3 when all three lines go
                // in.
                Console.WriteLine("insert: " + (repository.Insert(Line(2024, 1, 1, 1000m)) + repository.Insert(Line(2024, 1, 2, 2000m))
                    + repository.Insert(Line(2024, 2, 1, 3000m))) + " lines");
                Console.WriteLine("update 2024/1/2: " + repository.Update(Line(2024, 1, 2, 2500m), null, null) + " line");
                Print("select 2024/1/2", repository.Select(new { tsbApplyNo = 1, tsbYear = 2024, tsbApplySeq = 2 }));
                // After the update the amounts are 1000, 2500 and 3000, so 3000 then 2500 pass
                // @tsbMoney = 1500 and print in that order.
                Print("select-any tsbMoney > 1500, by tsbMoney DESC",
                    repository.SelectAny(null, "AND A.tsbMoney > @tsbMoney", "A.tsbMoney DESC", new { tsbMoney = 1500m }));
            }
            tsbApplyDtlTBase01 biz = new tsbApplyDtlTBase01();
            Print("getApplyDtlDataByYearAndNo 2024/1", biz.getApplyDtlDataByYearAndNo(2024, 1).ToList<tsbApplyDtl>());
            Console.WriteLine("getSystemNo 2024: " + biz.getSystemNo(2024, DataBaseExt.ConnectionString));

            IMapper mapper = new MapperConfiguration(cfg => cfg.AddProfile<tsbApplyDtlProfile>()).CreateMapper();
            tsbApplyDtlDTO dto = mapper.Map<tsbApplyDtlDTO>(Line(2024, 1, 1, 1000m));
            Console.WriteLine("map to DTO: " + dto.tsbYear + "/" + dto.tsbApplyNo + "/" + dto.tsbApplySeq + " " + dto.tsbMoney + " " + dto.tsbMemo);

            // Arguments are number, year, sequence, so this deletes 2024/1/1.
            Console.WriteLine("DeleteDataByKeys 1/2024/1: " + new tsbApplyDtlService(DataBaseExt.ConnectionString, Provider).DeleteDataByKeys(1, 2024, 1) + " line");
            new tsbApplyDtlT01().Del_tsbPayDtl(2024, 2);
            // Del_tsbPayDtl(2024, 2) is expected to remove application 2024/2, leaving this print
            // empty.
            Print("Del_tsbPayDtl 2024/2, then 2024/2", biz.getApplyDtlDataByYearAndNo(2024, 2).ToList<tsbApplyDtl>());
        }

        static tsbApplyDtl Line(int year, int no, int seq, decimal money)
        {
            return new tsbApplyDtl { tsbYear = year, tsbApplyNo = no, tsbApplySeq = seq, tsbMoney = money, tsbMemo = "line " + seq };
        }

        static void Print(string title, IEnumerable<tsbApplyDtl> lines)
        {
            Console.WriteLine(title + ":");
            foreach (tsbApplyDtl line in lines)
            {
                Console.WriteLine("  " + line.tsbYear + "/" + line.tsbApplyNo + "/" + line.tsbApplySeq + " " + line.tsbMoney + " " + line.tsbMemo);
            }
        }
    }
}
