// Stand-in for NModbus4 (Modbus master): the members the code uses, as a Modbus ASCII master over the SerialPort given
// (":" + hex of address, function, data, LRC + CRLF).
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;

namespace Modbus.Device
{
    /// <summary>
    /// Each read or write builds a request frame and hands it to Ask. Ask writes one line, reads
    /// one answer line while holding a lock on the port, and checks that answer before returning
    /// its data bytes.
    /// </summary>
    public interface IModbusMaster
    {
        bool[] ReadCoils(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        void WriteSingleCoil(byte slaveAddress, ushort coilAddress, bool value);
    }

    public class ModbusSerialMaster : IModbusMaster
    {
        readonly SerialPort port;
        ModbusSerialMaster(SerialPort port)
        {
            this.port = port;
            port.NewLine = "\r\n";
        }
        public static ModbusSerialMaster CreateAscii(SerialPort serialPort) => new ModbusSerialMaster(serialPort);

        public bool[] ReadCoils(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            var d = Ask(slaveAddress, 1, Word(startAddress).Concat(Word(numberOfPoints)));
            return Enumerable.Range(0, numberOfPoints).Select(i => (d[1 + i / 8] >> (i % 8) & 1) == 1).ToArray();
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            var d = Ask(slaveAddress, 3, Word(startAddress).Concat(Word(numberOfPoints)));
            return Enumerable.Range(0, numberOfPoints).Select(i => (ushort)(d[1 + 2 * i] << 8 | d[2 + 2 * i])).ToArray();
        }

        public void WriteSingleCoil(byte slaveAddress, ushort coilAddress, bool value) =>
            Ask(slaveAddress, 5, Word(coilAddress).Concat(Word(value ? (ushort)0xFF00 : (ushort)0)));

        public void WriteMultipleCoils(byte slaveAddress, ushort startAddress, bool[] data)
        {
            var bits = new byte[(data.Length + 7) / 8];
            for (int i = 0; i < data.Length; i++) if (data[i]) bits[i / 8] |= (byte)(1 << (i % 8));
            Ask(slaveAddress, 15, Word(startAddress).Concat(Word((ushort)data.Length)).Concat(new[] { (byte)bits.Length }).Concat(bits));
        }

        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data) =>
            Ask(slaveAddress, 16, Word(startAddress).Concat(Word((ushort)data.Length)).Concat(new[] { (byte)(data.Length * 2) })
                .Concat(data.SelectMany(Word)));

        static byte[] Word(ushort v) => new[] { (byte)(v >> 8), (byte)v };

        // sends one request frame and returns the data of the answer (after address and function)
        byte[] Ask(byte slave, byte function, System.Collections.Generic.IEnumerable<byte> data)
        {
            var frame = new[] { slave, function }.Concat(data).ToList();
            frame.Add(Lrc(frame));
            string line;
            lock (port) // one request at a time on the port, as NModbus's transport does
            {
                port.Write(":" + string.Concat(frame.Select(b => b.ToString("X2"))) + "\r\n");
                line = port.ReadLine().Trim();
            }
            if (!line.StartsWith(":") || line.Length < 7 || line.Length % 2 == 0) throw new IOException("Message frame must start with ':'.");
            var a = Enumerable.Range(0, (line.Length - 1) / 2).Select(i => Convert.ToByte(line.Substring(1 + 2 * i, 2), 16)).ToArray();
            if (Lrc(a.Take(a.Length - 1)) != a[a.Length - 1]) throw new IOException("Checksum LRC failed.");
            if (a[0] != slave) throw new IOException($"Response slave address does not match. Expected {slave}, received {a[0]}.");
            // A Modbus exception response surfaces here as an IOException, whereas NModbus throws
            // its SlaveException.
            if (a[1] == (function | 0x80)) throw new IOException($"Slave exception: function {function}, exception code {a[2]}.");
            if (a[1] != function) throw new IOException($"Received response with unexpected function code. Expected {function}, received {a[1]}.");
            return a.Skip(2).Take(a.Length - 3).ToArray();
        }

        static byte Lrc(System.Collections.Generic.IEnumerable<byte> b) => (byte)-b.Aggregate(0, (s, x) => s + x);
    }
}
