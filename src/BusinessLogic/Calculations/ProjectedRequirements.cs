/*
 * Charging bays required in a given year, used for forecast rows and charts.
 */
namespace MivoRix.Web.BusinessLogic.Calculations
{
    public class ProjectedRequirements
    {
        public int Year { get; set; }
        public int ChargingBaysRequired { get; set; }
    }
}
