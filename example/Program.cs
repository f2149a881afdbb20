using System;
using Caltetix.OneDriveAuthentication;
using Newtonsoft.Json;

namespace Security.Example
{
    public static class Program
    {
        // Stores each OAuthFlow named on the command line as a caller's setting would, then reads it back.
        public static void Main(string[] args)
        {
            foreach (var name in args)
            {
                var flow = (OAuthFlow)Enum.Parse(typeof(OAuthFlow), name);
                var stored = JsonConvert.SerializeObject(flow);
                var read = JsonConvert.DeserializeObject<OAuthFlow>(stored);
                Console.WriteLine($"{flow} stored as {stored}, read back as {read}");
            }
        }
    }
}
