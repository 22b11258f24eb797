using System.Collections.Generic;

namespace MivoRix.Web.BusinessLogic
{
    /// <summary>
    /// The points a map plots.
    /// </summary>
    public class MapDTO
    {
        public List<Point> Points { get; set; }

        public class Point
        {
            public decimal Latitude { get; set; }
            public decimal Longitude { get; set; }
        }
    }
}
