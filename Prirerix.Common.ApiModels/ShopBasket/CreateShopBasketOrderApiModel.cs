/*
 * Request to open a shop basket order, validated by data annotations and a custom currency check.
 * When language, payment type, delivery method or country is omitted, it falls back to the default
 * set on that property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.ValidationAttributes;

namespace Prirerix.Common.ApiModels.ShopBasket
{
	public class CreateShopBasketOrderApiModel
	{
		/// <summary>
		/// Null passes Range, so the affiliate shop is optional. A value that is given must be at
		/// least 1.
		/// </summary>
		[Range(1, int.MaxValue)]
		public int? AffiliateShopId { get; set; }

		[Required]
		[ValidateCurrencyIsoCode]
		public string Currency { get; set; }

		/// <summary>
		/// Required never fails on an enum, so EnumDataType does the real check. An omitted
		/// TenantId (0) passes only if 0 is a defined member.
		/// </summary>
		[Required]
		[EnumDataType(typeof(TenantEnum))]
		public TenantEnum TenantId { get; set; }

		[Required]
		[Range(1, int.MaxValue)]
		public int PointOfSaleId { get; set; }

		[MaxLength(50)]
		public string Abbreviation { get; set; }

		[MaxLength(255)]
		public string CheckoutSuccessRedirectUrl { get; set; }

		[MaxLength(255)]
		public string CheckoutErrorRedirectUrl { get; set; }

		[MaxLength(255)]
		public string CheckoutCancelRedirectUrl { get; set; }

		[MaxLength(150)]
		public string Email { get; set; }

		[MaxLength(150)]
		public string Domain { get; set; }

		[EnumDataType(typeof(LanguageEnum))]
		public LanguageEnum LanguageId { get; set; } = LanguageEnum.German;

		public string[] Tags { get; set; } = null;

		[EnumDataType(typeof(PaymentTypeEnum))]
		public PaymentTypeEnum PaymentType { get; set; } = PaymentTypeEnum.Stripe;

		[EnumDataType(typeof(DeliveryMethodEnum))]
		public DeliveryMethodEnum DeliveryMethod { get; set; } = DeliveryMethodEnum.PrintAtHome;

		[EnumDataType(typeof(CountryEnum))]
		public CountryEnum Country { get; set; } = CountryEnum.Germany;
	}
}
