/*
 * Wraps a postal code string; a site's Code maps to SiteViewModel.PostalCode.
 */
namespace DortaDor.Data
{
    public class PostalCode
    {
        public string Code { get; set; }
    }
}
