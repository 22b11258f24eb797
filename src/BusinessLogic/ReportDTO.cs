/*
 * Carries one site report between storage and the preview form, and AutoMapper maps it in both
 * directions. On opening, each chart's DataAsJson is built from its Data, while a chart whose Data
 * is null keeps the JSON it already has. On saving, charts come back with Data null, the report's
 * ProjectRef copied in, and Key set to the member's own name. Some scores are rounded and given
 * icon paths on the way into the form, so values can differ between this type and the preview.
 */
using System;
using System.Collections.Generic;
using MivoRix.Web.BusinessLogic.Calculations;
using MivoRix.Web.BusinessLogic.Calculations.Visuals;

namespace MivoRix.Web.BusinessLogic
{
    /// <summary>
    /// A stored site report: every member of the preview form under the same name, each score as
    /// a ReportScoreDTO and each chart with the figures it is drawn from. NetworkSpeedTotal is
    /// the whole that the three network speed bands are shares of.
    /// </summary>
    public class ReportDTO
    {
        public int SiteId { get; set; }
        /// <summary>
        /// On the preview form a blank or whitespace-only value here fails validation, so a report
        /// stored with one will not pass once opened.
        /// </summary>
        public string ReportForSectionTitle { get; set; }
        public string ReportFor { get; set; }
        public string ClientSectionTitle { get; set; }
        public string Client { get; set; }
        public string ProjectRefSectionTitle { get; set; }
        public string ProjectRef { get; set; }
        public string DateSectionTitle { get; set; }
        /// <summary>
        /// Nullable, so a report can be stored with no date at all.
        /// </summary>
        public DateTime? Date { get; set; }
        public string Copyright { get; set; }
        public string CopyrightSignature { get; set; }
        public string Page1Title { get; set; }
        public string OverviewSectionTitle { get; set; }
        /// <summary>
        /// Plain strings such as this pass through both mappings unchanged.
        /// </summary>
        public string Overview { get; set; }
        public string IxteLixSiteStrenghtIndicatorSectionTitle { get; set; }
        /// <summary>
        /// A Value of 7.6 opens as 8 with the icon /Content/images/speedometer/8.png, and TextValue
        /// passes through both ways.
        /// </summary>
        public ReportScoreDTO IxteLixSiteStrenghtIndicator { get; set; }
        public string RecommendedNumberOfChargersSectionTitle { get; set; }
        public int ShortTermProjectionYear { get; set; }
        public string RecommendedNumberOfChargers { get; set; }
        public string RecommendedSpeedSectionTitle { get; set; }
        public string RecommendedSpeedRapidChargers { get; set; }
        public string RecommendedSpeedFastChargers { get; set; }
        public ReportScoreDTO LocalEVPenetration { get; set; }
        public ReportScoreDTO LocalEVChargingInfrastructure { get; set; }
        public ReportScoreDTO ExpectedEVAdoptionRate { get; set; }
        public ReportScoreDTO DemandBasedOnAssetType { get; set; }
        public string FutureEVChargingBayRequirementsSectionTitle { get; set; }
        /// <summary>
        /// Opens with a null DataAsJson even when both Data and DataAsJson are set.
        /// </summary>
        public ReportVisualDTO<List<ProjectedRequirements>> FutureEVChargingBayRequirements { get; set; }
        public string FutureEVChargingBaysExpectation { get; set; }
        public string NextStepsSectionTitle { get; set; }
        public string NextSteps { get; set; }
        public string Page2Title { get; set; }
        public string DemandScoreSectionTitle { get; set; }
        public ReportScoreDTO DemandScore { get; set; }
        public string PEVLocalMarketDensitySectionTitle { get; set; }
        /// <summary>
        /// A Value of 3 here opens with no IconPath, unlike the site strength score.
        /// </summary>
        public ReportScoreDTO PEVLocalMarketDensity { get; set; }
        public string LocalNetworkRelianceSectionTitle { get; set; }
        public ReportScoreDTO LocalNetworkReliance { get; set; }
        public string PluginEVDrivetimeSectionTitle { get; set; }
        /// <summary>
        /// Each drivetime band is nullable, so one band can be missing while the others are set.
        /// </summary>
        public int? PluginEVDrivetime15Min { get; set; }
        public int? PluginEVDrivetime30Min { get; set; }
        public int? PluginEVDrivetime45Min { get; set; }
        public int? PluginEVDrivetime60Min { get; set; }
        public string EVsByEnergySourceInLocalMarketSectionTitle { get; set; }
        /// <summary>
        /// Opens as rows of Title and InLocalMarket under the header "Energy Source", "Percentage";
        /// one row of 61.5 gives [["Energy Source","Percentage"],["Pure Electric",61.5]].
        /// </summary>
        public ReportVisualDTO<List<MarketIndex>> EVsByEnergySourceInLocalMarket { get; set; }
        public string MarketGrowthSectionTitle { get; set; }
        public ReportScoreDTO MarketGrowth { get; set; }
        public string EVMarketIndexGrowthSectionTitle { get; set; }
        /// <summary>
        /// When Data is null, the chart keeps whatever DataAsJson it was stored with.
        /// </summary>
        public ReportVisualDTO<List<MarketGrowthIndex>> EVMarketIndexGrowth { get; set; }
        public string MostPopularEVsSectionTitle { get; set; }
        /// <summary>
        /// Each row joins Manufacturer and Brand with a space and gives the national share, then
        /// the local share, each divided by 100 to two places, so 12.345 and 3.5 become 0.12 and
        /// 0.04.
        /// </summary>
        public ReportVisualDTO<List<PopularEVs>> MostPopularEVs { get; set; }
        public string Page3Title { get; set; }
        public string SupplyScoreSectionTitle { get; set; }
        public ReportScoreDTO SupplyScore { get; set; }
        public string SupplyOfChargingInfrastructureSectionTitle { get; set; }
        public ReportScoreDTO SupplyOfChargingInfrastructure { get; set; }
        public string NumberOfRegisteredVehiclesPerChargerSectionTitle { get; set; }
        /// <summary>
        /// One MarketIndex becomes two rows, local before national, each rounded to one decimal
        /// with midpoints going to the even digit: 7.25 gives 7.2 and 7.35 gives 7.4.
        /// </summary>
        public ReportVisualDTO<MarketIndex> NumberOfRegisteredVehiclesPerCharger { get; set; }
        public string NetworkSpeedSectionTitle { get; set; }
        public ReportScoreDTO NetworkSpeed { get; set; }
        /// <summary>
        /// With NetworkSpeedTotal 120, a Slow value of 30 opens with circle/1.png and a Fast value
        /// of 60 with circle/2.png; after a save and reopen, the same 30 shows circle/0.png.
        /// </summary>
        public ReportScoreDTO NetworkSpeedSlow { get; set; }
        public ReportScoreDTO NetworkSpeedFast { get; set; }
        public ReportScoreDTO NetworkSpeedRapid { get; set; }
        public decimal NetworkSpeedTotal { get; set; }
        public string NetworkSpeedDistributionSectionTitle { get; set; }
        /// <summary>
        /// Opens as a national row and then a local row of slow, fast and rapid shares, each with
        /// one decimal, so 50 prints as 50.0.
        /// </summary>
        public ReportVisualDTO<NetworkSpeedDistribution> NetworkSpeedDistribution { get; set; }
        public string NetworkLocalChargersTotalSectionTitle { get; set; }
        public ReportScoreDTO NetworkLocalChargersTotal { get; set; }
        /// <summary>
        /// The map's DataAsJson passes through unchanged on opening, and saving sets its Key to
        /// "Map".
        /// </summary>
        public ReportVisualDTO<MapDTO> Map { get; set; }
        public string Page4Title { get; set; }
        public string EVAdoptionScoreSectionTitle { get; set; }
        public ReportScoreDTO EVAdoptionScore { get; set; }
        public int NumberOfPeople { get; set; }
        public int NumberOfHouseholds { get; set; }
        public ReportScoreDTO CarOwnership { get; set; }
        public string AverageNumberOfCarsOwnedByHouseholdSectionTitle { get; set; }
        public ReportVisualDTO<MarketIndex> AverageNumberOfCarsOwnedByHousehold { get; set; }
        public ReportScoreDTO DriveToWork { get; set; }
        public string ShareOfWorkersDrivingToWorkSectionTitle { get; set; }
        public ReportVisualDTO<MarketIndex> ShareOfWorkersDrivingToWork { get; set; }
        public ReportScoreDTO ParkingDataScore { get; set; }
        public string ShareOfHouseholdsWithDedicatedParkingSpaceSectionTitle { get; set; }
        public ReportVisualDTO<MarketIndex> ShareOfHouseholdsWithDedicatedParkingSpace { get; set; }
        public ReportScoreDTO Wealth { get; set; }
        public string AverageNetIncomeAfterHousingCostsSectionTitle { get; set; }
        public ReportVisualDTO<MarketIndex> AverageNetIncomeAfterHousingCosts { get; set; }
        public string Page5Title { get; set; }
        public string ForecastSectionTitle { get; set; }
        public string Forecast { get; set; }
        public string ForecastProjectedRequirementsYearTitle { get; set; }
        public string ForecastProjectedRequirementsChargingBaysRequiredTitle { get; set; }
        /// <summary>
        /// A plain list, not a chart: rows keep their order, and edits to them are carried back on
        /// saving.
        /// </summary>
        public List<ProjectedRequirements> ForecastProjectedRequirements { get; set; }
        public string VehicleMarketPenetrationAndAnnualSalesForecastSectionTitle { get; set; }
        public string ContactsSectionTitle { get; set; }
        public string LeadingContactName { get; set; }
        public string LeadingContactPhone { get; set; }
        /// <summary>
        /// The preview form rejects a malformed address here, while a well-formed
        /// BackupContactEmail passes.
        /// </summary>
        public string LeadingContactEmail { get; set; }
        public string BackupContactName { get; set; }
        public string BackupContactPhone { get; set; }
        public string BackupContactEmail { get; set; }
        public string Disclaimer { get; set; }
    }
}
