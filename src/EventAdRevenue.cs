/*
 * Event carrying one ad revenue report: an amount plus currency, country, network, ad unit,
 * placement and format strings.
 */
namespace FenvoVan.Core
{
    public class EventAdRevenue : SDKEvent, IEvent
    {
        public double revenue;
        public string currency;
        public string countryCode;
        public string networkName;
        public string adUnitIdentifier;
        public string placement;
        public string adFormat;
        
        /// <summary>
        /// Copies all seven arguments into the public fields as given, with no checks, so null
        /// strings or a zero or negative revenue pass straight through.
        /// </summary>
        public EventAdRevenue(double revenue, string currency, string countryCode, 
            string networkName, string adUnitIdentifier, string placement, string adFormat)
        {
            this.revenue = revenue;
            this.currency = currency;
            this.countryCode = countryCode;
            this.networkName = networkName;
            this.adUnitIdentifier = adUnitIdentifier;
            this.placement = placement;
            this.adFormat = adFormat;
        }
    }
}
