/*
 * Turns a list of objects into an Excel workbook in memory. ToDataTable builds one column per
 * public instance property, captioned with localized text and holding enum values as display text;
 * GetExcel then writes that table as a header row plus one row per item. GetCoreType and
 * IsNullable unwrap Nullable<T> property types so the columns get plain value types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Data;
using System.Dynamic;
using System.Web.Mvc;
using System.IO;
using ElectrumApplication.Helper;
using ElectrumApplication.Models;
using System.Globalization;


namespace ElectrumApplication.OfficeHelper
{
    public class ExcelExport
    {


        public static MemoryStream GetExcel<T>(List<T> items)
        {
            DataTable dtTable = ToDataTable(items);
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet();

            
            IRow headerRow = sheet.CreateRow(0);
            int x = 0;
            foreach (DataColumn column in dtTable.Columns)
            {
                // Captions are upper-cased into row 0, so data rows start at row 1.
                headerRow.CreateCell(x++).SetCellValue(column.Caption.ToUpper());
            }

            int count = 1;
            int y;
            IRow row;
            foreach (DataRow dr in dtTable.Rows)
            {
                y = 0;
                row = sheet.CreateRow(count++);
                foreach (object obj in dr.ItemArray)
                {
                    // Every cell is written as text; a null property value sits in the table as
                    // DBNull, whose text is empty.
                    row.CreateCell(y++).SetCellValue(obj.ToString());
                }
            }

            //write to a memory stream
            MemoryStream ms = new MemoryStream();
            workbook.Write(ms);
            return ms;
        }



        public static DataTable ToDataTable<T>(List<T> items)
        {
            var tb = new DataTable(typeof(T).Name);
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (var prop in props)
            {

                var t = GetCoreType(prop.PropertyType);
              
                // Enum columns are typed as string, since their cells hold display text rather
                // than the enum value.
                if (t.BaseType.Name == "Enum")
                {
                    tb.Columns.Add(Models.ResourceEnumConverter.GetCultureValueText(CultureInfo.CurrentUICulture, prop.Name), typeof(string));
                }
                else
                {
                    tb.Columns.Add(Models.ResourceEnumConverter.GetCultureValueText(CultureInfo.CurrentUICulture, prop.Name), t);
                }
            }

            foreach (T item in items)
            {
                var values = new object[props.Length];
                int i = 0;
                foreach (var prop in props)
                {
                    var t = GetCoreType(prop.PropertyType);
                  

                    if (t.BaseType.Name == "Enum")
                    {
                        // The enum is converted to its int value and looked up for display text
                        // within that enum type.
                        values[i] = ElectrumApplication.Helper.HtmlHelperExtension.GetEnumDisplayValue(t, Convert.ToInt32( props[i].GetValue(item, null)));
                    }
                    else
                    {
                        values[i] = props[i].GetValue(item, null);
                    }
                    i++;
                }
                tb.Rows.Add(values);
            }
            // Columns whose caption contains "Column" are dropped together with their cells; i--
            // rechecks the same index, since removal shifts the next column into it.
            for (int i = 0; i < tb.Columns.Count; i++)
            {
                if (tb.Columns[i].Caption.Contains("Column"))
                {
                    tb.Columns.RemoveAt(i);
                    i--;
                }
            }
            return tb;
        }

        public static bool IsNullable(Type t)
        {
            // True for reference types and for Nullable<T>; int? counts, int does not.
            return !t.IsValueType || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>));
        }

        public static Type GetCoreType(Type t)
        {
            // int? yields int; a reference type or plain value type comes back unchanged, and null
            // stays null.
            if (t != null && IsNullable(t))
            {
                if (!t.IsValueType)
                {
                    return t;
                }
                else
                {
                    return Nullable.GetUnderlyingType(t);
                }
            }
            else
            {
                return t;
            }
        }
    }
}
