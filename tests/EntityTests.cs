/*
 * Checks, without a database, that ToList and tsbApplyDtlT02.DataTableToEntities fill each
 * property from its column and give null for DBNull. It also checks that NullToDbNull turns null
 * into DBNull.Value, and that tsbApplyDtlProfile maps a line to its DTO and back with no field
 * lost.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using AutoMapper;
using tsbApplyDtlT.DAT;
using tsbApplyDtlT.Domain;
using tsbApplyDtlT.Domain.DTOs;
using tsbApplyDtlT.Interface.AutoMapperProfile;
using Xunit;

public class EntityTests
{
    // Typed as SQL Server returns the table: Int32 keys, Decimal money, a DBNull line.
    private static DataTable Lines()
    {
        DataTable table = new DataTable();
        table.Columns.Add("tsbYear", typeof(int));
        table.Columns.Add("tsbApplyNo", typeof(int));
        table.Columns.Add("tsbApplySeq", typeof(int));
        table.Columns.Add("tsbMoney", typeof(decimal));
        table.Columns.Add("tsbMemo", typeof(string));
        table.Rows.Add(2024, 7, 1, 1234.5m, "line 1");
        table.Rows.Add(2024, 7, 2, DBNull.Value, DBNull.Value);
        return table;
    }

    [Fact]
    public void ToListAndDataTableToEntitiesFillEachColumnAndTurnDbNullIntoNull()
    {
        // Each helper gets its own fresh table, and both must give the same lines.
        foreach (IList<tsbApplyDtl> lines in new[] { Lines().ToList<tsbApplyDtl>(), tsbApplyDtlT02.DataTableToEntities<tsbApplyDtl>(Lines()).ToList() })
        {
            // The second line's null money and memo print as empty text, hence the two trailing
            // spaces.
            Assert.Equal(new[] { "2024/7/1 1234.5 line 1", "2024/7/2  " },
                lines.Select(l => l.tsbYear + "/" + l.tsbApplyNo + "/" + l.tsbApplySeq + " " + l.tsbMoney + " " + l.tsbMemo));
            Assert.Null(lines[1].tsbMoney);
            Assert.Null(lines[1].tsbMemo);
        }
        Assert.Same(DBNull.Value, ((object)null).NullToDbNull());
    }

    [Fact]
    public void ProfileMapsALineToItsDtoAndBackKeepingEveryField()
    {
        tsbApplyDtl line = new tsbApplyDtl();
        int i = 0;
        foreach (PropertyInfo property in typeof(tsbApplyDtl).GetProperties())
        {
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            // Strings get their own property name and other properties get the next counter value
            // in their type. No two fields share a value, so a mapping that swaps fields fails.
            property.SetValue(line, type == typeof(string) ? property.Name : Convert.ChangeType(++i, type));
        }

        IMapper mapper = new MapperConfiguration(cfg => cfg.AddProfile<tsbApplyDtlProfile>()).CreateMapper();
        tsbApplyDtlDTO dto = mapper.Map<tsbApplyDtlDTO>(line);
        tsbApplyDtl back = mapper.Map<tsbApplyDtl>(dto);

        foreach (PropertyInfo property in typeof(tsbApplyDtl).GetProperties())
        {
            // The DTO is read by the line's property names, so it must have each of them;
            // otherwise GetProperty returns null and the test throws.
            Assert.Equal(property.GetValue(line), typeof(tsbApplyDtlDTO).GetProperty(property.Name).GetValue(dto));
            Assert.Equal(property.GetValue(line), property.GetValue(back));
        }
    }
}
