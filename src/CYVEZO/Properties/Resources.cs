/*
 * All members build their value on each access.
 */
using System.Drawing;
using System.IO;
using NPOI.XSSF.UserModel;

namespace CYVEZO.Properties
{
    // 占位资源：空白图片；DI批量生成导入模板（表头：包装标识符、厂商代码、产品名称）
    internal static class Resources
    {
        /// <summary>
        /// Each access returns a new 1x1 bitmap that the caller owns.
        /// </summary>
        internal static Bitmap _123 => new Bitmap(1, 1);

        internal static Bitmap _11212 => new Bitmap(1, 1);

        internal static Bitmap _333 => new Bitmap(1, 1);

        /// <summary>
        /// Builds a new .xlsx workbook with one sheet whose first row holds the three header cells,
        /// and returns the bytes NPOI writes.
        /// </summary>
        internal static byte[] DIGenTemp
        {
            get
            {
                XSSFWorkbook workbook = new XSSFWorkbook();
                NPOI.SS.UserModel.IRow header = workbook.CreateSheet("Sheet1").CreateRow(0);
                header.CreateCell(0).SetCellValue("包装标识符");
                header.CreateCell(1).SetCellValue("厂商代码");
                header.CreateCell(2).SetCellValue("产品名称");
                MemoryStream stream = new MemoryStream();
                workbook.Write(stream);
                return stream.ToArray();
            }
        }
    }
}
