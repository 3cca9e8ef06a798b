namespace Cobra.Util
{
    using System.Net;
    using System.Net.NetworkInformation;

    /// <summary>Whether the machine can reach the internet.</summary>
    public static class InternetCheck
    {
        private const string ProbeAddress = "http://www.msftconnecttest.com/connecttest.txt";

        /// <summary>True when a network is up and a well-known web address answers within 5 seconds.</summary>
        public static bool HasWorkingConnection()
        {
            if (!NetworkInterface.GetIsNetworkAvailable())
                return false;
            try
            {
                WebRequest request = WebRequest.Create(ProbeAddress);
                request.Timeout = 5000;
                using (request.GetResponse())
                    return true;
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
