/*
 * Constants joined into Register's registry key path, plus the fallback purchase address used when
 * the registry supplies none.
 */
#region using


#endregion

namespace BuyNow
{
    public class ProductInfo
    {
        public const string Publisher = "Serial Port Tool";
        public const string ApplicationName = "Relay Timer PPC";
        public const string VersionForRegister = "0";
        public const string DefaultBuyUrl = "http://www.regnow.com/softsell/nph-softsell.cgi?item=11083-9";
    }
}
