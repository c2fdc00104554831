// Stand-in for thinger.DataConvertLib: the conversions the code uses. DataFormat is the byte order of a 32-bit value as
// sent (ABCD big-endian, DCBA little-endian, BADC and CDAB the swapped forms); a 16-bit value is AB or BA.
using System;
using System.Linq;

namespace thinger.DataConvertLib
{
    public enum DataFormat { ABCD, BADC, CDAB, DCBA }

    public static class ByteArrayLib
    {
        public static byte[] GetByteArrayFromUShortArray(ushort[] value, DataFormat dataFormat = DataFormat.ABCD) =>
            value.SelectMany(v => dataFormat == DataFormat.ABCD || dataFormat == DataFormat.CDAB
                ? new[] { (byte)(v >> 8), (byte)v } : new[] { (byte)v, (byte)(v >> 8) }).ToArray();
    }

    public static class FloatLib
    {
        public static float GetFloatFromByteArray(byte[] value, int start = 0, DataFormat dataFormat = DataFormat.ABCD)
        {
            int[] order = dataFormat == DataFormat.ABCD ? new[] { 3, 2, 1, 0 } : dataFormat == DataFormat.CDAB ? new[] { 1, 0, 3, 2 }
                : dataFormat == DataFormat.BADC ? new[] { 2, 3, 0, 1 } : new[] { 0, 1, 2, 3 };
            return BitConverter.ToSingle(order.Select(i => value[start + i]).ToArray(), 0);
        }
    }
}
