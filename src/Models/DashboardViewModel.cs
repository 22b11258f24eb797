/*
 * Wraps a dashboard DTO in Data and turns its parts into JSON strings for charts. Some methods
 * serialize a collection as it is or after sorting it by year, quarter or rank. Two build tables
 * with a header row first by summing per-year totals across charger connection types. Every method
 * reads Data, so Data must be set before any call, and none of them changes it.
 */
using System.Linq;
using MivoRix.Web.BusinessLogic;
using Newtonsoft.Json;
using DortaDor.Common.Enums;

namespace DortaDor.Models
{
    public class DashboardViewModel
    {
        public DashboardDTO Data { get; set; }

        //json for chart
        public string GetMarketGrowthJSON()
        {
            return JsonConvert.SerializeObject(Data.MarketGrowth);
        }

        //json for chart
        public string GetEVsMarketJSON()
        {
            // Builds a table whose first row holds the column labels and whose later rows pair an
            // energy source with its total, such as [["Energy Source","Number"],["Range
            // Extender",n],...].
            return JsonConvert.SerializeObject(new []
           {
                new object[] {"Energy Source", "Number"},
                new object[] {"Range Extender", Data.EVsMarket.TotalRangeExtender},
                new object[] {"Plug-in-Hybrid", Data.EVsMarket.TotalPluginHybrid},
                new object[] {"Pure Electric", Data.EVsMarket.TotalPureElectric}
            });
        }

        public string GetMostPopularVehiclesNationalJSON()
        {
            return JsonConvert.SerializeObject(Data.PopularEVs);
        }

        public string GetQuarterlyTopRegionsDataJSON()
        {
            // Ranks regions by EV registrations, highest first, and breaks ties by charger count,
            // also highest first.
            return JsonConvert.SerializeObject(
                Data.RegionalData
                    .OrderByDescending(record => record.EVRegistrations)
                    .ThenByDescending(record => record.Chargers));
        }

        public string GetMapJSON()
        {
            return JsonConvert.SerializeObject(Data.Map);
        }

        public string GetQuarterlySalesJSON()
        {
            // Sorts records by the calendar year of StartDate and then by Index within that year.
            return JsonConvert.SerializeObject(
                Data.QuarterlySales
                    .OrderBy(record => record.StartDate.Year)
                    .ThenBy(record => record.Index));
        }

        public string GetYearlyElectricVehiclesOwnershipDataJSON()
        {
            return JsonConvert.SerializeObject(
                Data.YearlyElectricVehiclesOwnership
                    .OrderBy(record=>record.Year));
        }

        public string GetYearlyChargingCapabilitiesDataJSON()
        {
            return JsonConvert.SerializeObject(
                Data.YearlyChargingCapabilities
                    .OrderBy(record => record.Year));
        }

        public string GetYearlyChargersMarketDataJSON()
        {
            // These totals keep growing across loop passes, so each row holds a running total
            // rather than a single year's figure.
            int slow, fast, rapid;
            var result = new System.Collections.Generic.List<object[]>
            {
                new object[] {"Year", "Slow", "Fast", "Rapid"}
            };

            slow = 0;
            fast = 0;
            rapid = 0;
            // Years come from the slow connection's totals, in the order its keys enumerate. The
            // fast connection and both rapid connections must have an entry for each of those
            // years.
            foreach (var year in Data.Chargers[ChargerConnectionEnum.Slow].YearlyTotals.Keys)
            {
                // Slow yearly totals of 10 and then 5 give rows showing 10 and then 15.
                slow += Data.Chargers[ChargerConnectionEnum.Slow].YearlyTotals[year];
                fast += Data.Chargers[ChargerConnectionEnum.Fast].YearlyTotals[year];
                // Rapid adds the 50 kW and 100 kW connections together into one series.
                rapid += Data.Chargers[ChargerConnectionEnum.Rapid50Kw].YearlyTotals[year] +
                         Data.Chargers[ChargerConnectionEnum.Rapid100Kw].YearlyTotals[year];

                result.Add(new object[]
                {
                    year.ToString(),
                    slow,
                    fast,
                    rapid
                });
            }

            return JsonConvert.SerializeObject(result.ToArray());
        }

        public string GetYearlyCostToChargeDataJSON()
        {
            var result = new System.Collections.Generic.List<object[]>
            {
                new object[] {"Year", "Free", "Charged"}
            };

            // Rows here hold each year's own sums and do not carry over between years. Each cell
            // adds up the four connection types. Years are read from the slow connection's charged
            // totals, so every free and charged lookup needs those same years.
            foreach (var year in Data.Chargers[ChargerConnectionEnum.Slow].YearlyChargedTotals.Keys)
            {
                result.Add(new object[]
                {
                    year.ToString(),
                    Data.Chargers[ChargerConnectionEnum.Slow].YearlyFreeTotals[year] +
                        Data.Chargers[ChargerConnectionEnum.Fast].YearlyFreeTotals[year] +
                        Data.Chargers[ChargerConnectionEnum.Rapid50Kw].YearlyFreeTotals[year] +
                        Data.Chargers[ChargerConnectionEnum.Rapid100Kw].YearlyFreeTotals[year],
                    Data.Chargers[ChargerConnectionEnum.Slow].YearlyChargedTotals[year] +
                        Data.Chargers[ChargerConnectionEnum.Fast].YearlyChargedTotals[year] +
                        Data.Chargers[ChargerConnectionEnum.Rapid50Kw].YearlyChargedTotals[year] +
                        Data.Chargers[ChargerConnectionEnum.Rapid100Kw].YearlyChargedTotals[year],
                });
            }

            return JsonConvert.SerializeObject(result.ToArray());
        }

        public string GetQuarterlyChargingSessionsDataJSON()
        {
            // Sorts by year and then quarter, oldest first, and keeps the last six records. With
            // 10 records, Skip(4) drops the four oldest. With fewer than six, the negative skip
            // drops nothing, so every record is returned.
            return JsonConvert.SerializeObject(
                Data.ChargerUsage.QuarterlySessionsPerCharger
                    .OrderBy(record => record.QuarterYear)
                    .ThenBy(record => record.QuarterIndex)
                    .Skip(Data.ChargerUsage.QuarterlySessionsPerCharger.Count-6)
                    .Take(6));
        }

        public string GetYearlyMarketProjectionsDataJSON()
        {
            return JsonConvert.SerializeObject(
                Data.YearlyMarketProjections
                    .OrderBy(record => record.Year)
            );
        }
    }
}
