/*
 * Declares the address members an API model must expose: identifier, company, salutation, title,
 * names, function, street, post code, city, phone numbers, email and seven generic code slots.
 * Every member has both a getter and a setter.
 */
namespace Prirerix.Common.ApiModels.Base.Interfaces
{
    public interface IAddressApiModel
    {
        int Id { get; set; }
        string Company { get; set; }
        string Salutation { get; set; }
        string Title { get; set; }
        string FirstName { get; set; }
        string Name { get; set; }
        string Function { get; set; }
        string Street { get; set; }
        string PostCode { get; set; }
        string City { get; set; }
        string Telephone { get; set; }
        string Mobile { get; set; }
        string Email { get; set; }
        string Code1 { get; set; }
        string Code2 { get; set; }
        string Code3 { get; set; }
        string Code4 { get; set; }
        string Code5 { get; set; }
        string Code6 { get; set; }
        string Code7 { get; set; }
    }
}
