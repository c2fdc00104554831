/*
 * Defines byte-backed enums and constants for a socket transport: command kinds, data types,
 * operators, response codes, a separator byte, a payload cap and two port numbers.
 */
using System.IO;
using System.Net.Sockets;
using CYVEZO.Utilities;

namespace CYVEZO.Utilities
{
    internal enum SVCommandType : byte { None, S = 83, Q = 81, P = 80, T = 84, U = 85, F1 = 241, F2 = 242 }
    internal enum SVDataType : byte { Image = 73, JSON = 74, File = 70, Text = 84, Binary = 78, JSONImage = 201, JSONBin = 206 }
    internal enum SVOperator : byte { Read = 82, Write = 87, WriteExt = 215, Exec = 69, Delete = 68 }
    internal enum SVRes : byte { ACK = 6, NAK = 21, CAN = 24, ACKData = 0x86, NAKData = 0x95, SYC = 22 }
    /// <summary>
    /// MaxPayload works out to 32 × 1024 × 1024 = 33,554,432 bytes.
    /// </summary>
    internal static class SVConst { public const byte GS = 0x1D; public const uint MaxPayload = 32U * 1024 * 1024; public const ushort CommandPort = 15354, ImagePort = 15355; }
}
