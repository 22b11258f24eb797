/*
 * Holds a client's optional Id, its required Name and the Id and name of its owning company for
 * form binding.
 */
using System.ComponentModel.DataAnnotations;

namespace DortaDor.Models
{
    public class CompanyClientViewModel
    {
        public int? Id { get; set; }

        [Required]
        public string Name { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }
    }
}
