namespace DortaDor.Models
{
    /// <summary>
    /// One row of the report's forecast: a year and the charging bays required by then.
    /// </summary>
    public class ReportPreviewProjectedRequirementViewModel
    {
        public int Year { get; set; }
        public int ChargingBaysRequired { get; set; }
    }
}
