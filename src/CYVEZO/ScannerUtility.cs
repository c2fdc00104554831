using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace CYVEZO
{
    public class ScannerUtility
    {
        public SerialPort serialPort = new SerialPort();

        public bool isCheckedOpen { get; private set; }

        private bool closed;

        public string Code { get; set; }

        public bool IsOpen => serialPort.IsOpen;

        public void SerialPortValue(string portName, int baudRate)
        {
            serialPort.PortName = portName;
            serialPort.BaudRate = baudRate;
        }

        public bool Open()
        {
            try
            {
                // Pages close the shared port and leave this instance to the next page: that one gets a fresh port,
                // without the DataReceived handlers of the pages that closed it.
                if (closed)
                {
                    serialPort = new SerialPort(serialPort.PortName, serialPort.BaudRate);
                    closed = false;
                }
                serialPort.Open();
                isCheckedOpen = true;
                if (Type.GetType("Mono.Runtime") != null)
                {
                    new Thread(RaiseDataReceived) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
            }
            return serialPort.IsOpen;
        }

        // Mono raises no DataReceived on Linux: until Close() or a fresh port, raise it whenever bytes wait to be read
        // (pages that close and reopen serialPort themselves around a dialog keep their scans).
        private void RaiseDataReceived()
        {
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            object args = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);
            SerialPort port = serialPort;
            while (!closed && serialPort == port)
            {
                try
                {
                    if (port.IsOpen && port.BytesToRead > 0)
                    {
                        raise.Invoke(port, new[] { args });
                    }
                }
                catch (Exception)
                {
                    // the device went away (port closed or unplugged): wait for a reopen
                }
                Thread.Sleep(50);
            }
        }

        public void Close()
        {
            serialPort.Close();
            closed = true;
            isCheckedOpen = false;
        }

        public string[] GetComName()
        {
            return SerialPort.GetPortNames();
        }
    }
}
