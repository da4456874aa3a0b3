/*
 * Transfers point-of-sale settings between the API and Model.PointOfSale. Requests bind through
 * the parameterless constructor and are checked by the property annotations and the class-level
 * ValidatePointOfSaleApiModel attribute. The other constructor builds the response shape from a
 * stored record. On that path it turns zero ids into null and splits the stored coordinate text
 * into Latitude and Longitude. It also turns the numeric merchant id into text and replaces null
 * percentages and flags with 0 or false.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.ValidationAttributes;
using Prirerix.Common.Model;
using Prirerix.Common.Utilities.ValidationAttributes;
using Prirerix.Common.ApiModels.ValidationAttributes.PointOfSale;

namespace Prirerix.Common.ApiModels.Base;

[ValidatePointOfSaleApiModel]
public class PointOfSaleApiModel
{
    [Required]
    [MinLength(1)]
    [MaxLength(100)]
    public string Name { get; set; }

    /// <summary>
    /// Range lets null through, so AddressId, ParentId and PosChargeGroupId are optional but must
    /// be at least 1 when given.
    /// </summary>
    [Range(1,int.MaxValue)]
    public int? AddressId { get; set; }

    [Required]
    [MinLength(1)]
    [MaxLength(50)]
    public string UserName { get; set; }

    [Range(1, int.MaxValue)]
    public int? ParentId { get; set; }

    [Range(1, int.MaxValue)]
    public int? PosChargeGroupId { get; set; }
    [Range(-90d, 90d)]
    public double? Latitude { get; set; }
    [Range(-180d, 180d)]
    public double? Longitude { get; set; }

    public bool IsPublic { get; set; }

    public bool IsInactive { get; set; }

    [Required]
    [ValidateCurrencyIsoCode]
    public string Currency { get; set; }

    [EnumDataType(typeof(InsuranceChargeTypeEnum))]
    public int InsuranceChargeType { get; set; }

    public bool HideInsurance { get; set; }

    public bool AllowEnteringBuyer { get; set; }

    public bool EnteringBuyerMandatory { get; set; }

    public bool POSPaysOrganizer { get; set; }

    [Required]
    [MaxLength(250)]
    public string InvoiceAddress { get; set; }

    /// <summary>
    /// Range with these arguments binds to the double overload, so the text must convert to a
    /// number of at least 1, and MaxLength caps it at 10 characters.
    /// </summary>
    [Range(1, long.MaxValue)]
    [MaxLength(10)]
    public string DatatransMerchantId { get; set; }

    [Range(0d,100d)]
    public decimal ServiceCommission { get; set; }

    [Range(0d,100d)]
    public decimal VATPercentage { get; set; }

    [Range(0d, 100d)]
    public decimal PosChargeVATPercentage { get; set; }

    public string OpeningHoursMondayToFriday { get; set; }

    public string OpeningHoursSaturday { get; set; }

    public string OpeningHoursSunday { get; set; }

    public bool CanModifyPrice { get; set; }

    [ValidateUrl]
    public string Url { get; set; }

    public PointOfSaleApiModel() { }

    public PointOfSaleApiModel(Model.PointOfSale pointOfSale)
    {
        Name = pointOfSale.Name;
        UserName = pointOfSale.UserName;
        // A stored 0 means no parent or charge group; mapping it to null keeps the Range(1, ...)
        // checks passing when the model is sent back.
        ParentId = pointOfSale.ParentId == 0 ? null : pointOfSale.ParentId;
        PosChargeGroupId = pointOfSale.PosChargeGroupId == 0 ? null : pointOfSale.PosChargeGroupId;
        AddressId = pointOfSale.AddressId;

        if (!string.IsNullOrEmpty(pointOfSale.Coordinates))
        {
            // Coordinates are stored as "latitude,longitude". For example, "47.37, 8.54" yields
            // 47.37 and 8.54, because NumberStyles.Float allows the leading space. Three parts or
            // a non-numeric part leaves both values null.
            var coordinates = pointOfSale.Coordinates.Split(',');
            // double.TryParse uses the invariant culture, so the parts read the same whatever the
            // current culture is.
            if (coordinates.Length == 2 && double.TryParse(coordinates[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude) && double.TryParse(coordinates[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude))
            {
                Latitude = latitude;
                Longitude = longitude;
            }
        }
        IsPublic = pointOfSale.IsPublic;
        IsInactive = pointOfSale.IsInactive;
        Currency = pointOfSale.Currency;
        InsuranceChargeType = pointOfSale.InsuranceChargeType;
        HideInsurance = pointOfSale.HideInsurance;
        AllowEnteringBuyer = pointOfSale.AllowEnteringBuyer;
        EnteringBuyerMandatory = pointOfSale.EnteringBuyerMandatory;
        POSPaysOrganizer = pointOfSale.POSPaysOrganizer;
        InvoiceAddress = pointOfSale.InvoiceAddress;
        // A merchant id of 0 becomes null, and any other id becomes its digits as text, so 1234
        // gives "1234".
        DatatransMerchantId = pointOfSale.DatatransMerchantId == 0 ? null : pointOfSale.DatatransMerchantId.ToString();
        // Null commission and VAT values become 0, which lies inside the 0 to 100 ranges; a null
        // CanModifyPrice likewise becomes false.
        ServiceCommission = pointOfSale.ServiceCommission ?? 0;
        VATPercentage = pointOfSale.VATPercentage ?? 0;
        PosChargeVATPercentage = pointOfSale.PosChargeVATPercentage ?? 0;
        OpeningHoursMondayToFriday = pointOfSale.OpeningHoursMondayToFriday;
        OpeningHoursSaturday = pointOfSale.OpeningHoursSaturday;
        OpeningHoursSunday = pointOfSale.OpeningHoursSunday;
        CanModifyPrice = pointOfSale.CanModifyPrice ?? false;
        Url = pointOfSale.Url;
    }
}
