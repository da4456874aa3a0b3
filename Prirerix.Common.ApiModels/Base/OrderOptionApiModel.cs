/*
 * Offers twenty-five free-text option slots, each optional and limited to 500 characters during
 * validation. The class has no base class and no constructor logic, so instances are filled only
 * by binding or by setting properties.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Base
{
    public class OrderOptionApiModel
    {
        /// <summary>
        /// MaxLength accepts null, so an unused slot can stay null, while a 501-character string
        /// fails. The slots are fixed properties, so a twenty-sixth option would need a new one.
        /// </summary>
        [MaxLength(500)]
        public string Option1 { get; set; }

        [MaxLength(500)]
        public string Option2 { get; set; }

        [MaxLength(500)]
        public string Option3 { get; set; }

        [MaxLength(500)]
        public string Option4 { get; set; }

        [MaxLength(500)]
        public string Option5 { get; set; }

        [MaxLength(500)]
        public string Option6 { get; set; }

        [MaxLength(500)]
        public string Option7 { get; set; }

        [MaxLength(500)]
        public string Option8 { get; set; }

        [MaxLength(500)]
        public string Option9 { get; set; }

        [MaxLength(500)]
        public string Option10 { get; set; }

        [MaxLength(500)]
        public string Option11 { get; set; }

        [MaxLength(500)]
        public string Option12 { get; set; }

        [MaxLength(500)]
        public string Option13 { get; set; }

        [MaxLength(500)]
        public string Option14 { get; set; }

        [MaxLength(500)]
        public string Option15 { get; set; }

        [MaxLength(500)]
        public string Option16 { get; set; }

        [MaxLength(500)]
        public string Option17 { get; set; }

        [MaxLength(500)]
        public string Option18 { get; set; }

        [MaxLength(500)]
        public string Option19 { get; set; }

        [MaxLength(500)]
        public string Option20 { get; set; }

        [MaxLength(500)]
        public string Option21 { get; set; }

        [MaxLength(500)]
        public string Option22 { get; set; }

        [MaxLength(500)]
        public string Option23 { get; set; }

        [MaxLength(500)]
        public string Option24 { get; set; }

        [MaxLength(500)]
        public string Option25 { get; set; }
    }
}
