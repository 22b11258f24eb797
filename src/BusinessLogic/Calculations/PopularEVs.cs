namespace MivoRix.Web.BusinessLogic.Calculations
{
    /// <summary>
    /// A vehicle model's market shares, in percent.
    /// </summary>
    public class PopularEVs
    {
        public string Manufacturer { get; set; }
        public string Brand { get; set; }
        public decimal InNationalMarket { get; set; }
        public decimal InLocalMarket { get; set; }
    }
}
