/*
 * Exposes an order's options with their own id and the owning order id, on top of the Option1 to
 * Option25 values inherited from the base model. The entity constructor copies Id, OrderId and
 * each of the twenty-five options one by one, so a new option added to the entity and base stays
 * unset here until another assignment is written.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.OrderOptions
{
    public class OrderOptionApiModel : Base.OrderOptionApiModel
    {
        public int Id { get; set; }

        public int OrderId { get; set; }

        public OrderOptionApiModel() { }

        /// <summary>
        /// Unlike the other entity constructors here, this one runs the base parameterless
        /// constructor implicitly and copies the option values itself.
        /// </summary>
        public OrderOptionApiModel(OrderOption orderOptions)
        {
            Id = orderOptions.Id;
            OrderId = orderOptions.OrderId;
            Option1 = orderOptions.Option1;
            Option2 = orderOptions.Option2;
            Option3 = orderOptions.Option3;
            Option4 = orderOptions.Option4;
            Option5 = orderOptions.Option5;
            Option6 = orderOptions.Option6;
            Option7 = orderOptions.Option7;
            Option8 = orderOptions.Option8;
            Option9 = orderOptions.Option9;
            Option10 = orderOptions.Option10;
            Option11 = orderOptions.Option11;
            Option12 = orderOptions.Option12;
            Option13 = orderOptions.Option13;
            Option14 = orderOptions.Option14;
            Option15 = orderOptions.Option15;
            Option16 = orderOptions.Option16;
            Option17 = orderOptions.Option17;
            Option18 = orderOptions.Option18;
            Option19 = orderOptions.Option19;
            Option20 = orderOptions.Option20;
            Option21 = orderOptions.Option21;
            Option22 = orderOptions.Option22;
            Option23 = orderOptions.Option23;
            Option24 = orderOptions.Option24;
            Option25 = orderOptions.Option25;
        }
    }
}
