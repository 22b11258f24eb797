/*
 * Checks the round trip between a stored ReportDTO and ReportPreviewViewModel, and the
 * ReportVisualViewModelBuilder methods that turn chart figures into JSON rows. StoredReport
 * supplies charts with only Data, with only DataAsJson and with both, alongside scores and a plain
 * list, so each mapping path is covered. Opening rounds scores, adds icon paths and builds chart
 * JSON. Saving strips chart Data and stamps each chart with the project reference and its member
 * name.
 */
using System.Collections.Generic;
using AutoMapper;
using DortaDor.Mappers;
using DortaDor.Models;
using MivoRix.Web.BusinessLogic;
using MivoRix.Web.BusinessLogic.Calculations;
using MivoRix.Web.BusinessLogic.Calculations.Visuals;
using Xunit;

namespace DortaDor.Tests
{
    public class ReportTests
    {
        static readonly IMapper Mapper = new MapperConfiguration(config => config.AddProfile<MapperProfile>()).CreateMapper();

        /// <summary>
        /// Map JSON that must pass through opening unchanged.
        /// </summary>
        const string MapJson = "{\"Points\":[{\"Latitude\":51.5,\"Longitude\":-0.1}]}";

        static ReportDTO StoredReport()
        {
            return new ReportDTO
            {
                ProjectRef = "PRJ-7",
                Overview = "A busy retail site.",
                IxteLixSiteStrenghtIndicator = new ReportScoreDTO { Value = 7.6m, TextValue = "High", Name = "Strength" },
                PEVLocalMarketDensity = new ReportScoreDTO { Value = 3 },
                NetworkSpeedSlow = new ReportScoreDTO { Value = 30 },
                NetworkSpeedFast = new ReportScoreDTO { Value = 60 },
                NetworkSpeedTotal = 120,
                EVsByEnergySourceInLocalMarket = new ReportVisualDTO<List<MarketIndex>>
                {
                    Data = new List<MarketIndex> { new MarketIndex { Title = "Pure Electric", InLocalMarket = 61.5m } }
                },
                Map = new ReportVisualDTO<MapDTO> { DataAsJson = MapJson },
                FutureEVChargingBayRequirements = new ReportVisualDTO<List<ProjectedRequirements>>
                {
                    DataAsJson = "[[2030,12]]",
                    Data = new List<ProjectedRequirements> { new ProjectedRequirements { Year = 2030, ChargingBaysRequired = 12 } }
                },
                ForecastProjectedRequirements = new List<ProjectedRequirements>
                {
                    new ProjectedRequirements { Year = 2025, ChargingBaysRequired = 4 },
                    new ProjectedRequirements { Year = 2030, ChargingBaysRequired = 12 }
                }
            };
        }

        [Fact]
        public void StoredReport_OpensAsPreviewForm()
        {
            var preview = Mapper.Map<ReportPreviewViewModel>(StoredReport());

            // 7.6 rounds to 8, which also picks the speedometer image numbered 8.
            Assert.Equal(8, preview.IxteLixSiteStrenghtIndicator.Value);
            Assert.Equal("High", preview.IxteLixSiteStrenghtIndicator.TextValue);
            Assert.Equal("/Content/images/speedometer/8.png", preview.IxteLixSiteStrenghtIndicator.IconPath);
            Assert.Equal(3, preview.PEVLocalMarketDensity.Value);
            // PEVLocalMarketDensity gets no icon even though it has a value.
            Assert.Null(preview.PEVLocalMarketDensity.IconPath);
            // With NetworkSpeedTotal 120, Slow 30 and Fast 60 give circle images 1 and 2.
            Assert.Equal("/Content/images/circle/1.png", preview.NetworkSpeedSlow.IconPath);
            Assert.Equal("/Content/images/circle/2.png", preview.NetworkSpeedFast.IconPath);
            // Built from Data, since no JSON was stored for this chart.
            Assert.Equal("[[\"Energy Source\",\"Percentage\"],[\"Pure Electric\",61.5]]", preview.EVsByEnergySourceInLocalMarket.DataAsJson);
            Assert.Equal(MapJson, preview.Map.DataAsJson);
            // Both Data and DataAsJson were set, yet the form gets null JSON for this chart.
            Assert.Null(preview.FutureEVChargingBayRequirements.DataAsJson);
            Assert.Equal(new[] { 2025, 2030 }, preview.ForecastProjectedRequirements.ConvertAll(row => row.Year));
            Assert.Equal("A busy retail site.", preview.Overview);
        }

