namespace DortaDor.Data
{
    /// <summary>
    /// A site of a client asset; ParkingOccupacy keeps the stored column's spelling.
    /// </summary>
    public class Site
    {
        public int Id { get; set; }
        public int SiteId { get; set; }
        public string SiteName { get; set; }
        public string Address { get; set; }
        public virtual PostalCode PostalCode { get; set; }
        public int DriveTime { get; set; }
        public int NumParkingSpaces { get; set; }
        public decimal ParkingOccupacy { get; set; }
        public int ChargingBays { get; set; }
        public int AssetId { get; set; }
        public virtual Asset Asset { get; set; }
        public int AssetTypeId { get; set; }
    }
}
