/*
 * Registers the object-to-object maps between data entities, report data objects and the view
 * models the web layer shows. Company, asset and site entities map one way into view models,
 * flattening related records into plain fields. Report data maps forward into a preview model,
 * where each score is wrapped with an optional function that picks its icon, and each chart is
 * built through ReportVisualViewModelBuilder. The edited preview maps back into ReportDTO, where
 * each chart is rebuilt through ReportVisualDTOBuilder and keyed by the project reference plus a
 * chart name.
 */
using AutoMapper;
using DortaDor.Data;
using DortaDor.Models;
using MivoRix.Web.BusinessLogic;
using MivoRix.Web.BusinessLogic.Calculations;
using MivoRix.Web.BusinessLogic.Calculations.Visuals;
using System;

namespace DortaDor.Mappers
{
    /// <summary>
    /// An AutoMapper profile, so it only holds map definitions; AutoMapper reads them when a
    /// configuration is built from it.
    /// </summary>
    public class MapperProfile:Profile
    {
        /// <summary>
        /// Each map registered here pairs members of the same name by convention. Only members
        /// whose names differ, or that need a built value, are spelled out with ForMember.
        /// </summary>
        public MapperProfile()
        {
            // Every member is paired by name, so a property added to one side only is left
            // unmapped.
            CreateMap<Company, CompanyViewModel>();

            // An Asset is shown as a client. CompanyName reads through the Company navigation, so
            // it holds a value only when that related record has been loaded with the asset.
            CreateMap<Asset, CompanyClientViewModel>()
                        .ForMember(d => d.Name, s => s.MapFrom(src => src.AssetName))
                        .ForMember(d => d.CompanyName, s => s.MapFrom(src => src.Company.Name));

            // Most members flatten related data. PostalCode takes the Code of the linked postal
            // code record, and CompanyId is read through the site's Asset. ClientId takes AssetId,
            // which matches the asset-as-client map above. ParkingOccupancy is set explicitly
            // because the source member is spelled differently, so name matching would not pair
            // them.
            CreateMap<Site, SiteViewModel>()
                    .ForMember(d => d.Name, s => s.MapFrom(src => src.SiteName))    
                    .ForMember(d => d.PostalCode, s => s.MapFrom(src => src.PostalCode.Code))
                    .ForMember(d => d.CompanyId, s => s.MapFrom(src => src.Asset.CompanyId))
                    .ForMember(d => d.ParkingOccupancy, s => s.MapFrom(src => src.ParkingOccupacy))
                    .ForMember(d => d.ClientId, s => s.MapFrom(src => src.AssetId));

            // Name-for-name copy; the map back the other way is registered further down for
            // saving.
            CreateMap<MivoRix.Web.BusinessLogic.Calculations.ProjectedRequirements, ReportPreviewProjectedRequirementViewModel>();

            // Members fall into three groups. Headline indicators and the three section scores
            // (DemandScore, SupplyScore, EVAdoptionScore) get readSpeedometerIconPath as their
            // icon selector. Other scores get no selector, except the slow, fast and rapid network
            // speeds, whose selector calls CircleIconPath with src.NetworkSpeedTotal, so each icon
            // depends on the total as well as on its own value. Charts are built by
            // ReportVisualViewModelBuilder. FutureEVChargingBayRequirements always gets an empty
            // ReportVisualViewModel whatever the source holds.
            CreateMap<ReportDTO, ReportPreviewViewModel>()
            .ForMember(d => d.IxteLixSiteStrenghtIndicator, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.IxteLixSiteStrenghtIndicator, readSpeedometerIconPath)))
            .ForMember(d => d.LocalEVPenetration, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.LocalEVPenetration, readSpeedometerIconPath)))
            .ForMember(d => d.LocalEVChargingInfrastructure, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.LocalEVChargingInfrastructure, readSpeedometerIconPath)))
            .ForMember(d => d.ExpectedEVAdoptionRate, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.ExpectedEVAdoptionRate, readSpeedometerIconPath)))

            .ForMember(d => d.DemandBasedOnAssetType, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.DemandBasedOnAssetType, readSpeedometerIconPath)))
            .ForMember(d => d.DemandScore, s => s.MapFrom(src => new ReportScoreIntegerViewModel(src.DemandScore, readSpeedometerIconPath)))
            .ForMember(d => d.PEVLocalMarketDensity, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.PEVLocalMarketDensity)))  // Does not have speedometer
            .ForMember(d => d.LocalNetworkReliance, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.LocalNetworkReliance)))    // Does not have speedometer
            .ForMember(d => d.EVsByEnergySourceInLocalMarket, s => s.MapFrom(src => ReportVisualViewModelBuilder.BuildEVsByEnergySourceInLocalMarket(src.EVsByEnergySourceInLocalMarket)))
            .ForMember(d => d.MarketGrowth, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.MarketGrowth)))    // Does not have speedometer
            .ForMember(d => d.EVMarketIndexGrowth, s => s.MapFrom(src => ReportVisualViewModelBuilder.BuildEVMarketIndexGrowth(src.EVMarketIndexGrowth)))
            .ForMember(d => d.MostPopularEVs, s => s.MapFrom(src => ReportVisualViewModelBuilder.BuildMostPopularEVs(src.MostPopularEVs)))

            .ForMember(d => d.SupplyScore, s => s.MapFrom(src => new ReportScoreIntegerViewModel(src.SupplyScore, readSpeedometerIconPath)))
            .ForMember(d => d.SupplyOfChargingInfrastructure, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.SupplyOfChargingInfrastructure)))   // Does not have speedometer
            .ForMember(d => d.NetworkSpeedDistribution, s => s.MapFrom(src => ReportVisualViewModelBuilder.BuildNetworkSpeedDistribution(src.NetworkSpeedDistribution)))
            .ForMember(d => d.NumberOfRegisteredVehiclesPerCharger, s => s.MapFrom(src => ReportVisualViewModelBuilder.BuildNumberOfRegisteredVehiclesPerCharger(src.NumberOfRegisteredVehiclesPerCharger)))
            .ForMember(d => d.NetworkSpeed, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.NetworkSpeed)))    // Does not have speedometer
            .ForMember(d => d.NetworkSpeedSlow, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.NetworkSpeedSlow, (x) => x.CircleIconPath(src.NetworkSpeedTotal))))
            .ForMember(d => d.NetworkSpeedFast, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.NetworkSpeedFast, (x) => x.CircleIconPath(src.NetworkSpeedTotal))))
            .ForMember(d => d.NetworkSpeedRapid, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.NetworkSpeedRapid, (x) => x.CircleIconPath(src.NetworkSpeedTotal))))
            .ForMember(d => d.NetworkLocalChargersTotal, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.NetworkLocalChargersTotal)))    // Does not have speedometer

            .ForMember(d => d.EVAdoptionScore, s => s.MapFrom(src => new ReportScoreIntegerViewModel(src.EVAdoptionScore, readSpeedometerIconPath)))
            .ForMember(d => d.CarOwnership, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.CarOwnership)))    // Does not have speedometer
            .ForMember(d => d.AverageNumberOfCarsOwnedByHousehold, s => s.MapFrom(src => ReportVisualViewModelBuilder.BuildMarketIndicator(src.AverageNumberOfCarsOwnedByHousehold, 2)))
            .ForMember(d => d.DriveToWork, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.DriveToWork)))    // Does not have speedometer
            .ForMember(d => d.ShareOfWorkersDrivingToWork, s => s.MapFrom(src => ReportVisualViewModelBuilder.BuildMarketIndicator(src.ShareOfWorkersDrivingToWork, 3)))
            .ForMember(d => d.ParkingDataScore, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.ParkingDataScore)))    // Does not have speedometer
            .ForMember(d => d.ShareOfHouseholdsWithDedicatedParkingSpace, s => s.MapFrom(src => ReportVisualViewModelBuilder.BuildMarketIndicator(src.ShareOfHouseholdsWithDedicatedParkingSpace, 3)))
            .ForMember(d => d.Wealth, s => s.MapFrom(src => new ReportScoreIntegerExtendedViewModel(src.Wealth)))    // Does not have speedometer
            .ForMember(d => d.AverageNetIncomeAfterHousingCosts, s => s.MapFrom(src => ReportVisualViewModelBuilder.BuildMarketIndicator(src.AverageNetIncomeAfterHousingCosts, 0)))
            .ForMember(d => d.FutureEVChargingBayRequirements, s => s.MapFrom(src => new ReportVisualViewModel()))    // Has no ViewModel
            .ForMember(d => d.Map, s => s.MapFrom(src => ReportVisualViewModelBuilder.BuildMap(src.Map)));

            // Reverse of the projected-requirements map above, so edited requirements can be
            // copied back by name.
            CreateMap<ReportPreviewProjectedRequirementViewModel, MivoRix.Web.BusinessLogic.Calculations.ProjectedRequirements>();
            // Score view models fold back into ReportScoreDTO by member name. Anything that exists
            // only on the view model, such as a built icon path, is carried back only if
            // ReportScoreDTO has a member of the same name.
            CreateMap<ReportScoreIntegerViewModel, ReportScoreDTO>();
            // The extended score view model folds into the same ReportScoreDTO. The maps from the
            // preview model use this one and the map above for score members that have no
            // ForMember entry.
            CreateMap<ReportScoreIntegerExtendedViewModel, ReportScoreDTO>();

            // A chart rebuilt for saving carries no figures, so it fills a chart of any figure type
            // by member names.
            CreateMap(typeof(ReportVisualDTO), typeof(ReportVisualDTO<>)).ForMember("Data", s => s.Ignore());

            // Every chart member is rebuilt through ReportVisualDTOBuilder.BuildDTO from
            // src.ProjectRef, a chart name string and the edited view model. Scores and other
            // members not listed here fall back to the name-based maps registered above.
            CreateMap<ReportPreviewViewModel, ReportDTO>()
            .ForMember(d => d.EVsByEnergySourceInLocalMarket, s => s.MapFrom(src => ReportVisualDTOBuilder.BuildDTO(src.ProjectRef, nameof(ReportDTO.EVsByEnergySourceInLocalMarket), src.EVsByEnergySourceInLocalMarket)))
            .ForMember(d => d.EVMarketIndexGrowth, s => s.MapFrom(src => ReportVisualDTOBuilder.BuildDTO(src.ProjectRef, nameof(ReportDTO.EVMarketIndexGrowth), src.EVMarketIndexGrowth)))
            .ForMember(d => d.MostPopularEVs, s => s.MapFrom(src => ReportVisualDTOBuilder.BuildDTO(src.ProjectRef, nameof(ReportDTO.MostPopularEVs), src.MostPopularEVs)))
            .ForMember(d => d.NumberOfRegisteredVehiclesPerCharger, s => s.MapFrom(src => ReportVisualDTOBuilder.BuildDTO(src.ProjectRef, nameof(ReportDTO.NumberOfRegisteredVehiclesPerCharger), src.NumberOfRegisteredVehiclesPerCharger)))
            .ForMember(d => d.NetworkSpeedDistribution, s => s.MapFrom(src => ReportVisualDTOBuilder.BuildDTO(src.ProjectRef, nameof(ReportDTO.NetworkSpeedDistribution), src.NetworkSpeedDistribution)))
            .ForMember(d => d.AverageNumberOfCarsOwnedByHousehold, s => s.MapFrom(src => ReportVisualDTOBuilder.BuildDTO(src.ProjectRef, nameof(ReportDTO.AverageNumberOfCarsOwnedByHousehold), src.AverageNumberOfCarsOwnedByHousehold)))
            .ForMember(d => d.ShareOfWorkersDrivingToWork, s => s.MapFrom(src => ReportVisualDTOBuilder.BuildDTO(src.ProjectRef, nameof(ReportDTO.ShareOfWorkersDrivingToWork), src.ShareOfWorkersDrivingToWork)))
            .ForMember(d => d.ShareOfHouseholdsWithDedicatedParkingSpace, s => s.MapFrom(src => ReportVisualDTOBuilder.BuildDTO(src.ProjectRef, "ShareOfActivePeopleWithHigherEducation", src.ShareOfHouseholdsWithDedicatedParkingSpace)))
            .ForMember(d => d.AverageNetIncomeAfterHousingCosts, s => s.MapFrom(src => ReportVisualDTOBuilder.BuildDTO(src.ProjectRef, nameof(ReportDTO.AverageNetIncomeAfterHousingCosts),  src.AverageNetIncomeAfterHousingCosts)))
            .ForMember(d => d.FutureEVChargingBayRequirements, s => s.MapFrom(src => ReportVisualDTOBuilder.BuildDTO(src.ProjectRef, nameof(ReportDTO.FutureEVChargingBayRequirements), src.FutureEVChargingBayRequirements)))
            .ForMember(d => d.Map, s => s.MapFrom(src => ReportVisualDTOBuilder.BuildDTO(src.ProjectRef, nameof(ReportDTO.Map), src.Map)));
        }

        /// <summary>
        /// A field initializer runs before the constructor body, so this selector is already set
        /// when the maps above capture it. It is read when a mapping actually runs and is handed to
        /// the score view-model constructors as their icon selector.
        /// </summary>
        Func<ReportScoreDTO, string> readSpeedometerIconPath = (x) => x.SpeedometerIconPath;
    }
}
