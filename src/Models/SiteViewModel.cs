/*
 * Binds a site's form fields together with the dropdown pools for company, client and asset type.
 * Required inputs are nullable types so that a blank entry binds as null and fails validation
 * instead of defaulting to 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DortaDor.Data;

namespace DortaDor.Models
{
    public class SiteViewModel
    {
        public int? Id { get; set; }

        [Required]
        public int? SiteId { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public string Address { get; set; }

        [Required]
        public string PostalCode { get; set; }

        [Required]
        public int? DriveTime { get; set; }

        [Required]
        public int? NumParkingSpaces { get; set; }

        [Required]
        [Range(0, 100, ErrorMessage = "% of occupancy must be between 0.01 and 100.00")]
        public decimal? ParkingOccupancy { get; set; }

        [Required]
        public int? ChargingBays { get; set; }

        /// <summary>
        /// CompanyId is optional, while ClientId and AssetTypeId are required.
        /// </summary>
        public int? CompanyId { get; set; }

        /// <summary>
        /// The pools start as empty lists, so code reading a pool gets an empty list rather than
        /// null when the pool is not filled.
        /// </summary>
        public List<Company> CompaniesPool { get; set; } = new List<Company>();

        [Required]
        public int? ClientId { get; set; }

        public List<Asset> ClientsPool { get; set; } = new List<Asset>();

        [Required]
        public int? AssetTypeId { get; set; }

        public List<AssetType> AssetTypesPool { get; set; } = new List<AssetType>();
    }
}
