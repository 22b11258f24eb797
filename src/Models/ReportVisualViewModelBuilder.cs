/*
 * Turns report data transfer objects into view models whose DataAsJson holds chart-ready JSON.
 * Each builder first copies the incoming DataAsJson and overwrites it only when Data is non-null,
 * so a missing payload passes the existing JSON through unchanged. Except for the map, the JSON is
 * an array of rows: the first row holds the column labels, and each later row holds a label
 * followed by numbers. The builders share no state and can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using MivoRix.Web.BusinessLogic;
using MivoRix.Web.BusinessLogic.Calculations;
using MivoRix.Web.BusinessLogic.Calculations.Visuals;
using Newtonsoft.Json;

namespace DortaDor.Models
{
    public static class ReportVisualViewModelBuilder
    {
        /// <summary>
        /// Emits one row per MarketIndex, pairing its Title with its InLocalMarket value;
        /// InNationalMarket is not used here.
        /// </summary>
        public static ReportVisualViewModel BuildEVsByEnergySourceInLocalMarket(
            ReportVisualDTO<List<MarketIndex>> dto)
        {
            var viewModel = new ReportVisualViewModel {DataAsJson = dto.DataAsJson};
            if (dto.Data != null)
            {
                var tempList = new List<object[]>
                {
                    new object[]
                    {
                        "Energy Source", "Percentage"
                    }
                };

                // An empty list yields JSON holding only the header row, and a null element in the
                // list would throw when its Title is read.
                tempList.AddRange(from record in dto.Data
                    select new object[]
                    {
                        record.Title, record.InLocalMarket
                    });
                viewModel.DataAsJson = JsonConvert.SerializeObject(tempList);
            }
            return viewModel;
        }

        /// <summary>
        /// Produces one row per record with the local value before the national one, matching the
        /// header order; rows keep the order of dto.Data, as no sorting is done.
        /// </summary>
        public static ReportVisualViewModel BuildEVMarketIndexGrowth(
            ReportVisualDTO<List<MivoRix.Web.BusinessLogic.Calculations.MarketGrowthIndex>> dto
            )
        {
            var viewModel = new ReportVisualViewModel { DataAsJson = dto.DataAsJson };
            if (dto.Data != null)
            {
                var tempList = new List<object[]>
                {
                    new object[]
                    {
                        "Year", "Local Market", "UK Market"
                    }
                };

                tempList.AddRange(from record in dto.Data
                    select new object[]
                    {
                        record.Year, record.InLocalMarket, record.InNationalMarket
                    });
                viewModel.DataAsJson = JsonConvert.SerializeObject(tempList);
            }
            return viewModel;
        }

        public static ReportVisualViewModel BuildMostPopularEVs(
            ReportVisualDTO<List<MivoRix.Web.BusinessLogic.Calculations.PopularEVs>> dto
            )
        {
            var viewModel = new ReportVisualViewModel { DataAsJson = dto.DataAsJson };
            if (dto.Data != null)
            {
                var tempList = new List<object[]>
                {
                    new object[]
                    {
                        "Brand",
                        "UK Market",
                        "Local Market"
                    }
                };

                // The row label joins manufacturer and brand with a space. Both shares are divided
                // by 100 and rounded to two places using decimal.Round's default to-even midpoint
                // rule, so 1234.5 becomes 12.345 and then 12.34. National comes before local here,
                // matching this header.
                tempList.AddRange(
                    from record in dto.Data
                    select new object[]
                    {
                        string.Format("{0} {1}", record.Manufacturer, record.Brand),
                        decimal.Round(record.InNationalMarket/100, 2),
                        decimal.Round(record.InLocalMarket/100, 2)
                    });
                viewModel.DataAsJson = JsonConvert.SerializeObject(tempList);
            }
            return viewModel;
        }

        /// <summary>
        /// Builds a fixed three-row table: the header, then the national shares, then the local
        /// ones, each in slow, fast, rapid order; values are written as given, without rounding.
        /// </summary>
        public static ReportVisualViewModel BuildNetworkSpeedDistribution(ReportVisualDTO<NetworkSpeedDistribution> dto)
        {
            var viewModel = new ReportVisualViewModel {DataAsJson = dto.DataAsJson};

            if (dto.Data != null)
            {
                var tempList = new List<object[]>();
                tempList.Add(new object[]
                {
                    "Market", "Slow", "Fast", "Rapid"
                });

                tempList.Add(new object[]
                {
                    "UK",
                    dto.Data.SlowChargersShareNational,
                    dto.Data.FastChargersShareNational,
                    dto.Data.RapidChargersShareNational
                });

                tempList.Add(new object[]
                {
                    "Local",
                    dto.Data.SlowChargersShareLocal,
                    dto.Data.FastChargersShareLocal,
                    dto.Data.RapidChargersShareLocal
                });

                viewModel.DataAsJson = JsonConvert.SerializeObject(tempList);
            }

            return viewModel;
        }

        /// <summary>
        /// Rounds both values to one decimal place with to-even midpoints, so 7.25 gives 7.2 and
        /// 7.35 gives 7.4. Local precedes UK here, unlike in BuildMarketIndicator.
        /// </summary>
        public static ReportVisualViewModel BuildNumberOfRegisteredVehiclesPerCharger(ReportVisualDTO<MarketIndex> dto)
        {
            var viewModel = new ReportVisualViewModel { DataAsJson = dto.DataAsJson };

            if (dto.Data != null)
            {
                viewModel.DataAsJson = JsonConvert.SerializeObject(new List<object[]>
                {
                    new object[]
                    {
                        "Market",
                        "Chargers"
                    },
                    new object[]
                    {
                        "Local Market",
                        decimal.Round(dto.Data.InLocalMarket, 1)
                    },
                    new object[]
                    {
                        "UK Market",
                        decimal.Round(dto.Data.InNationalMarket, 1)
                    }
                });
            }

            return viewModel;
        }

        /// <summary>
        /// precision goes straight to decimal.Round, which accepts 0 to 28 and throws
        /// ArgumentOutOfRangeException otherwise; for example, 3.14159 with precision 2 gives 3.14.
        /// </summary>
        public static ReportVisualViewModel BuildMarketIndicator(ReportVisualDTO<MarketIndex> dto, int precision)
        {
            var viewModel = new ReportVisualViewModel { DataAsJson = dto.DataAsJson };

            if (dto.Data != null)
            {
                // A single data row with an empty first cell carries the UK value and then the
                // Local value under the header.
                viewModel.DataAsJson = JsonConvert.SerializeObject(new List<object[]>
                {
                    new object[]
                    {
                        "Market",
                        "UK",
                        "Local"
                    },
                    new object[]
                    {
                        "",
                        decimal.Round(dto.Data.InNationalMarket, precision),
                        decimal.Round(dto.Data.InLocalMarket, precision)
                    }
                });
            }

            return viewModel;
        }

        /// <summary>
        /// Serializes the whole MapDTO as it is, with no header row or rounding, so the JSON shape
        /// follows that type's properties.
        /// </summary>
        public static ReportVisualViewModel BuildMap(ReportVisualDTO<MapDTO> dto)
        {
            var viewModel = new ReportVisualViewModel { DataAsJson = dto.DataAsJson };

            if (dto.Data != null)
            {
                viewModel.DataAsJson = JsonConvert.SerializeObject(dto.Data);
            }
            return viewModel;
        }
    }
}
