/*
 * Moves tabular data between Excel files, DataTables, WinForms grids and plain objects, and
 * converts streams to byte arrays and back. Excel export and import go through Aspose.Cells:
 * export writes every cell as text, and import reads only the first worksheet and uses its first
 * row as column names. The reflection helpers match properties to columns or to other properties
 * by name. DataTableToModels calls DataRowToModel for each row, and ModelsToDataTable picks column
 * types through GetCoreType, which relies on IsNullable. The methods are static and keep no state
 * between calls.
 */
using Aspose.Cells;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace CYVEZO.Utilities
{
    class CommonUtility
    {
        /// <summary>
        /// 将DataTable中数据写入到Excel文件中
        /// </summary>
        /// <param name="data"></param>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static bool ExportExcelWithAspose(DataTable data, string filepath)
        {
            try
            {
                // A null table shows a message box and returns false. A table with columns but no
                // rows still produces a sheet with only the header.
                if (data == null)
                {
                    MessageBox.Show("数据为空");
                    return false;
                }

                // A new workbook starts with one worksheet, and all output goes to it.
                Workbook wk = new Workbook();
                Worksheet wt = wk.Worksheets[0];
                Cells cells = wt.Cells;
                int colCount = data.Columns.Count;
                int rowCount = data.Rows.Count;

                //写表头
                for (int i = 0; i < colCount; i++)
                {
                    // Column names fill sheet row 0, so data starts one row below.
                    cells[0, i].PutValue(data.Columns[i].ColumnName);
                }
                //写数据
                for (int i = 0; i < rowCount; i++)
                {
                    for (int j = 0; j < colCount; j++)
                    {
                        // Table row i goes to sheet row 1 + i. Each value is written as its
                        // ToString text, so numbers and dates land as text and DBNull as an empty
                        // string.
                        cells[1 + i, j].PutValue(data.Rows[i][j].ToString());
                    }
                }
                //自动调整列宽
                wt.AutoFitColumns();
                //保存到指定路径
                wk.Save(filepath);
                GC.Collect();

            }
            catch (Exception e)
            {
                // Any failure while building or saving returns false without a message, unlike the
                // null case.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 从Excel导入数据返回DataTable
        /// </summary>
        /// <param name="filePath">Excel文件路径</param>
        /// <returns></returns>
        public static DataTable ImportExcel(string filePath)
        {
            // If the workbook has no sheets, this empty table is returned.
            DataTable data = new DataTable();
            try
            {
                //此对象就是指对应导入的excel文件
                Workbook wk = new Workbook(filePath);
                //此对象是 工作表组 对应excel文件中多个工作表
                //可以看到工作表对象是从工作表组对象中取出来的
                WorksheetCollection sheets = wk.Worksheets;
                //此对象是 工作表 对应 一个具体的工作表（Sheet）
                Worksheet sheet = null;
                //此对象是 单元格组 对应 多个单元格
                Cells cell = null;
                //excel文件中数据坐标都是从0开始计数的
                //firstRow指定数据中有效数据开始的行
                int firstRow = 0;
                //firstColumn指定数据中有效数据开始的列
                int firstColumn = 0;
                //从sheets工作表组中按照索引取得工作表
                for (int i = 0; i < sheets.Count; i++)
                {
                    // The loop breaks after its first pass, so only sheet 0 is read and the table
                    // is named "table0". The export starts at A1 and spans MaxDataRow + 1 rows by
                    // MaxDataColumn + 1 columns, using the first row as column names. For example,
                    // data in A1:C11 gives 3 string columns and 10 data rows.
                    sheet = sheets[i];
                    cell = sheet.Cells;
                    //获取工作表中的数据 - 将 cell单元格组 将单元格组中数据转成 这个 DataTable - data
                    data = cell.ExportDataTableAsString(firstRow, firstColumn, cell.MaxDataRow + 1, cell.MaxDataColumn + 1, true);
                    //如果要获取对应datatable的tablename 要在这里就要实例化
                    data.TableName = "table" + i;
                    //在这里只操作第一个Sheet
                    break;
                }
                //释放掉不用的对象
                sheets.Clear();
                sheet = null;
                sheets = null;
                wk = null;
            }
            catch (Exception e)
            {
                // Callers receive a plain Exception carrying only the original message, without
                // the original type or stack trace.
                throw new Exception(e.Message);
            }
            //返回对应的数据
            return data;
        }

        /// <summary>
        /// 从Excel导入数据返回DataTable
        /// </summary>
        /// <param name="filePath">Excel文件路径</param>
        /// <returns></returns>
        public static DataTable ImportExcelDIGen(string filePath)
        {
            DataTable data = new DataTable();
            try
            {
                //此对象就是指对应导入的excel文件
                Workbook wk = new Workbook(filePath);
                //此对象是 工作表组 对应excel文件中多个工作表
                //可以看到工作表对象是从工作表组对象中取出来的
                WorksheetCollection sheets = wk.Worksheets;
                //此对象是 工作表 对应 一个具体的工作表（Sheet）
                Worksheet sheet = null;
                //此对象是 单元格组 对应 多个单元格
                Cells cell = null;
                //excel文件中数据坐标都是从0开始计数的
                //firstRow指定数据中有效数据开始的行
                int firstRow = 0;
                //firstColumn指定数据中有效数据开始的列
                int firstColumn = 0;
                //从sheets工作表组中按照索引取得工作表
                for (int i = 0; i < sheets.Count; i++)
                {
                    sheet = sheets[i];
                    cell = sheet.Cells;
                    //获取工作表中的数据 - 将 cell单元格组 将单元格组中数据转成 这个 DataTable - data
                    data = cell.ExportDataTableAsString(firstRow, firstColumn, cell.MaxDataRow + 1, cell.MaxDataColumn + 1, true);
                    //如果要获取对应datatable的tablename 要在这里就要实例化
                    data.TableName = "table" + i;
                    //在这里只操作第一个Sheet
                    break;
                }
                //释放掉不用的对象
                sheets.Clear();
                sheet = null;
                sheets = null;
                wk = null;
            }
            catch (Exception e)
            {
                // Unlike ImportExcel, this rethrows the original exception with its type and stack
                // trace.
                throw;
            }
            //返回对应的数据
            return data;
        }

        /// <summary>
        /// 将DataGridView的数据转换为DataTable类型
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <returns></returns>
        public static DataTable DataGridViewToDataTable(DataGridView dataGridView)
        {
            // Columns take the grid column's Name, not its header text, and have the DataTable
            // default type of string.
            DataTable dataTable = new DataTable();
            for (int count = 0; count < dataGridView.Columns.Count; count++)
            {
                DataColumn dataColumn = new DataColumn(dataGridView.Columns[count].Name.ToString());
                dataTable.Columns.Add(dataColumn);
            }
            // Rows.Count includes the new-row placeholder when AllowUserToAddRows is on; that
            // row is skipped.
            for (int count = 0; count < dataGridView.Rows.Count; count++)
            {
                if (dataGridView.Rows[count].IsNewRow)
                    continue;
                DataRow dataRow = dataTable.NewRow();
                for (int countsub = 0; countsub < dataGridView.Columns.Count; countsub++)
                {
                    // Cells are copied by column index, so each value lines up with the column
                    // added above. Null cell values become empty strings through Convert.ToString.
                    dataRow[countsub] = Convert.ToString(dataGridView.Rows[count].Cells[countsub].Value);
                }
                dataTable.Rows.Add(dataRow);
            }
            return dataTable;
        }


        /// <summary>
        /// DataTable转换为List<T>
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="dt">DataTable对象</param>
        /// <returns></returns>
        public static List<T> DataTableToModels<T>(DataTable dt)
        {
            // Rows are converted in table order by DataRowToModel. An empty table gives an empty
            // list.
            List<T> list = new List<T>();
            foreach (DataRow dr in dt.Rows)
            {
                T t = DataRowToModel<T>(dr);
                list.Add(t);
            }
            return list;
        }

        /// <summary>
        /// DataRow转换为对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dr">DataRow对象</param>
        /// <returns></returns>
        public static T DataRowToModel<T>(DataRow dr)
        {
            Type type = typeof(T);
            // T needs a public parameterless constructor for CreateInstance. Properties with no
            // matching column keep the values that constructor sets.
            T t = Activator.CreateInstance<T>();
            foreach (DataColumn dc in dr.Table.Columns)
            {
                foreach (PropertyInfo pi in type.GetProperties())
                {
                    // Names match ignoring case, so column "USER_ID" fills property user_id.
                    // Non-null values are set as they are, so the property must accept the
                    // column's value type or SetValue throws.
                    if (pi.Name.ToLower() == dc.ColumnName.ToLower())
                    {
                        // DBNull becomes DateTime.MinValue for DateTime columns and a single space
                        // for properties that accept a string. Other properties keep their defaults.
                        if (dr[dc.ColumnName] == DBNull.Value)
                        {
                            // The test is on the column's type, so a DateTime column sends
                            // DateTime.MinValue whatever the property's type.
                            if (dc.DataType.Name == "DateTime")
                                pi.SetValue(t, DateTime.MinValue, null);
                            else if (pi.PropertyType.IsAssignableFrom(typeof(string)))
                                pi.SetValue(t, " ", null);
                        }
                        else
                            pi.SetValue(t, dr[dc.ColumnName], null);
                        // Only the first property matching this column is set; the loop then moves
                        // to the next column.
                        break;
                    }
                }
            }
            return t;
        }

        /// <summary>  
        /// List<T>转换为DataTable  
        /// </summary>  
        /// <typeparam name="T">对象类型</typeparam>  
        /// <param name="items">对象的集合</param>  
        /// <returns></returns>  
        public static DataTable ModelsToDataTable<T>(List<T> items)
        {
            // The table is named after T; for example, items of a type named Item give a table
            // named "Item".
            DataTable tb = new DataTable(typeof(T).Name);
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (PropertyInfo prop in props)
            {
                // DataColumn does not accept Nullable<T> as a column type, so GetCoreType unwraps
                // int? to int.
                Type t = GetCoreType(prop.PropertyType);
                tb.Columns.Add(prop.Name, t);
            }

            foreach (T item in items)
            {
                var values = new object[props.Length];

                for (var i = 0; i < props.Length; i++)
                {
                    // Values are read in the same property order used for the columns, so each
                    // value lands in its own column.
                    values[i] = props[i].GetValue(item, null);
                }

                tb.Rows.Add(values);
            }

            return tb;
        }

        /// <summary>
        /// 判断是否为基础类型
        /// </summary>
        private static Type GetCoreType(Type t)
        {
            // Reference types and plain value types come back unchanged, and Nullable<T> gives T.
            // So string stays string, int? becomes int and int stays int. A null type returns
            // null.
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

        private static bool IsNullable(Type t)
        {
            // True for any reference type and for Nullable<T>, false for plain value types such as
            // int or DateTime.
            return !t.IsValueType || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>));
        }

        /// <summary>
        /// 使用反射实现自动转换
        /// </summary>
        /// <typeparam name="O">输出的类型</typeparam>
        /// <typeparam name="I">输入的类型</typeparam>
        /// <param name="input">输入的对象</param>
        /// <returns></returns>
        public static O AutoCopy<O, I>(I input) where O : new()
        {
            O output = new O();
            var outputType = typeof(O);
            PropertyInfo[] outputArray = outputType.GetProperties();
            foreach (PropertyInfo item in outputArray)
            {
                // Properties match by exact, case-sensitive name. Output properties with no
                // readable input of that name keep their defaults.
                PropertyInfo inputProperty = typeof(I).GetProperty(item.Name);
                if (inputProperty != null && inputProperty.CanRead && item.CanWrite)
                {
                    // Values are not converted, so a same-named property of an incompatible type
                    // makes SetValue throw.
                    item.SetValue(output, inputProperty.GetValue(input, null), null);
                }
            }
            return output;
        }
        /// <summary>
        /// 将 Stream 转成 byte[] 
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static byte[] StreamToBytes(Stream stream)
        {
            // The buffer is sized from Length, so if the stream ends early the tail bytes stay
            // zero.
            byte[] bytes = new byte[stream.Length];
            // Reads repeat until Length bytes are read or the stream ends. Reading starts at 0.
            // The stream must support Length and Seek.
            stream.Seek(0, SeekOrigin.Begin);
            int offset = 0;
            while (offset < bytes.Length)
            {
                int read = stream.Read(bytes, offset, bytes.Length - offset);
                if (read == 0)
                    break;
                offset += read;
            }
            // 设置当前流的位置为流的开始 
            stream.Seek(0, SeekOrigin.Begin);
            return bytes;
        }

        /// <summary>
        ///  将 byte[] 转成 Stream
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static Stream BytesToStream(byte[] bytes)
        {
            // MemoryStream wraps the given array without copying and cannot grow. Writes through
            // the stream change the array, and the stream starts at position 0.
            Stream stream = new MemoryStream(bytes);
            return stream;
        }


    }
}
