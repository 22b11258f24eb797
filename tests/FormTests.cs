/*
 * Checks the AutoMapper profile's entity-to-form mappings, the forms' DataAnnotations rules and
 * two HTML helpers. InvalidMembers runs validation the way a form post would and returns the
 * failing member names; ReportTests reuses it. Html builds an HtmlHelper over a ViewContext and
 * ViewPage that share one ViewDataDictionary, so helpers read the model without a request.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web.Mvc;
using AutoMapper;
using DortaDor.Data;
using DortaDor.Helpers;
using DortaDor.Mappers;
using DortaDor.Models;
using Xunit;

namespace DortaDor.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Built once from MapperProfile and shared by every test in the class.
        /// </summary>
        static readonly IMapper Mapper = new MapperConfiguration(config => config.AddProfile<MapperProfile>()).CreateMapper();

        /// <summary>
        /// The members that fail DataAnnotations validation, every property checked as MVC's model
        /// binding does.
        /// </summary>
        public static List<string> InvalidMembers(object model)
        {
            var results = new List<ValidationResult>();
            // Passing true checks every property attribute, such as ranges and email formats, not
            // only required fields; the tests compare the names in order, so the order of results
            // matters.
            Validator.TryValidateObject(model, new System.ComponentModel.DataAnnotations.ValidationContext(model), results, true);
            return results.SelectMany(result => result.MemberNames).ToList();
        }

        static HtmlHelper<T> Html<T>(T model)
        {
            var viewData = new ViewDataDictionary<T>(model);
            // Both get the same ViewDataDictionary, so the helper reads the model passed here.
            return new HtmlHelper<T>(new ViewContext { ViewData = viewData }, new ViewPage { ViewData = viewData });
        }

        [Fact]
        public void Company_MapsToForm_AndNeedsName()
        {
            var form = Mapper.Map<CompanyViewModel>(new Company { Id = 3, Name = "Acme" });

            Assert.Equal(3, form.Id);
            Assert.Equal("Acme", form.Name);
            Assert.Empty(InvalidMembers(form));
            form.Name = "";
            // An empty Name is enough to fail, and Name is the only failing member.
            Assert.Equal(new[] { "Name" }, InvalidMembers(form));
        }

        [Fact]
        public void Asset_MapsToClientForm()
        {
            var asset = new Asset { Id = 5, AssetName = "Depot", CompanyId = 3, Company = new Company { Id = 3, Name = "Acme" } };

            // AssetName maps to Name, and Company.Name maps to CompanyName.
            var form = Mapper.Map<CompanyClientViewModel>(asset);

            Assert.Equal(5, form.Id);
            Assert.Equal("Depot", form.Name);
            Assert.Equal(3, form.CompanyId);
            Assert.Equal("Acme", form.CompanyName);
        }

        [Fact]
        public void Site_MapsToSiteForm_AndValidatesOccupancyAndClient()
        {
            var site = new Site
            {
                Id = 1, SiteId = 1001, SiteName = "Riverside", Address = "1 Quay St", PostalCode = new PostalCode { Code = "AB1 2CD" },
                DriveTime = 15, NumParkingSpaces = 200, ParkingOccupacy = 72.5m, ChargingBays = 6,
                AssetId = 5, Asset = new Asset { Id = 5, CompanyId = 3 }, AssetTypeId = 2
            };

            // Names differ between the two types: SiteName to Name, PostalCode.Code to PostalCode,
            // Asset.CompanyId to CompanyId, ParkingOccupacy to ParkingOccupancy, and AssetId to
            // ClientId.
            var form = Mapper.Map<SiteViewModel>(site);

            Assert.Equal("Riverside", form.Name);
            Assert.Equal("AB1 2CD", form.PostalCode);
            Assert.Equal(3, form.CompanyId);
            Assert.Equal(72.5m, form.ParkingOccupancy);
            Assert.Equal(5, form.ClientId);
            Assert.Equal(1001, form.SiteId);
            Assert.Equal("1 Quay St", form.Address);
            Assert.Equal(6, form.ChargingBays);
            Assert.Equal(2, form.AssetTypeId);
            Assert.Empty(InvalidMembers(form));

            form.ParkingOccupancy = 120;
            form.ClientId = null;
            // An occupancy of 120 fails where 72.5 passed, and a null ClientId fails too; both are
            // reported, occupancy first.
            Assert.Equal(new[] { "ParkingOccupancy", "ClientId" }, InvalidMembers(form));
        }

        [Fact]
        public void UserInvitation_NeedsWellFormedEmailAndCompany()
        {
            Assert.Empty(InvalidMembers(new UserInvitationViewModel { Email = "ann@example.com", CompanyId = 3 }));
            // An address without "@" fails, and leaving CompanyId unset fails as well.
            Assert.Equal(new[] { "Email", "CompanyId" }, InvalidMembers(new UserInvitationViewModel { Email = "ann.example.com" }));
        }

        [Fact]
        public void SettingsGroup_ListsSimpleIntegerAndComplexValues()
        {
            var group = new SysParamGroup
            {
                GroupName = "Charging",
                SysParams = new List<SysParam>
                {
                    new SysParam { Id = 1, ParamName = "Tariff", ParamValue = 0.35m },
                    new SysParam { Id = 2, ParamName = "Bays", ParamValue = 7.6m, IsIntegerValue = true },
                    new SysParam { Id = 3, ParamName = "Window", ParamValue = 37, IsComplex = true }
                }
            };

            // The constructor reads the group directly; no mapper is involved.
            var form = new SysParamGroupViewModel(group);

            Assert.Equal("Charging", form.Name);
            var tariff = form.Parameters[0];
            Assert.Equal(ParameterType.Simple, tariff.Type);
            Assert.Equal(0.35m, tariff.Value);
            Assert.Null(tariff.ComplexValue1);
            // With IsIntegerValue set, 7.6 is rounded to 8.
            Assert.Equal(8m, form.Parameters[1].Value);
            var window = form.Parameters[2];
            Assert.Equal(ParameterType.Complex, window.Type);
            // A complex value of 37 is expected back as ComplexValue1 3 and ComplexValue2 7, while
            // a simple one leaves ComplexValue1 null.
            Assert.Equal(3, window.ComplexValue1);
            Assert.Equal(7, window.ComplexValue2);
        }

        /// <summary>
        /// The first item is a placeholder with an empty value and no ParentValue; the others hold
        /// "&amp;", angle brackets and quotes to check encoding.
        /// </summary>
        static readonly List<LinkedSelectListItem> Clients = new List<LinkedSelectListItem>
        {
            new LinkedSelectListItem { Value = "", Text = "Choose a client" },
            new LinkedSelectListItem { Value = "1", Text = "Harbour & Co", ParentValue = "3" },
            new LinkedSelectListItem { Value = "2", Text = "<North>", ParentValue = "\"4\"" }
        };

        [Fact]
        public void LinkedDropDown_RendersSelectLinkedToParent()
        {
            var html = Html(new SiteViewModel { ClientId = 2 })
                .LinkedDropDownListFor(m => m.ClientId, Clients, "CompanyId", new { @class = "form-control", name = "Other", data_ldd_parent = "Other" })
                .ToString();

            // The helper's own name and data-ldd-parent override the same attributes passed in
            // htmlAttributes, and data_ldd_parent is written with hyphens.
            Assert.StartsWith("<select class=\"form-control\" data-ldd-parent=\"CompanyId\" name=\"ClientId\">", html);
            Assert.Contains("<option data-ldd-parent-value='3' value='1' >Harbour &amp; Co</option>", html);
            // Option text and parent value are HTML-encoded, and the option matching ClientId 2
            // carries selected.
            Assert.Contains("<option data-ldd-parent-value='&quot;4&quot;' value='2' selected>&lt;North&gt;</option>", html);
            // A null ParentValue renders as an empty attribute.
            Assert.Contains("<option data-ldd-parent-value='' value='' >Choose a client</option>", html);
        }

        [Fact]
        public void LinkedDropDown_SelectsEmptyOptionForNullModel()
        {
            var html = Html(new SiteViewModel()).LinkedDropDownListFor(m => m.ClientId, Clients, "CompanyId").ToString();

            // With ClientId null, the placeholder's empty value is the one marked selected.
            Assert.Contains("value='' selected>Choose a client", html);
            Assert.DoesNotContain("value='2' selected", html);
        }

        [Theory]
        [InlineData(5.2, 4.8, "fa fa-long-arrow-up up")]
        [InlineData(4.8, 5.2, "fa fa-long-arrow-down down")]
        [InlineData(5.0, 5.0, "")]
        public void TrendArrow_PointsByComparison(decimal left, decimal right, string icon)
        {
            // A null model is enough here. Left above right gives the up arrow with the up class,
            // below gives the down arrow, and equal leaves the class empty; the label span joins
            // "text-number" with the given class and puts a space before the text.
            var html = Html<object>(null).ArrowUpOrDown(left, right, "5.2%", "text", "up", "down").ToString();

            Assert.Equal("<span class=\"" + icon + "\"></span><span class=\"text-number text\"> 5.2%</span>", html);
        }
    }
}
