using System;
using System.Collections.Generic;
using DortaDor.Common.Enums;
using MivoRix.Web.BusinessLogic.Calculations;

namespace MivoRix.Web.BusinessLogic
{
    /// <summary>
    /// The figures of the dashboard, one part for each chart.
    /// </summary>
    public class DashboardDTO
    {
        public List<MarketGrowthIndex> MarketGrowth { get; set; }
        public EVsMarket EVsMarket { get; set; }
        public List<PopularEVs> PopularEVs { get; set; }
        public MapDTO Map { get; set; }
        public List<RegionalRecord> RegionalData { get; set; }
        public List<QuarterlySalesRecord> QuarterlySales { get; set; }
        public List<YearlyVehiclesRecord> YearlyElectricVehiclesOwnership { get; set; }
        public List<YearlyChargersRecord> YearlyChargingCapabilities { get; set; }
        public List<YearlyVehiclesRecord> YearlyMarketProjections { get; set; }
        public Dictionary<ChargerConnectionEnum, ChargerTotals> Chargers { get; set; }
        public ChargerUsage ChargerUsage { get; set; }
    }

    /// <summary>
    /// Electric vehicles on the road, by energy source.
    /// </summary>
    public class EVsMarket
    {
        public int TotalRangeExtender { get; set; }
        public int TotalPluginHybrid { get; set; }
        public int TotalPureElectric { get; set; }
    }

    public class RegionalRecord
    {
        public string Region { get; set; }
        public int EVRegistrations { get; set; }
        public int Chargers { get; set; }
    }

    /// <summary>
    /// Sales of one quarter; Index is the quarter within the year of StartDate.
    /// </summary>
    public class QuarterlySalesRecord
    {
        public DateTime StartDate { get; set; }
        public int Index { get; set; }
        public int Sales { get; set; }
    }

    public class YearlyVehiclesRecord
    {
        public int Year { get; set; }
        public int Vehicles { get; set; }
    }

    public class YearlyChargersRecord
    {
        public int Year { get; set; }
        public int Chargers { get; set; }
    }

    /// <summary>
    /// Chargers of one connection type, keyed by year: those installed, and those charged for
    /// or free to use.
    /// </summary>
    public class ChargerTotals
    {
        public Dictionary<int, int> YearlyTotals { get; set; }
        public Dictionary<int, int> YearlyChargedTotals { get; set; }
        public Dictionary<int, int> YearlyFreeTotals { get; set; }
    }

    public class ChargerUsage
    {
        public List<QuarterlySessionsRecord> QuarterlySessionsPerCharger { get; set; }
    }

    public class QuarterlySessionsRecord
    {
        public int QuarterYear { get; set; }
        public int QuarterIndex { get; set; }
        public decimal SessionsPerCharger { get; set; }
    }
}
