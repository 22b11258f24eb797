/*
 * Pairs a company's Id with that company's clients, held as Asset records.
 */
using System.Collections.Generic;
using DortaDor.Data;

namespace DortaDor.Models
{
    public class CompanyClientsViewModel
    {
        public int CompanyId { get; set; }

        public List<Asset> Clients { get; set; }
    }
}
