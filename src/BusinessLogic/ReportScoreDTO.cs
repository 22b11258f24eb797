using System;

namespace MivoRix.Web.BusinessLogic
{
    /// <summary>
    /// One score of a site report, with the paths of the icons that show it. The images
    /// themselves belong to the site.
    /// </summary>
    public class ReportScoreDTO
    {
        public decimal Value { get; set; }
        public string TextValue { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public string Text { get; set; }

        /// <summary>
        /// The speedometer for the score's whole value, rounded as the report shows it.
        /// </summary>
        public string SpeedometerIconPath
        {
            get { return string.Format("/Content/images/speedometer/{0}.png", Convert.ToInt32(Value)); }
        }

        /// <summary>
        /// The circle filled in quarters for this value's share of total; a zero total gives the
        /// empty circle.
        /// </summary>
        public string CircleIconPath(decimal total)
        {
            var quarters = total == 0 ? 0 : Convert.ToInt32(Value / total * 4);
            return string.Format("/Content/images/circle/{0}.png", quarters);
        }
    }
}
