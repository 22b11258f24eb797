namespace MivoRix.Web.BusinessLogic.Calculations.Visuals
{
    /// <summary>
    /// A chart of a report as it is saved: the key it is saved under, its JSON and its image,
    /// without the figures it was drawn from.
    /// </summary>
    public class ReportVisualDTO
    {
        public string ProjectRef { get; set; }
        public string Key { get; set; }
        public string DataAsJson { get; set; }
        public string Image { get; set; }
    }

    /// <summary>
    /// A chart of a report with the figures it is drawn from. When Data is null, DataAsJson is
    /// what the chart shows.
    /// </summary>
    public class ReportVisualDTO<T> : ReportVisualDTO
    {
        public T Data { get; set; }
    }
}
