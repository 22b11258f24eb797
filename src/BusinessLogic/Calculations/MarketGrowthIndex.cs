/*
 * One year's local and national growth index; lists of these feed EVMarketIndexGrowth.
 */
namespace MivoRix.Web.BusinessLogic.Calculations
{
    public class MarketGrowthIndex
    {
        public int Year { get; set; }
        public decimal InLocalMarket { get; set; }
        public decimal InNationalMarket { get; set; }
    }
}
