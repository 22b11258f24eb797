/*
 * A titled pair of local and national figures, read by several report charts.
 */
namespace MivoRix.Web.BusinessLogic.Calculations
{
    public class MarketIndex
    {
        public string Title { get; set; }
        public decimal InLocalMarket { get; set; }
        public decimal InNationalMarket { get; set; }
    }
}
