/*
 * Binds an invitation form: a required, format-checked email, a required company chosen from
 * CompaniesPool, and a flag reporting whether the invitation was added.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using DortaDor.Common;
using DortaDor.Data;

namespace DortaDor.Models
{
    public class UserInvitationViewModel
    {
        public string Id { get; set; }
        
        [Required]
        [EmailAddress]
        public string Email { get; set; }

        [Required]
        public int? CompanyId { get; set; }

        public List<SelectListItem> CompaniesPool { get; set; } = new List<SelectListItem>();

        /// <summary>
        /// IsSuccessfullyAdded starts false and stays false until it is set.
        /// </summary>
        public bool IsSuccessfullyAdded { get; set; } = false;
    }
}
