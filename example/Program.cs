/*
 * Runs the library end to end with sample figures and prints each result to the console. A stored
 * report is mapped to the preview form, one field is edited, and the form is mapped back to the
 * stored shape, so MapperProfile is used in both directions. Dashboard chart JSON is then built
 * from a hand-made market summary. Two HTML helpers are rendered through an HtmlHelper built over
 * a bare ViewContext and ViewPage, with no request or controller. The steps are independent and
 * share only the mapper and the print settings.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using AutoMapper;
using DortaDor.Helpers;
using DortaDor.Mappers;
using DortaDor.Models;
using MivoRix.Web.BusinessLogic;
using MivoRix.Web.BusinessLogic.Calculations;
using MivoRix.Web.BusinessLogic.Calculations.Visuals;
using Newtonsoft.Json;

namespace DortaDor.Example
{
    /// <summary>
    /// Does with the library what the site's controllers and views would do, and prints what it got.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // One mapper handles both directions, preview from stored report and stored report
            // from preview, so both come from the same profile.
            var mapper = new MapperConfiguration(config => config.AddProfile<MapperProfile>()).CreateMapper();
            // Ignoring nulls leaves out the many report members the sample never sets, so only
            // filled members are printed.
            var print = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, Formatting = Formatting.Indented };

            // NetworkSpeedSlow 30 against NetworkSpeedTotal 120 is the pair that opens with the
            // circle/1.png icon in the report tests.
            var report = new ReportDTO
            {
                ProjectRef = "PRJ-042",
                ReportFor = "Riverside car park",
                IxteLixSiteStrenghtIndicator = new ReportScoreDTO { Value = 7.4m, Name = "Site strength" },
                NetworkSpeedSlow = new ReportScoreDTO { Value = 30 },
                NetworkSpeedTotal = 120,
                EVsByEnergySourceInLocalMarket = new ReportVisualDTO<List<MarketIndex>>
                {
                    Data = new List<MarketIndex> { new MarketIndex { Title = "Pure Electric", InLocalMarket = 61.5m } }
                },
                ForecastProjectedRequirements = new List<ProjectedRequirements>
                {
                    new ProjectedRequirements { Year = 2030, ChargingBaysRequired = 12 }
                }
            };
            var preview = mapper.Map<ReportPreviewViewModel>(report);
            Console.WriteLine("Report preview:\n" + JsonConvert.SerializeObject(preview, print));

            preview.ReportFor = "Riverside car park, level 2";
            Console.WriteLine("Saved report:\n" + JsonConvert.SerializeObject(mapper.Map<ReportDTO>(preview), print));

            var dashboard = new DashboardViewModel
            {
                Data = new DashboardDTO
                {
                    EVsMarket = new EVsMarket { TotalRangeExtender = 120, TotalPluginHybrid = 3400, TotalPureElectric = 5100 }
                }
            };
            Console.WriteLine("EVs market chart: " + dashboard.GetEVsMarketJSON());

            var site = new SiteViewModel { ClientId = 2 };
            var viewData = new ViewDataDictionary<SiteViewModel>(site);
            // The ViewContext and the ViewPage get the same ViewDataDictionary, so the helper
            // reads this model, whose ClientId of 2 selects the second client.
            var html = new HtmlHelper<SiteViewModel>(new ViewContext { ViewData = viewData }, new ViewPage { ViewData = viewData });
            var clients = new List<LinkedSelectListItem>
            {
                new LinkedSelectListItem { Value = "1", Text = "Harbour & Co", ParentValue = "10" },
                new LinkedSelectListItem { Value = "2", Text = "Northgate Retail", ParentValue = "11" }
            };
            // "CompanyId" names the parent field, and each item's ParentValue is written on its
            // option as data-ldd-parent-value.
            Console.WriteLine("Client drop-down: " + html.LinkedDropDownListFor(m => m.ClientId, clients, "CompanyId", new { @class = "form-control" }));
            // The first figure is above the second, so an up arrow is drawn before the label.
            Console.WriteLine("Trend arrow: " + html.ArrowUpOrDown(5.2m, 4.8m, "5.2%"));
        }
    }
}
