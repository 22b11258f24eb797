using DortaDor.Models;

namespace MivoRix.Web.BusinessLogic.Calculations.Visuals
{
    /// <summary>
    /// Turns an edited chart back into the form it is saved in.
    /// </summary>
    public static class ReportVisualDTOBuilder
    {
        /// <summary>
        /// Keeps the chart's JSON and image under the project ref and key. Data stays null, so the
        /// saved JSON is what the chart shows when the report is opened again.
        /// </summary>
        public static ReportVisualDTO BuildDTO(string projectRef, string key, ReportVisualViewModel visual)
        {
            return new ReportVisualDTO
            {
                ProjectRef = projectRef,
                Key = key,
                DataAsJson = visual.DataAsJson,
                Image = visual.Image
            };
        }
    }
}
