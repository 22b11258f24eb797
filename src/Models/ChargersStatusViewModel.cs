/*
 * Carries a charger count with an ImportStatu status and a message.
 */
using DortaDor.Data;

namespace DortaDor.Models
{
    public class ChargersStatusViewModel
    {
        public int NumberOfChargers { get; set; }
        public ImportStatu Status { get; set; }
        public string Message { get; set; }
    }
}
