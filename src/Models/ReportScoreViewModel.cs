/*
 * Maps a report score DTO into view models for binding. The base class holds an integer Value, a
 * text form of it and an optional icon path. The extended class adds Name, Category and Text.
 * Parameterless constructors let the model binder create empty instances.
 */
using System;
using System.ComponentModel.DataAnnotations;
using MivoRix.Web.BusinessLogic;

namespace DortaDor.Models
{
    public class ReportScoreIntegerViewModel
    {
        public ReportScoreIntegerViewModel()
        {
        }

        public ReportScoreIntegerViewModel(ReportScoreDTO dto, Func<ReportScoreDTO, string> readIcon)
        {
            // Convert.ToInt32 turns the DTO's value into an int, and that int is assigned to the
            // nullable Value.
            Value = Convert.ToInt32(dto.Value);
            TextValue = dto.TextValue;
            // IconPath is filled only when a reader is passed and stays null otherwise.
            if (readIcon != null)
            {
                IconPath = readIcon(dto);
            }
        }

        [Required]
        public int? Value { get; set; }
        public string TextValue { get; set; }
        public string IconPath { get; set; }
    }

    public class ReportScoreIntegerExtendedViewModel: ReportScoreIntegerViewModel
    {
        public ReportScoreIntegerExtendedViewModel()
        {
        }

        /// <summary>
        /// Chains to the next constructor with a null reader, so the icon path is left unset.
        /// </summary>
        public ReportScoreIntegerExtendedViewModel(ReportScoreDTO dto):this(dto, null)
        {
        }

        public ReportScoreIntegerExtendedViewModel(ReportScoreDTO dto, Func<ReportScoreDTO, string> readIcon):base(dto, readIcon) { 
            Name = dto.Name;
            Category = dto.Category;
            Text = dto.Text;
        }

        public string Name { get; set; }
        public string Category { get; set; }
        public string Text { get; set; }
    }
}
