namespace DortaDor.Data
{
    /// <summary>
    /// The status of a charger import.
    /// </summary>
    public class ImportStatu
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
