/*
 * Checks the JSON that DashboardViewModel builds for each dashboard chart from one fixed
 * DashboardDTO. The builders supply charger totals per connection type, plus sales, regions and
 * session quarters deliberately given out of order, so each test shows how a chart sorts, sums or
 * trims. Field pulls one property from every record of a JSON array so that order can be compared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaDor.Common.Enums;
using DortaDor.Models;
using MivoRix.Web.BusinessLogic;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DortaDor.Tests
{
    public class DashboardTests
    {
        /// <summary>
        /// Both years get the same free total while the charged total doubles in the second year,
        /// so running sums and per-year sums give different results.
        /// </summary>
        static ChargerTotals Totals(int total2020, int total2021, int free, int charged)
        {
            return new ChargerTotals
            {
                YearlyTotals = new Dictionary<int, int> { { 2020, total2020 }, { 2021, total2021 } },
                YearlyFreeTotals = new Dictionary<int, int> { { 2020, free }, { 2021, free } },
                YearlyChargedTotals = new Dictionary<int, int> { { 2020, charged }, { 2021, charged * 2 } }
            };
        }

        /// <summary>
        /// Sessions come newest first, with record i in the base year plus i / 4, quarter i % 4 +
        /// 1, and i sessions, so each value names its position.
        /// </summary>
        static DashboardViewModel Dashboard(int sessionQuarters = 8)
        {
            return new DashboardViewModel
            {
                Data = new DashboardDTO
                {
                    EVsMarket = new EVsMarket { TotalRangeExtender = 10, TotalPluginHybrid = 200, TotalPureElectric = 300 },
                    QuarterlySales = new List<QuarterlySalesRecord>
                    {
                        new QuarterlySalesRecord { StartDate = new DateTime(2021, 1, 1), Index = 1, Sales = 5 },
                        new QuarterlySalesRecord { StartDate = new DateTime(2020, 10, 1), Index = 4, Sales = 3 },
                        new QuarterlySalesRecord { StartDate = new DateTime(2020, 4, 1), Index = 2, Sales = 2 }
                    },
                    RegionalData = new List<RegionalRecord>
                    {
                        new RegionalRecord { Region = "North", EVRegistrations = 100, Chargers = 5 },
                        new RegionalRecord { Region = "South", EVRegistrations = 300, Chargers = 1 },
                        new RegionalRecord { Region = "East", EVRegistrations = 100, Chargers = 9 }
                    },
                    Chargers = new Dictionary<ChargerConnectionEnum, ChargerTotals>
                    {
                        { ChargerConnectionEnum.Slow, Totals(3, 5, 1, 10) },
                        { ChargerConnectionEnum.Fast, Totals(1, 2, 2, 20) },
                        { ChargerConnectionEnum.Rapid50Kw, Totals(1, 0, 3, 30) },
                        { ChargerConnectionEnum.Rapid100Kw, Totals(2, 4, 4, 40) }
                    },
                    ChargerUsage = new ChargerUsage
                    {
                        QuarterlySessionsPerCharger = Enumerable.Range(0, sessionQuarters).Reverse()
                            .Select(i => new QuarterlySessionsRecord { QuarterYear = 2019 + i / 4, QuarterIndex = i % 4 + 1, SessionsPerCharger = i })
                            .ToList()
                    }
                }
            };
        }

        /// <summary>
        /// Returns the named property of each record as a string, in array order; numbers arrive as
        /// their text, such as "5".
        /// </summary>
        static IEnumerable<string> Field(string json, string name)
        {
            return JArray.Parse(json).Select(record => (string)record[name]);
        }

        [Fact]
        public void DashboardFigures_GiveChartJson()
        {
            var dashboard = Dashboard();

            // The header row comes first, then the three sources in a fixed order regardless of
            // size.
            Assert.Equal("[[\"Energy Source\",\"Number\"],[\"Range Extender\",10],[\"Plug-in-Hybrid\",200],[\"Pure Electric\",300]]",
                dashboard.GetEVsMarketJSON());
            // Records given as 5, 3, 2 come back as 2, 3, 5, following the start dates from
            // earliest to latest.
            Assert.Equal(new[] { "2", "3", "5" }, Field(dashboard.GetQuarterlySalesJSON(), "Sales"));
        }

        [Fact]
        public void ChargersMarket_IsRunningTotalsWithRapidTypesMerged()
        {
            // Running totals per type: Slow is 3, then 3 + 5 = 8; Rapid merges both rapid types, 1
            // + 2 = 3, then 3 + 0 + 4 = 7.
            Assert.Equal("[[\"Year\",\"Slow\",\"Fast\",\"Rapid\"],[\"2020\",3,1,3],[\"2021\",8,3,7]]",
                Dashboard().GetYearlyChargersMarketDataJSON());
        }

        [Fact]
        public void CostToCharge_IsPerYearSumsNotRunning()
        {
            // Each year sums the four types without carrying over: free is 1 + 2 + 3 + 4 = 10 in
            // both years, and charged is 100, then 200.
            Assert.Equal("[[\"Year\",\"Free\",\"Charged\"],[\"2020\",10,100],[\"2021\",10,200]]",
                Dashboard().GetYearlyCostToChargeDataJSON());
        }

        [Fact]
        public void ChargingSessions_KeepLatestSixQuarters_OrAllWhenFewer()
        {
            // Eight quarters give values 7 down to 0, and the six latest, 2 to 7, come back oldest
            // first; with three quarters, all are kept as 0, 1, 2.
            Assert.Equal(new[] { "2", "3", "4", "5", "6", "7" },
                Field(Dashboard().GetQuarterlyChargingSessionsDataJSON(), "SessionsPerCharger"));
            Assert.Equal(new[] { "0", "1", "2" },
                Field(Dashboard(3).GetQuarterlyChargingSessionsDataJSON(), "SessionsPerCharger"));
        }

        [Fact]
        public void Regions_SortByRegistrationsThenChargersDescending()
        {
            // South leads with 300 registrations; North and East tie at 100, and East's 9 chargers
            // put it ahead of North's 5.
            Assert.Equal(new[] { "South", "East", "North" }, Field(Dashboard().GetQuarterlyTopRegionsDataJSON(), "Region"));
        }
    }
}
