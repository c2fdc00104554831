/*
 * Keeps one process-wide database connection string in a static field, read through GetAddress and
 * replaced with UpdateAddress.
 */
namespace CYVEZO.Utilities
{
    internal class ServerInfo
    {
        private static string _serverAddress =
             "server=db-host.example; database=appdb; port=3306; uid=root; pwd=YOUR_PASSWORD; SslMode=none;";


        public static string GetAddress()
        {
            return _serverAddress;
        }

        public static void UpdateAddress(string newAddress)
        {
            _serverAddress = newAddress;
        }

    }
}
