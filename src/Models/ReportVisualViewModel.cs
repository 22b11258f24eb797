/*
 * Pairs a chart's data as a JSON string with an image string.
 */
using DortaDor.Data;

namespace DortaDor.Models
{
    public class ReportVisualViewModel
    {
        public string DataAsJson { get; set; }
        public string Image { get; set; }
    }
}
