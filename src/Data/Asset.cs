namespace DortaDor.Data
{
    /// <summary>
    /// A client asset of a company.
    /// </summary>
    public class Asset
    {
        public int Id { get; set; }
        public string AssetName { get; set; }
        public int CompanyId { get; set; }
        public virtual Company Company { get; set; }
    }
}
