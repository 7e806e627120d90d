/*
 * Maps a region name to a server base address: only "China" selects the China hub, while "Europe",
 * "Default" and any other value, including null, fall back to the EU hub. GetRegions returns a new
 * list, so changes to it do not reach Regions.
 */
using System.Collections.Generic;

namespace DialogSecurity
{
    public class Configuration
    {
        public static string[] Regions = { "Europe", "China", "Default" };

        private static string EUserver = "https://hub-eu.example/";
        private static string ZHserver = "https://hub-cn.example/";

        public static string GetServerFromRegion(string region)
        {
            if (region == "China")
            {
                return ZHserver;
            }

            return EUserver;
        }

        public static List<string> GetRegions()
        {
            return new List<string>(Regions);
        }
    }
}
