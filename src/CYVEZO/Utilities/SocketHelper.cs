/*
 * Thin wrappers for an IPv4 TCP socket: strings are sent as UTF-8, and received bytes land
 * unchanged in the caller's buffer.
 */
using System.Net.Sockets;
using System.Text;

namespace CYVEZO.Utilities
{
    public static class SocketHelper
    {
        public static Socket CreateTcpSocket() => new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

        /// <summary>
        /// Returns the number of bytes the socket accepted.
        /// </summary>
        public static int SendMsg(Socket socket, string msg) => socket.Send(Encoding.UTF8.GetBytes(msg));

        /// <summary>
        /// Returns the number of bytes read, which can be fewer than one whole message.
        /// </summary>
        public static int ReceiveMsg(Socket socket, byte[] buffer) => socket.Receive(buffer);
    }
}
