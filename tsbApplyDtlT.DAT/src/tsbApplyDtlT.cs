/*
 * Reads, numbers and deletes tsbApplyDtl rows keyed by the pair tsbYear and tsbApplyNo, sending
 * parameterized SQL through DataBaseExt. It also turns DataTable rows into typed objects by
 * reflection in two ways. DataTableToEntities sets a property for every column, one row at a time
 * as the caller enumerates. ToList fills only the properties that have a matching column and
 * coerces their types. No state is shared between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Linq;
using System.Collections.Generic;
using MyLibrary;
namespace tsbApplyDtlT.DAT
{
    public class tsbApplyDtlT01
    {
        /// <summary>
        /// Packs year and number into one int, so year 5 with highest number 37 gives 50037. MAX
        /// picks the highest number only while tsbApplyNo stays below 10000. An aggregate with no
        /// GROUP BY always returns one row, so Rows[0][0] exists.
        /// </summary>
        public int getSystemNo(int tmpDefault_Year, string tmpConnectionTxt)
        {
            // A year with no row gives tmpDefault_Year*10000.
            string sql = @"
select COALESCE(MAX(A.tsbYear*10000+A.tsbApplyNo), @tsbYear*10000) as SystemNo
from  tsbApplyDtl as A
WHERE A.tsbYear=@tsbYear       ";

            SqlParameter[] parameters = new SqlParameter[] {
                new SqlParameter("@tsbYear", tmpDefault_Year )
                                                            };

            return Convert.ToInt32(DataBaseExt.SelectQueryData(sql, parameters, tmpConnectionTxt).Rows[0][0]);
        }


        /// <summary>
        /// Both key parts are matched, so the result has at most as many rows as share that pair.
        /// An empty table means none matched.
        /// </summary>
        public DataTable getApplyDtlDataByYearAndNo(int tmptsbYear, int tmptsbApplyNo)
        {
            string sql = @"
select * from  tsbApplyDtl as A
WHERE  1=1
AND A.tsbApplyNo=@tsbApplyNo
AND A.tsbYear=@tsbYear       ";

            SqlParameter[] parameters = new SqlParameter[] {
                //待檢单单号---------
                new SqlParameter("@tsbYear", tmptsbYear )   ,
                new SqlParameter("@tsbApplyNo", tmptsbApplyNo)   
                                                            };

            return DataBaseExt.SelectQueryData(sql, parameters);
        }


        /// <summary>
        /// Removes the row or rows matching both the year and the apply number.
        /// </summary>
        public void Del_tsbPayDtl(int tmptsbYear, int tmptsbApplyNo)
        {

            string sql = @"
DELETE FROM  tsbApplyDtl

WHERE tsbYear=@tsbYear
AND  tsbApplyNo=@tsbApplyNo ";

            SqlParameter[] parameters = new SqlParameter[] {
                //待檢单单号---------
                new SqlParameter("@tsbYear", tmptsbYear )   ,
                new SqlParameter("@tsbApplyNo", tmptsbApplyNo)   
                                                            };

            DataBaseExt.SelectQueryData(sql, parameters);

        }


    }
    public static class tsbApplyDtlT02
    {
       
       

        /// <summary>
        /// Rows are built lazily through yield, so the table is read during enumeration and not
        /// when the method is called. Each column name must match a public property of T. If none
        /// does, GetProperty returns null and the SetValue call throws.
        /// </summary>
        public static IEnumerable<T> DataTableToEntities<T>(DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                var entity = Activator.CreateInstance<T>();

                foreach (DataColumn col in dt.Columns)
                {
                    // DBNull becomes null so that a reference or nullable property receives null.
                    typeof(T).GetProperty(col.ColumnName).SetValue(entity, row[col.ColumnName].DbNullToNull(), null);
                }

                yield return entity;
            }
        }


        public static object DbNullToNull(this object original)
        {
            if (original == DBNull.Value) return null;
            return original;
        }
        public static object NullToDbNull(this object original)
        {
            if (original == null) return DBNull.Value;
            return original;
        }
        /// <summary>
        /// Reads the property list once and reuses it for every row. An empty table gives an empty
        /// list.
        /// </summary>
        public static IList<T> ToList<T>(this DataTable table) where T : new()
        {
            IList<PropertyInfo> properties = typeof(T).GetProperties().ToList();
            IList<T> result = new List<T>();

            foreach (DataRow row in table.Rows)
            {
                result.Add(MappingItem<T>(row, properties));
            }

            return result;
        }
        private static T MappingItem<T>(DataRow row, IList<PropertyInfo> properties) where T : new()
        {

            T item = new T();

            foreach (var property in properties)
            {

                // Properties without a same-named column keep the values that new T() gave them.
                if (row.Table.Columns.Contains(property.Name))
                {
                    if (property.PropertyType == typeof(DateTime))
                    {
                        DateTime tmp;
                        // The value is parsed from its string form. DBNull gives an empty string,
                        // so it takes the failure branch.
                        if (DateTime.TryParse(row[property.Name].ToString(), out tmp))
                        {
                            property.SetValue(item, tmp, null);
                        }
                        else
                        {
                            property.SetValue(item, null, null);
                        }
                    }
                    else if (property.PropertyType == typeof(decimal))
                    {
                        decimal tmp = 0;
                        // TryParse leaves tmp at 0 on failure, so DBNull or text that is not a
                        // number stores 0. The same holds for double and int below.
                        decimal.TryParse(row[property.Name].ToString(), out tmp);
                        property.SetValue(item, tmp, null);
                    }
                    else if (property.PropertyType == typeof(double))
                    {
                        double tmp = 0;
                        double.TryParse(row[property.Name].ToString(), out tmp);
                        property.SetValue(item, tmp, null);
                    }
                    else if (property.PropertyType == typeof(int))
                    {
                        int tmp = 0;
                        int.TryParse(row[property.Name].ToString(), out tmp);
                        property.SetValue(item, tmp, null);
                    }
                    else if (row[property.Name] != DBNull.Value)
                    {
                        Type underlyingType = Nullable.GetUnderlyingType(property.PropertyType);

                        if (underlyingType != null)
                        {
                            // A nullable property gets the cell converted to its inner type, so a
                            // long cell bound for an int? property is stored as an int.
                            property.SetValue(item, Convert.ChangeType(row[property.Name], underlyingType), null);
                        }
                        else
                        {
                            property.SetValue(item, row[property.Name], null);
                        }
                    }
                }
            }

            return item;

        }
    }
}