        [Fact]
        public void EditedPreview_MapsBackForSaving()
        {
            var preview = Mapper.Map<ReportPreviewViewModel>(StoredReport());
            // Edits made on the form: a score, a chart image, one forecast row and the overview.
            preview.IxteLixSiteStrenghtIndicator.Value = 9;
            preview.IxteLixSiteStrenghtIndicator.TextValue = "Very high";
            preview.EVsByEnergySourceInLocalMarket.Image = "data:image/png;base64,AAAA";
            preview.ForecastProjectedRequirements[1].ChargingBaysRequired = 20;
            preview.Overview = "Edited overview.";

            var saved = Mapper.Map<ReportDTO>(preview);

            Assert.Equal(9, saved.IxteLixSiteStrenghtIndicator.Value);
            Assert.Equal("Very high", saved.IxteLixSiteStrenghtIndicator.TextValue);
            var chart = saved.EVsByEnergySourceInLocalMarket;
            // Saving stamps the chart with the report's ProjectRef and the member name as Key,
            // keeps the form's JSON and image, and drops Data.
            Assert.Equal("PRJ-7", chart.ProjectRef);
            Assert.Equal("EVsByEnergySourceInLocalMarket", chart.Key);
            Assert.Equal(preview.EVsByEnergySourceInLocalMarket.DataAsJson, chart.DataAsJson);
            Assert.Equal("data:image/png;base64,AAAA", chart.Image);
            Assert.Null(chart.Data);
            Assert.Equal("Map", saved.Map.Key);
            Assert.Equal(20, saved.ForecastProjectedRequirements[1].ChargingBaysRequired);
            Assert.Equal("Edited overview.", saved.Overview);

            // Saved charts have null Data, so reopening keeps their JSON instead of rebuilding it;
            // the slow band now opens with circle/0.png rather than circle/1.png.
            var reopened = Mapper.Map<ReportPreviewViewModel>(saved);
            Assert.Equal(preview.EVsByEnergySourceInLocalMarket.DataAsJson, reopened.EVsByEnergySourceInLocalMarket.DataAsJson);
            Assert.Equal("/Content/images/circle/0.png", reopened.NetworkSpeedSlow.IconPath);
        }

        [Fact]
        public void Builders_PutHeaderRowFirstAndRoundFigures()
        {
            var popular = new ReportVisualDTO<List<PopularEVs>>
            {
                Data = new List<PopularEVs> { new PopularEVs { Manufacturer = "Volta", Brand = "Spark", InNationalMarket = 12.345m, InLocalMarket = 3.5m } }
            };
            // Manufacturer and brand are joined with a space, and both shares are divided by 100
            // and rounded to two places, national first: 12.345 gives 0.12 and 3.5 gives 0.04.
            Assert.Equal("[[\"Brand\",\"UK Market\",\"Local Market\"],[\"Volta Spark\",0.12,0.04]]",
                ReportVisualViewModelBuilder.BuildMostPopularEVs(popular).DataAsJson);

            var perCharger = new ReportVisualDTO<MarketIndex> { Data = new MarketIndex { InLocalMarket = 7.25m, InNationalMarket = 7.35m } };
            // The local row comes first; values take one decimal with midpoints going to the even
            // digit, so 7.25 gives 7.2 and 7.35 gives 7.4.
            Assert.Equal("[[\"Market\",\"Chargers\"],[\"Local Market\",7.2],[\"UK Market\",7.4]]",
                ReportVisualViewModelBuilder.BuildNumberOfRegisteredVehiclesPerCharger(perCharger).DataAsJson);

            var indicator = new ReportVisualDTO<MarketIndex> { Data = new MarketIndex { InLocalMarket = 1.2m, InNationalMarket = 3.456m } };
            // With 2 passed, 3.456 prints as 3.46; the single data row has an empty label, with
            // the UK column before Local.
            Assert.Equal("[[\"Market\",\"UK\",\"Local\"],[\"\",3.46,1.2]]",
                ReportVisualViewModelBuilder.BuildMarketIndicator(indicator, 2).DataAsJson);

            var speeds = new ReportVisualDTO<NetworkSpeedDistribution>
            {
                Data = new NetworkSpeedDistribution
                {
                    SlowChargersShareNational = 50, FastChargersShareNational = 30, RapidChargersShareNational = 20,
                    SlowChargersShareLocal = 60, FastChargersShareLocal = 35, RapidChargersShareLocal = 5
                }
            };
            // Whole percentages print with one decimal, with the UK row before Local.
            Assert.Equal("[[\"Market\",\"Slow\",\"Fast\",\"Rapid\"],[\"UK\",50.0,30.0,20.0],[\"Local\",60.0,35.0,5.0]]",
                ReportVisualViewModelBuilder.BuildNetworkSpeedDistribution(speeds).DataAsJson);
        }

        [Fact]
        public void Builders_KeepSuppliedJsonWhenDataIsNull_AndReplaceItOtherwise()
        {
            var kept = new ReportVisualDTO<List<MarketGrowthIndex>> { DataAsJson = "[[\"saved\"]]" };
            // Null Data leaves the stored JSON in place.
            Assert.Equal("[[\"saved\"]]", ReportVisualViewModelBuilder.BuildEVMarketIndexGrowth(kept).DataAsJson);

            var empty = new ReportVisualDTO<List<MarketIndex>> { DataAsJson = "[[\"saved\"]]", Data = new List<MarketIndex>() };
            // An empty list is not null, so the stored JSON is replaced by the header row alone.
            Assert.Equal("[[\"Energy Source\",\"Percentage\"]]", ReportVisualViewModelBuilder.BuildEVsByEnergySourceInLocalMarket(empty).DataAsJson);
        }

        [Fact]
        public void PreviewForm_RejectsBlankTitleAndMalformedContactEmail()
        {
            var preview = Mapper.Map<ReportPreviewViewModel>(StoredReport());
            // A single space counts as blank and fails like an empty title.
            preview.ReportForSectionTitle = " ";
            preview.LeadingContactEmail = "not-an-address";
            preview.BackupContactEmail = "backup@example.com";

            // Uses the same validation as the form tests, with every property attribute included.
            var invalid = FormTests.InvalidMembers(preview);

            Assert.Contains("ReportForSectionTitle", invalid);
            Assert.Contains("LeadingContactEmail", invalid);
            Assert.DoesNotContain("BackupContactEmail", invalid);
        }
    }
}
