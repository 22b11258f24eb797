/*
 * Holds the editable text and figures of a five-page site report preview, grouped by Page1Title
 * through Page5Title. Most sections pair a Required title string with a value. Scores use
 * ReportScoreIntegerViewModel or its extended form, charts use ReportVisualViewModel, and a few
 * sections are plain text or numbers. Data-annotation validation checks the Required and
 * EmailAddress attributes when the model is bound. A blank title therefore fails validation, while
 * most section values may be left null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DortaDor.Models
{
    public class ReportPreviewViewModel
    {
        public int SiteId { get; set; }

        [Required]
        public string ReportForSectionTitle { get; set; }
        /// <summary>
        /// Values such as ReportFor, Client and ProjectRef have no Required attribute, so only
        /// their titles must be filled in.
        /// </summary>
        public string ReportFor { get; set; }

        [Required]
        public string ClientSectionTitle { get; set; }
        public string Client { get; set; }

        [Required]
        public string ProjectRefSectionTitle { get; set; }
        public string ProjectRef { get; set; }

        [Required]
        public string DateSectionTitle { get; set; }
        /// <summary>
        /// Date is nullable and has no Required attribute, so the report date may be left empty.
        /// </summary>
        public DateTime? Date { get; set; }

        [Required]
        public string Copyright { get; set; }

        [Required]
        public string CopyrightSignature { get; set; }

        [Required]
        public string Page1Title { get; set; }

        [Required]
        public string OverviewSectionTitle { get; set; }

        [Required]
        public string Overview { get; set; }

        [Required]
        public string IxteLixSiteStrenghtIndicatorSectionTitle { get; set; }
        /// <summary>
        /// This score object has no Required attribute of its own. Inside it, Value is the member
        /// marked Required.
        /// </summary>
        public ReportScoreIntegerExtendedViewModel IxteLixSiteStrenghtIndicator { get; set; }

        [Required]
        public string RecommendedNumberOfChargersSectionTitle { get; set; }

        /// <summary>
        /// ShortTermProjectionYear is a plain int. The drivetime counts further down are int?, so a
        /// blank entry there reads as null for Required to reject.
        /// </summary>
        [Required]
        public int ShortTermProjectionYear { get; set; }

        /// <summary>
        /// The recommended number of chargers and the two recommended speeds are free-text strings
        /// rather than numbers.
        /// </summary>
        [Required]
        public string RecommendedNumberOfChargers { get; set; }

        [Required]
        public string RecommendedSpeedSectionTitle { get; set; }

        [Required]
        public string RecommendedSpeedRapidChargers { get; set; }

        [Required]
        public string RecommendedSpeedFastChargers { get; set; }

        /// <summary>
        /// These four scores have no matching section title properties.
        /// </summary>
        public ReportScoreIntegerExtendedViewModel LocalEVPenetration { get; set; }
        public ReportScoreIntegerExtendedViewModel LocalEVChargingInfrastructure { get; set; }
        public ReportScoreIntegerExtendedViewModel ExpectedEVAdoptionRate { get; set; }
        public ReportScoreIntegerExtendedViewModel DemandBasedOnAssetType { get; set; }

        [Required]
        public string FutureEVChargingBayRequirementsSectionTitle { get; set; }
        public ReportVisualViewModel FutureEVChargingBayRequirements { get; set; }
        /// <summary>
        /// FutureEVChargingBaysExpectation is optional text kept beside the requirements visual.
        /// </summary>
        public string FutureEVChargingBaysExpectation { get; set; }

        [Required]
        public string NextStepsSectionTitle { get; set; }

        [Required]
        public string NextSteps { get; set; }

        [Required]
        public string Page2Title { get; set; }

        [Required]
        public string DemandScoreSectionTitle { get; set; }
        /// <summary>
        /// Page 2 opens with a plain demand score. The factor scores that follow use the extended
        /// form, which adds Name, Category and Text.
        /// </summary>
        public ReportScoreIntegerViewModel DemandScore { get; set; }

        [Required]
        public string PEVLocalMarketDensitySectionTitle { get; set; }
        public ReportScoreIntegerExtendedViewModel PEVLocalMarketDensity { get; set; }

        [Required]
        public string LocalNetworkRelianceSectionTitle { get; set; }
        public ReportScoreIntegerExtendedViewModel LocalNetworkReliance { get; set; }

        [Required]
        public string PluginEVDrivetimeSectionTitle { get; set; }

        /// <summary>
        /// Each of the four drivetime counts is an int? marked Required. A blank input binds as
        /// null and fails validation instead of becoming 0.
        /// </summary>
        [Required]
        public int? PluginEVDrivetime15Min { get; set; }

        [Required]
        public int? PluginEVDrivetime30Min { get; set; }

        [Required]
        public int? PluginEVDrivetime45Min { get; set; }

        [Required]
        public int? PluginEVDrivetime60Min { get; set; }

        [Required]
        public string EVsByEnergySourceInLocalMarketSectionTitle { get; set; }
        public ReportVisualViewModel EVsByEnergySourceInLocalMarket { get; set; }

        [Required]
        public string MarketGrowthSectionTitle { get; set; }
        public ReportScoreIntegerExtendedViewModel MarketGrowth { get; set; }

        [Required]
        public string EVMarketIndexGrowthSectionTitle { get; set; }
        public ReportVisualViewModel EVMarketIndexGrowth { get; set; }

        [Required]
        public string MostPopularEVsSectionTitle { get; set; }
        public ReportVisualViewModel MostPopularEVs { get; set; }

        [Required]
        public string Page3Title { get; set; }

        [Required]
        public string SupplyScoreSectionTitle { get; set; }
        /// <summary>
        /// Page 3 holds an overall supply score and then charging infrastructure, vehicles per
        /// charger, network speed and local charger totals.
        /// </summary>
        public ReportScoreIntegerViewModel SupplyScore { get; set; }

        [Required]
        public string SupplyOfChargingInfrastructureSectionTitle { get; set; }
        public ReportScoreIntegerExtendedViewModel SupplyOfChargingInfrastructure { get; set; }

        [Required]
        public string NumberOfRegisteredVehiclesPerChargerSectionTitle { get; set; }
        public ReportVisualViewModel NumberOfRegisteredVehiclesPerCharger { get; set; }

        [Required]
        public string NetworkSpeedSectionTitle { get; set; }
        /// <summary>
        /// Only the overall NetworkSpeed score has a section title. The Slow, Fast and Rapid scores
        /// sit beside it without titles of their own.
        /// </summary>
        public ReportScoreIntegerExtendedViewModel NetworkSpeed { get; set; }
        public ReportScoreIntegerExtendedViewModel NetworkSpeedSlow { get; set; }
        public ReportScoreIntegerExtendedViewModel NetworkSpeedFast { get; set; }
        public ReportScoreIntegerExtendedViewModel NetworkSpeedRapid { get; set; }

        [Required]
        public string NetworkSpeedDistributionSectionTitle { get; set; }
        public ReportVisualViewModel NetworkSpeedDistribution { get; set; }
        
        [Required]
        public string NetworkLocalChargersTotalSectionTitle { get; set; }
        public ReportScoreIntegerExtendedViewModel NetworkLocalChargersTotal { get; set; }
        /// <summary>
        /// Map is a visual with no title property of its own.
        /// </summary>
        public ReportVisualViewModel Map { get; set; }

        [Required]
        public string Page4Title { get; set; }

        [Required]
        public string EVAdoptionScoreSectionTitle { get; set; }
        public ReportScoreIntegerViewModel EVAdoptionScore { get; set; }
        /// <summary>
        /// Page 4 starts with population and household counts as plain ints. Pairs of a score and a
        /// visual follow for car ownership, driving to work, parking and wealth.
        /// </summary>
        public int NumberOfPeople { get; set; }
        public int NumberOfHouseholds { get; set; }
        public ReportScoreIntegerExtendedViewModel CarOwnership { get; set; }

        [Required]
        public string AverageNumberOfCarsOwnedByHouseholdSectionTitle { get; set; }
        public ReportVisualViewModel AverageNumberOfCarsOwnedByHousehold { get; set; }
        public ReportScoreIntegerExtendedViewModel DriveToWork { get; set; }

        [Required]
        public string ShareOfWorkersDrivingToWorkSectionTitle { get; set; }
        public ReportVisualViewModel ShareOfWorkersDrivingToWork { get; set; }
        public ReportScoreIntegerExtendedViewModel ParkingDataScore { get; set; }

        [Required]
        public string ShareOfHouseholdsWithDedicatedParkingSpaceSectionTitle { get; set; }
        public ReportVisualViewModel ShareOfHouseholdsWithDedicatedParkingSpace { get; set; }
        public ReportScoreIntegerExtendedViewModel Wealth { get; set; }

        [Required]
        public string AverageNetIncomeAfterHousingCostsSectionTitle { get; set; }
        public ReportVisualViewModel AverageNetIncomeAfterHousingCosts { get; set; }

        [Required]
        public string Page5Title { get; set; }

        [Required]
        public string ForecastSectionTitle { get; set; }

        [Required]
        public string Forecast { get; set; }

        /// <summary>
        /// These two title strings sit alongside the ForecastProjectedRequirements list below.
        /// </summary>
        [Required]
        public string ForecastProjectedRequirementsYearTitle { get; set; }

        [Required]
        public string ForecastProjectedRequirementsChargingBaysRequiredTitle { get; set; }
        public List<ReportPreviewProjectedRequirementViewModel> ForecastProjectedRequirements { get; set; }

        /// <summary>
        /// This title and ContactsSectionTitle have no matching value property in the model.
        /// </summary>
        [Required]
        public string VehicleMarketPenetrationAndAnnualSalesForecastSectionTitle { get; set; }

        [Required]
        public string ContactsSectionTitle { get; set; }
        
        [Required]
        public string LeadingContactName { get; set; }

        [Required]
        public string LeadingContactPhone { get; set; }

        /// <summary>
        /// EmailAddress checks the format only when a value is present. Required is what rejects an
        /// empty one.
        /// </summary>
        [Required]
        [EmailAddress]
        public string LeadingContactEmail { get; set; }

        [Required]
        public string BackupContactName { get; set; }

        [Required]
        public string BackupContactPhone { get; set; }

        [Required]
        [EmailAddress]
        public string BackupContactEmail { get; set; }

        [Required]
        public string Disclaimer { get; set; }
    }
}
