namespace MivoRix.Web.BusinessLogic.Calculations
{
    /// <summary>
    /// Shares of slow, fast and rapid chargers, in the national and in the local network.
    /// </summary>
    public class NetworkSpeedDistribution
    {
        public decimal SlowChargersShareNational { get; set; }
        public decimal FastChargersShareNational { get; set; }
        public decimal RapidChargersShareNational { get; set; }
        public decimal SlowChargersShareLocal { get; set; }
        public decimal FastChargersShareLocal { get; set; }
        public decimal RapidChargersShareLocal { get; set; }
    }
}
