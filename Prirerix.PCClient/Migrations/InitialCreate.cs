/*
 * Builds the whole local SQLite schema in one step: Up creates each table with its primary key,
 * foreign keys and unique constraints, then adds the indexes, and Down drops every table Up
 * created. Up creates most referenced tables before the tables that point at them, and Down drops
 * every referencing table before the table it references. Entity Framework Core runs Up when the
 * migration is applied and Down when it is reverted. Column types follow the SQLite provider's
 * mapping: decimal, DateTime and TimeSpan are stored as TEXT, bool as INTEGER 0 or 1, and double
 * as REAL.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Schema of 2025-06-18; the migrations after it add and drop their own columns.
            migrationBuilder.CreateTable(
                name: "Addresses",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    CompanyName = table.Column<string>(type: "TEXT", nullable: true),
                    Salutation = table.Column<string>(type: "TEXT", nullable: true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    FirstName = table.Column<string>(type: "TEXT", nullable: true),
                    LastName = table.Column<string>(type: "TEXT", nullable: true),
                    Function = table.Column<string>(type: "TEXT", nullable: true),
                    Street = table.Column<string>(type: "TEXT", nullable: true),
                    PostCode = table.Column<string>(type: "TEXT", nullable: true),
                    City = table.Column<string>(type: "TEXT", nullable: true),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    Mobile = table.Column<string>(type: "TEXT", nullable: true),
                    Email = table.Column<string>(type: "TEXT", nullable: true),
                    Code1 = table.Column<string>(type: "TEXT", nullable: true),
                    Code2 = table.Column<string>(type: "TEXT", nullable: true),
                    Code3 = table.Column<string>(type: "TEXT", nullable: true),
                    Code4 = table.Column<string>(type: "TEXT", nullable: true),
                    Code5 = table.Column<string>(type: "TEXT", nullable: true),
                    Code6 = table.Column<string>(type: "TEXT", nullable: true),
                    Code7 = table.Column<string>(type: "TEXT", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The Id is a plain INTEGER key with no autoincrement annotation, so an
                    // address is stored under whatever Id the inserting code assigns. Organizers
                    // reference this key with cascade delete, and PointsOfSale reference it
                    // without. Deleting an address therefore deletes the organizers built on it,
                    // and everything that cascades from them. While a point of sale still names
                    // the address and SQLite enforces foreign keys, the delete fails instead.
                    // Code1 to Code7 are seven free nullable TEXT columns with no index.
                    table.PrimaryKey("PK_Addresses", x => x.Id);
                });

            // Id carries the SQLite AUTOINCREMENT annotation, so SQLite hands out ever-increasing
            // values and never reuses one, even after the highest row is deleted. BadgeSettingsId
            // is a second, nullable integer kept beside that local key. The unique index created
            // near the end of Up allows each non-null value once, while any number of rows may
            // leave it null.
            migrationBuilder.CreateTable(
                name: "BadgeSettings",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    BadgeSettingsId = table.Column<int>(type: "INTEGER", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: true),
                    OrganizerId = table.Column<int>(type: "INTEGER", nullable: false),
                    SettingsText = table.Column<string>(type: "TEXT", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // IsDeleted is nullable, so readers must handle three states: true, false and
                    // null. OrganizerId is required but has no foreign key, so no organizer row
                    // has to exist for it. HasToBeSynchronized (stored 0 or 1) and the required
                    // LastTimeSynchronized form the pair that most tables in this migration carry.
                    // Because LastTimeSynchronized is NOT NULL, a row that was never synchronized
                    // still stores a date. A non-nullable DateTime left unset is
                    // DateTime.MinValue.
                    table.PrimaryKey("PK_BadgeSettings", x => x.Id);
                });

            // CashIn, CashOut, CashBalance and TotalVouchersAmount are decimals that the SQLite
            // provider stores as TEXT. They keep their exact digits in .NET, but inside SQL they
            // compare as text, so '100.00' sorts before '20.00'. Only CashIn is required. The
            // other three amounts and EndDate may be null, so a row can be inserted with only its
            // start values.
            migrationBuilder.CreateTable(
                name: "CashierTransactions",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    CashierTransactionId = table.Column<int>(type: "INTEGER", nullable: true),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    CashIn = table.Column<decimal>(type: "TEXT", nullable: false),
                    CashOut = table.Column<decimal>(type: "TEXT", nullable: true),
                    CashBalance = table.Column<decimal>(type: "TEXT", nullable: true),
                    TotalVouchersAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    StartDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    EndDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    LoginUserId = table.Column<int>(type: "INTEGER", nullable: false),
                    StationId = table.Column<string>(type: "TEXT", nullable: true),
                    OrganizerId = table.Column<int>(type: "INTEGER", nullable: false),
                    LoginUserName = table.Column<string>(type: "TEXT", nullable: true),
                    SequenceNumber = table.Column<int>(type: "INTEGER", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // CashierTransactionId is a nullable second id next to the local AUTOINCREMENT
                    // Id, so a row can be inserted without it. LoginUserId and OrganizerId are
                    // required integers with no foreign keys, and StationId is free text.
                    // SequenceNumber is required but has no unique index, so SQLite does not stop
                    // two rows from sharing a number.
                    table.PrimaryKey("PK_CashierTransactions", x => x.Id);
                });

            // Country names sit in four language columns side by side rather than in a child
            // table. SortOrder is nullable, and SQLite sorts NULL before every number in ascending
            // order. An ORDER BY SortOrder therefore lists countries without a value first; for
            // example, null comes before 1, and 1 before 2.
            migrationBuilder.CreateTable(
                name: "Countries",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    NameGerman = table.Column<string>(type: "TEXT", nullable: true),
                    NameFrench = table.Column<string>(type: "TEXT", nullable: true),
                    NameItalian = table.Column<string>(type: "TEXT", nullable: true),
                    NameEnglish = table.Column<string>(type: "TEXT", nullable: true),
                    IsoCode = table.Column<string>(type: "TEXT", nullable: true),
                    SortOrder = table.Column<int>(type: "INTEGER", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // No table in this migration declares a foreign key to Countries. Events,
                    // Locations, LocalOrders and CountryVatRates each hold a CountryId column
                    // without a constraint. A country row can therefore be deleted while other
                    // rows still name its Id, and nothing cascades from it.
                    table.PrimaryKey("PK_Countries", x => x.Id);
                });

            // Each row pairs a required VatRate, a decimal stored as TEXT, with a required
            // StartingFrom moment and a CountryId. There is no index over CountryId or
            // StartingFrom, so finding the latest StartingFrom for a country reads the whole
            // table. DateTime values are written in a sortable text form, so ordering by
            // StartingFrom in SQL is chronological.
            migrationBuilder.CreateTable(
                name: "CountryVatRates",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    CountryId = table.Column<int>(type: "INTEGER", nullable: false),
                    VatRate = table.Column<decimal>(type: "TEXT", nullable: false),
                    StartingFrom = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Unlike most tables here, CountryVatRates carries no HasToBeSynchronized or
                    // LastTimeSynchronized columns. The same is true of CurrencyConversions,
                    // EventCalculationDefinitions, LoginUsers, PosChargeItems, UserSettings,
                    // DeliveryPaymentFees and the point-of-sale link tables. Code that walks the
                    // tables through those two columns does not reach these.
                    table.PrimaryKey("PK_CountryVatRates", x => x.Id);
                });

            // Factor is a double mapped to REAL, an 8-byte binary floating value, unlike the
            // decimal columns elsewhere. A factor such as 0.1 is held only approximately. An
            // amount multiplied by it can therefore differ from an exact decimal product in the
            // last digits, e.g. 0.1 * 3 gives 0.30000000000000004 as a double.
            migrationBuilder.CreateTable(
                name: "CurrencyConversions",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    CurrencyIdFrom = table.Column<string>(type: "TEXT", nullable: true),
                    CurrencyIdTo = table.Column<string>(type: "TEXT", nullable: true),
                    Factor = table.Column<double>(type: "REAL", nullable: false)
                },
                constraints: table =>
                {
                    // CurrencyIdFrom and CurrencyIdTo are nullable TEXT with no index and no
                    // uniqueness. The same currency pair can appear on several rows, so a lookup
                    // by pair reads the whole table and may find more than one factor.
                    table.PrimaryKey("PK_CurrencyConversions", x => x.Id);
                });

            // OrganizerId and EventId are both nullable and have no foreign keys, so a row may
            // name an event, an organizer, both or neither, and SQLite checks none of them.
            // FromAmount and ToAmount are nullable decimal bounds. Commission and ClickPrice are
            // required on every row, and TenantId is a required unchecked integer.
            migrationBuilder.CreateTable(
                name: "EventCalculationDefinitions",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    FromDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    OrganizerId = table.Column<int>(type: "INTEGER", nullable: true),
                    EventId = table.Column<int>(type: "INTEGER", nullable: true),
                    Currency = table.Column<string>(type: "TEXT", nullable: true),
                    FromAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    ToAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    Commission = table.Column<decimal>(type: "TEXT", nullable: false),
                    ClickPrice = table.Column<decimal>(type: "TEXT", nullable: false),
                    TenantId = table.Column<int>(type: "INTEGER", nullable: false),
                    PaymentMethodInvoice = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodEmailInvoice = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodCreditcard = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodPos = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodOrganizerPos = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodReservation = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodOrganizer = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodFree = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodVisa = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodMastercard = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodAmexco = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodPostfinance = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodPaypal = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodSofort = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodELV = table.Column<bool>(type: "INTEGER", nullable: true),
                    PaymentMethodTwint = table.Column<bool>(type: "INTEGER", nullable: false),
                    MinimumFee = table.Column<decimal>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // PaymentMethodTwint is the only payment-method flag declared NOT NULL. The
                    // fifteen other PaymentMethod flags accept null, so readers get true, false or
                    // null from them but only true or false from Twint. MinimumFee is a nullable
                    // decimal stored as TEXT.
                    table.PrimaryKey("PK_EventCalculationDefinitions", x => x.Id);
                });

            // LocalOrders has an AUTOINCREMENT key, while Orders takes its Id from the inserting
            // code. OrderId here is a nullable plain integer with no index or foreign key. The
            // buyer address fields and Code1 to Code7 come first. Every column from
            // HasToBeSynchronized down to InvoiceNr repeats the Orders table with the same types
            // and nullability, so values copy between the two without conversion.
            migrationBuilder.CreateTable(
                name: "LocalOrders",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    OrderId = table.Column<int>(type: "INTEGER", nullable: true),
                    Company = table.Column<string>(type: "TEXT", nullable: true),
                    Salutation = table.Column<string>(type: "TEXT", nullable: true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    FirstName = table.Column<string>(type: "TEXT", nullable: true),
                    LastName = table.Column<string>(type: "TEXT", nullable: true),
                    Function = table.Column<string>(type: "TEXT", nullable: true),
                    Street = table.Column<string>(type: "TEXT", nullable: true),
                    PostalCode = table.Column<string>(type: "TEXT", nullable: true),
                    City = table.Column<string>(type: "TEXT", nullable: true),
                    CountryId = table.Column<int>(type: "INTEGER", nullable: true),
                    Email = table.Column<string>(type: "TEXT", nullable: true),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    Mobile = table.Column<string>(type: "TEXT", nullable: true),
                    Code1 = table.Column<string>(type: "TEXT", nullable: true),
                    Code2 = table.Column<string>(type: "TEXT", nullable: true),
                    Code3 = table.Column<string>(type: "TEXT", nullable: true),
                    Code4 = table.Column<string>(type: "TEXT", nullable: true),
                    Code5 = table.Column<string>(type: "TEXT", nullable: true),
                    Code6 = table.Column<string>(type: "TEXT", nullable: true),
                    Code7 = table.Column<string>(type: "TEXT", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false),
                    OrganizerId = table.Column<int>(type: "INTEGER", nullable: true),
                    Abbreviation = table.Column<string>(type: "TEXT", nullable: true),
                    UserSession = table.Column<string>(type: "TEXT", nullable: true),
                    IsCancelled = table.Column<bool>(type: "INTEGER", nullable: false),
                    PaymentMethodId = table.Column<int>(type: "INTEGER", nullable: true),
                    PaidAmount = table.Column<decimal>(type: "TEXT", nullable: false),
                    AmountToBePaid = table.Column<decimal>(type: "TEXT", nullable: false),
                    Remark = table.Column<string>(type: "TEXT", nullable: true),
                    Currency = table.Column<string>(type: "TEXT", nullable: true),
                    TotalPrice = table.Column<decimal>(type: "TEXT", nullable: false),
                    DeliverPaymentFeeVat = table.Column<decimal>(type: "TEXT", nullable: true),
                    OrderStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    PointOfSaleId = table.Column<int>(type: "INTEGER", nullable: false),
                    DateCreated = table.Column<DateTime>(type: "TEXT", nullable: false),
                    DateModified = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsCompleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    TotalInsuranceAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    ClimatePartnerHandlingCost = table.Column<decimal>(type: "TEXT", nullable: true),
                    ClimatePartnerAmountWithoutVat = table.Column<decimal>(type: "TEXT", nullable: true),
                    ClimatePartnerVat = table.Column<decimal>(type: "TEXT", nullable: true),
                    PrirerixClimatePartnerCosts = table.Column<decimal>(type: "TEXT", nullable: true),
                    Total = table.Column<decimal>(type: "TEXT", nullable: true),
                    VatOfAllTickets = table.Column<decimal>(type: "TEXT", nullable: true),
                    TotalPosCharge = table.Column<decimal>(type: "TEXT", nullable: true),
                    TotalPosChargeVat = table.Column<decimal>(type: "TEXT", nullable: true),
                    DeliverPaymentFee = table.Column<decimal>(type: "TEXT", nullable: false),
                    ReferenceNumber = table.Column<string>(type: "TEXT", nullable: true),
                    DeliveryMethodId = table.Column<int>(type: "INTEGER", nullable: true),
                    AdditionalText1 = table.Column<string>(type: "TEXT", nullable: true),
                    AdditionalText2 = table.Column<string>(type: "TEXT", nullable: true),
                    AdditionalText3 = table.Column<string>(type: "TEXT", nullable: true),
                    AdditionalText4 = table.Column<string>(type: "TEXT", nullable: true),
                    AdditionalText5 = table.Column<string>(type: "TEXT", nullable: true),
                    CancelledDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    AffiliatePartnerId = table.Column<int>(type: "INTEGER", nullable: true),
                    IsPaid = table.Column<bool>(type: "INTEGER", nullable: false),
                    PromotionCode = table.Column<string>(type: "TEXT", nullable: true),
                    PromotionCodeId = table.Column<long>(type: "INTEGER", nullable: true),
                    DiscountOrderPromotion = table.Column<decimal>(type: "TEXT", nullable: false),
                    VoucherDetailId = table.Column<long>(type: "INTEGER", nullable: true),
                    VoucherAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    PaidMoney = table.Column<decimal>(type: "TEXT", nullable: true),
                    InvoiceNr = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // LocalOrders declares no foreign keys, so CountryId, OrganizerId,
                    // PaymentMethodId, DeliveryMethodId, PointOfSaleId and AffiliatePartnerId are
                    // unchecked integers. PaidAmount, AmountToBePaid, TotalPrice,
                    // DeliverPaymentFee and DiscountOrderPromotion are required decimals, and the
                    // other amounts may be null. LocalTickets points here through its OrderId with
                    // cascade delete, so removing a local order removes its local tickets.
                    table.PrimaryKey("PK_LocalOrders", x => x.Id);
                });

            // CountryId and StandardLanguageId are required integers without foreign keys, and
            // OrganizerId is nullable and also unchecked. LocationInfos is the only table in this
            // migration that references Locations. Events holds a LocationId too, but without a
            // constraint.
            migrationBuilder.CreateTable(
                name: "Locations",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    CountryId = table.Column<int>(type: "INTEGER", nullable: false),
                    StandardLanguageId = table.Column<int>(type: "INTEGER", nullable: false),
                    OrganizerId = table.Column<int>(type: "INTEGER", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Locations", x => x.Id);
                });

            // A unique index on LoginUserId, created near the end of Up, allows at most one
            // settings row per user id. Inserting a second row for the same user fails instead of
            // adding a duplicate, so code that changes a user's settings has to update the
            // existing row. SettingsText holds the content as a single nullable TEXT value.
            migrationBuilder.CreateTable(
                name: "LoginUserPCClientSettings",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    LoginUserId = table.Column<int>(type: "INTEGER", nullable: false),
                    SettingsText = table.Column<string>(type: "TEXT", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // LoginUserId has no foreign key to LoginUsers. A settings row can therefore
                    // exist for an id that LoginUsers does not hold, and deleting a login user
                    // leaves its settings row untouched.
                    table.PrimaryKey("PK_LoginUserPCClientSettings", x => x.Id);
                });

            // LoginUsers holds only an Id, a UserName and a Password column, with no
            // synchronization columns. UserName has no unique index, so two rows may carry the
            // same name, and a lookup by name reads the whole table.
            migrationBuilder.CreateTable(
                name: "LoginUsers",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    UserName = table.Column<string>(type: "TEXT", nullable: true),
                    Password = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Without the autoincrement annotation, the Id is whatever the inserting code
                    // sets. LoginUserPCClientSettings and CashierTransactions refer to these ids
                    // only through unchecked LoginUserId columns.
                    table.PrimaryKey("PK_LoginUsers", x => x.Id);
                });

            // Each row is a price band from FromPrice to ToPrice, with a fixed Charge and a
            // ChargePercentage, all required decimals. PosChargeGroupId gathers the bands but has
            // no foreign key. PointsOfSale carry an equally unchecked PosChargeGroupId, so nothing
            // in SQLite ties a point of sale to existing bands.
            migrationBuilder.CreateTable(
                name: "PosChargeItems",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    PosChargeGroupId = table.Column<int>(type: "INTEGER", nullable: false),
                    TypeOfCharge = table.Column<int>(type: "INTEGER", nullable: false),
                    FromPrice = table.Column<decimal>(type: "TEXT", nullable: false),
                    ToPrice = table.Column<decimal>(type: "TEXT", nullable: false),
                    Charge = table.Column<decimal>(type: "TEXT", nullable: false),
                    Currency = table.Column<string>(type: "TEXT", nullable: true),
                    ChargePercentage = table.Column<decimal>(type: "TEXT", nullable: false),
                    NoPosVatToAdd = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // FromPrice and ToPrice have TEXT affinity, so SQLite compares them as text
                    // even against a numeric literal. The test '100.00' <= 25 holds, because 25 is
                    // turned into '25' and '1' sorts before '2'. A band test written in SQL
                    // therefore behaves differently from one done on loaded .NET decimals.
                    table.PrimaryKey("PK_PosChargeItems", x => x.Id);
                });

            // SeatMaps holds only an Id and the synchronization pair. Zones hang off it with
            // cascade delete, and Events reference it through their nullable ZoneMapId without
            // cascade.
            migrationBuilder.CreateTable(
                name: "SeatMaps",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Deleting a seat map removes its zones and, through them, their seats and
                    // SeatMapShapeZones rows. The delete fails while SQLite enforces foreign keys
                    // and an event's ZoneMapId still names the seat map.
                    table.PrimaryKey("PK_SeatMaps", x => x.Id);
                });

            // Name and Image are nullable TEXT columns. SeatMapShapeZones references this table
            // with cascade delete, so removing a shape removes every placement of it in any zone.
            migrationBuilder.CreateTable(
                name: "SeatMapShapes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Image = table.Column<string>(type: "TEXT", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SeatMapShapes", x => x.Id);
                });

            // FromTime and ToTime are TimeSpan values stored as TEXT, and Weekday is a required
            // integer. NumberOfAvailableTickets is a required count per definition.
            // TimeSlotAvailabilityOverrides carries a column with the same name for each
            // definition and event pair. ParallelTimeSlot is a required flag.
            migrationBuilder.CreateTable(
                name: "TimeSlotDefinitions",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    FromTime = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    ToTime = table.Column<TimeSpan>(type: "TEXT", nullable: false),
                    Weekday = table.Column<int>(type: "INTEGER", nullable: false),
                    ParallelTimeSlot = table.Column<bool>(type: "INTEGER", nullable: false),
                    NumberOfAvailableTickets = table.Column<int>(type: "INTEGER", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Three tables reference a time slot definition, all with cascade delete:
                    // TimeSlotAvailabilityOverrides, TimeSlotDefinitionEvents and
                    // TimeSlotDefinitionTicketTypes. Deleting a definition removes its rows in all
                    // three.
                    table.PrimaryKey("PK_TimeSlotDefinitions", x => x.Id);
                });

            // Key and Value form a key–value store with its own AUTOINCREMENT Id. Key is declared
            // with maxLength 20 in the model, but SQLite does not enforce declared lengths on a
            // TEXT column. A 25-character key is stored as given unless code checks it first.
            migrationBuilder.CreateTable(
                name: "UserSettings",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Key = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    Value = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // The unique index on Key, created at the end of Up, allows one row per key.
                    // Writing an existing setting has to update its row, because a second insert
                    // with the same key fails. A null Key is allowed, and SQLite lets several null
                    // keys coexist in a unique index.
                    table.PrimaryKey("PK_UserSettings", x => x.Id);
                });

            // Organizers is the first table created with a foreign key, so Addresses must already
            // exist by this point. AddressId is required and gets its own index near the end of
            // Up. TenantId and Username are stored without any constraint.
            migrationBuilder.CreateTable(
                name: "Organizers",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    AddressId = table.Column<int>(type: "INTEGER", nullable: false),
                    TenantId = table.Column<int>(type: "INTEGER", nullable: false),
                    Username = table.Column<string>(type: "TEXT", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Seven tables reference Organizers. Deleting an organizer cascades to its
                    // EventGroups, Events, OrganizerByPointOfSales links and Promotions.
                    // DeliveryPaymentFees, Orders (through OrganizerBuyerId) and ScanLogs use
                    // NoAction. While SQLite enforces foreign keys, one row in any of those three
                    // that still names the organizer makes the delete fail.
                    table.PrimaryKey("PK_Organizers", x => x.Id);
                    // With cascade, deleting an address also deletes every organizer using it.
                    // From there the delete continues into everything that cascades from
                    // organizers, for example address → organizer → event → ticket type → ticket.
                    table.ForeignKey(
                        name: "FK_Organizers_Addresses_AddressId",
                        column: x => x.AddressId,
                        principalTable: "Addresses",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // AddressId is optional, so a point of sale may have no address. ParentId and
            // PosChargeGroupId are plain integers without constraints, so SQLite does not check
            // that a parent point of sale or a charge group with that Id exists.
            migrationBuilder.CreateTable(
                name: "PointsOfSale",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    AddressId = table.Column<int>(type: "INTEGER", nullable: true),
                    ParentId = table.Column<int>(type: "INTEGER", nullable: true),
                    PosChargeGroupId = table.Column<int>(type: "INTEGER", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // EventByPointOfSales, OrganizerByPointOfSales and TicketTypeByPointOfSales
                    // all cascade from this table. Deleting a point of sale removes its link rows,
                    // but never the events, organizers or ticket types on the other side of those
                    // links.
                    table.PrimaryKey("PK_PointsOfSale", x => x.Id);
                    // No onDelete is given, so the migration default NoAction applies. While
                    // foreign keys are enforced, an address still used by a point of sale cannot
                    // be deleted, and the point of sale is never removed along with its address.
                    table.ForeignKey(
                        name: "FK_PointsOfSale_Addresses_AddressId",
                        column: x => x.AddressId,
                        principalTable: "Addresses",
                        principalColumn: "Id");
                });

            // LocationInfos holds the per-language name and street details of a location. The
            // required LocationId and LanguageId come first, and StreetNumber is kept apart from
            // Street.
            migrationBuilder.CreateTable(
                name: "LocationInfos",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    LocationId = table.Column<int>(type: "INTEGER", nullable: false),
                    LanguageId = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Street = table.Column<string>(type: "TEXT", nullable: true),
                    StreetNumber = table.Column<string>(type: "TEXT", nullable: true),
                    PostalCode = table.Column<string>(type: "TEXT", nullable: true),
                    City = table.Column<string>(type: "TEXT", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LocationInfos", x => x.Id);
                    // Cascade removes every info row when its location is deleted. There is no
                    // unique index over LocationId and LanguageId, so several info rows for one
                    // location may share a language, and a lookup by both can return more than one
                    // row.
                    table.ForeignKey(
                        name: "FK_LocationInfos_Locations_LocationId",
                        column: x => x.LocationId,
                        principalTable: "Locations",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A zone's outline is four corner points, each stored as separate required X and Y
            // integers. It also has a background image rectangle and a stage rectangle. None of
            // these numbers is nullable, so a zone without a stage still stores numbers there: 0
            // when the property is left at its default. BackgroundImageUrl and StageTitle are the
            // only nullable text columns.
            migrationBuilder.CreateTable(
                name: "Zones",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    SeatMapId = table.Column<int>(type: "INTEGER", nullable: false),
                    ZoneName = table.Column<string>(type: "TEXT", nullable: true),
                    TypeOfZone = table.Column<int>(type: "INTEGER", nullable: false),
                    TopLeftCoordinateX = table.Column<int>(type: "INTEGER", nullable: false),
                    TopLeftCoordinateY = table.Column<int>(type: "INTEGER", nullable: false),
                    TopRightCoordinateX = table.Column<int>(type: "INTEGER", nullable: false),
                    TopRightCoordinateY = table.Column<int>(type: "INTEGER", nullable: false),
                    BottomLeftCoordinateX = table.Column<int>(type: "INTEGER", nullable: false),
                    BottomLeftCoordinateY = table.Column<int>(type: "INTEGER", nullable: false),
                    BottomRightCoordinateX = table.Column<int>(type: "INTEGER", nullable: false),
                    BottomRightCoordinateY = table.Column<int>(type: "INTEGER", nullable: false),
                    BackgroundImageX = table.Column<int>(type: "INTEGER", nullable: false),
                    BackgroundImageY = table.Column<int>(type: "INTEGER", nullable: false),
                    BackgroundImageWidth = table.Column<int>(type: "INTEGER", nullable: false),
                    BackgroundImageHeight = table.Column<int>(type: "INTEGER", nullable: false),
                    BackgroundImageUrl = table.Column<string>(type: "TEXT", nullable: true),
                    IsVisibleInZoneSelection = table.Column<bool>(type: "INTEGER", nullable: false),
                    ShowRowNumbers = table.Column<bool>(type: "INTEGER", nullable: false),
                    StageTitle = table.Column<string>(type: "TEXT", nullable: true),
                    StageX = table.Column<int>(type: "INTEGER", nullable: false),
                    StageY = table.Column<int>(type: "INTEGER", nullable: false),
                    StageWidth = table.Column<int>(type: "INTEGER", nullable: false),
                    StageHeight = table.Column<int>(type: "INTEGER", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Seats and SeatMapShapeZones reference Zones with cascade delete, and
                    // Occupancies reference them without it. Deleting a zone removes its seats and
                    // shape placements. While foreign keys are enforced, the delete fails when an
                    // occupancy still names the zone or one of its seats.
                    table.PrimaryKey("PK_Zones", x => x.Id);
                    // Cascade from SeatMaps, so a zone is deleted together with its seat map.
                    // SeatMapId also gets its own index near the end of Up.
                    table.ForeignKey(
                        name: "FK_Zones_SeatMaps_SeatMapId",
                        column: x => x.SeatMapId,
                        principalTable: "SeatMaps",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // CountryCode, OrganizerId and EventId, all nullable, can each narrow where a fee
            // applies. Only OrganizerId is backed by a foreign key. Price and CostPercentage are
            // both nullable decimals, so a row may hold a fixed price, a percentage, both or
            // neither. PaymentMethodId and DeliveryMethodId are unchecked integers.
            migrationBuilder.CreateTable(
                name: "DeliveryPaymentFees",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    CountryCode = table.Column<string>(type: "TEXT", nullable: true),
                    OrganizerId = table.Column<int>(type: "INTEGER", nullable: true),
                    EventId = table.Column<int>(type: "INTEGER", nullable: true),
                    Currency = table.Column<string>(type: "TEXT", nullable: true),
                    Price = table.Column<decimal>(type: "TEXT", nullable: true),
                    CostPercentage = table.Column<decimal>(type: "TEXT", nullable: true),
                    PaymentMethodId = table.Column<int>(type: "INTEGER", nullable: true),
                    DeliveryMethodId = table.Column<int>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeliveryPaymentFees", x => x.Id);
                    // With NoAction, an organizer that still has fee rows cannot be deleted under
                    // foreign-key enforcement, and deleting an organizer never removes fee rows.
                    table.ForeignKey(
                        name: "FK_DeliveryPaymentFees_Organizers_OrganizerId",
                        column: x => x.OrganizerId,
                        principalTable: "Organizers",
                        principalColumn: "Id");
                });

            // OrganizerId is required and cascades, so a group is deleted together with its
            // organizer. EventGroupEvents links groups to events and cascades from both sides.
            // Promotions hold an EventGroupId with no constraint, so deleting a group leaves those
            // promotions unchanged.
            migrationBuilder.CreateTable(
                name: "EventGroups",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    OrganizerId = table.Column<int>(type: "INTEGER", nullable: false),
                    DateCreated = table.Column<DateTime>(type: "TEXT", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EventGroups", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EventGroups_Organizers_OrganizerId",
                        column: x => x.OrganizerId,
                        principalTable: "Organizers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Start, End and OpenDoor are required timestamps. CountryId, TenantId, LocationId,
            // MasterEventId, SalesRegionId and DefaultLanguageId are integers without constraints.
            // Only OrganizerId and ZoneMapId carry foreign keys. ShippingFee, Latitude and
            // Longitude are doubles stored as REAL, unlike the decimal money columns elsewhere.
            // ForceEmptySeats and NoVatOnCommission are required; most other settings are
            // nullable.
            migrationBuilder.CreateTable(
                name: "Events",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    OrganizerId = table.Column<int>(type: "INTEGER", nullable: false),
                    Start = table.Column<DateTime>(type: "TEXT", nullable: false),
                    End = table.Column<DateTime>(type: "TEXT", nullable: false),
                    OpenDoor = table.Column<DateTime>(type: "TEXT", nullable: false),
                    DefaultLanguageId = table.Column<int>(type: "INTEGER", nullable: true),
                    Status = table.Column<int>(type: "INTEGER", nullable: false),
                    MaxTickets = table.Column<int>(type: "INTEGER", nullable: false),
                    MaxTicketsProOrder = table.Column<int>(type: "INTEGER", nullable: false),
                    CountryId = table.Column<int>(type: "INTEGER", nullable: true),
                    EventGenreValue = table.Column<int>(type: "INTEGER", nullable: true),
                    GoogleCoordinates = table.Column<string>(type: "TEXT", nullable: true),
                    GoogleAnalyticsTracker = table.Column<string>(type: "TEXT", nullable: true),
                    HideOnEventList = table.Column<bool>(type: "INTEGER", nullable: true),
                    HideEventInfoOnSoldOut = table.Column<bool>(type: "INTEGER", nullable: true),
                    DateCreated = table.Column<DateTime>(type: "TEXT", nullable: true),
                    DateModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ZoneMapId = table.Column<int>(type: "INTEGER", nullable: true),
                    PostSaleCloseStatus = table.Column<int>(type: "INTEGER", nullable: true),
                    MasterEventId = table.Column<int>(type: "INTEGER", nullable: true),
                    OrganizerGoogleAnalyticsDomain = table.Column<string>(type: "TEXT", nullable: true),
                    TenantId = table.Column<int>(type: "INTEGER", nullable: true),
                    LocationId = table.Column<int>(type: "INTEGER", nullable: true),
                    NoVatOnCommission = table.Column<bool>(type: "INTEGER", nullable: false),
                    ShippingFee = table.Column<double>(type: "REAL", nullable: true),
                    SendNotificationByEmail = table.Column<bool>(type: "INTEGER", nullable: true),
                    NotificationEmail = table.Column<string>(type: "TEXT", nullable: true),
                    VATNumber = table.Column<string>(type: "TEXT", nullable: true),
                    SendWarning = table.Column<bool>(type: "INTEGER", nullable: true),
                    SalesWarningLevel = table.Column<int>(type: "INTEGER", nullable: true),
                    WarningSendDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SalesRegionId = table.Column<int>(type: "INTEGER", nullable: true),
                    ShowLinkToGoogleMap = table.Column<bool>(type: "INTEGER", nullable: true),
                    Latitude = table.Column<double>(type: "REAL", nullable: true),
                    Longitude = table.Column<double>(type: "REAL", nullable: true),
                    FacebookPixelId = table.Column<string>(type: "TEXT", nullable: true),
                    Stay22Active = table.Column<bool>(type: "INTEGER", nullable: true),
                    IsBankInternalEvent = table.Column<bool>(type: "INTEGER", nullable: true),
                    ExternalEventCode = table.Column<string>(type: "TEXT", nullable: true),
                    ForceEmptySeats = table.Column<int>(type: "INTEGER", nullable: false),
                    PreSaleEnd = table.Column<DateTime>(type: "TEXT", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false),
                    EmailTemplate = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Nine tables reference Events. Six of them cascade from it:
                    // EventByPointOfSales, EventGroupEvents, EventInfos, TicketTypes,
                    // TimeSlotAvailabilityOverrides and TimeSlotDefinitionEvents. ZoneEvents,
                    // Promotions and ScanLogs do not cascade. While foreign keys are enforced, an
                    // event with rows in any of those three cannot be deleted.
                    table.PrimaryKey("PK_Events", x => x.Id);
                    // Cascade from Organizers. Organizers cascade from Addresses in turn, so a
                    // single address delete can reach events and everything that cascades from
                    // them.
                    table.ForeignKey(
                        name: "FK_Events_Organizers_OrganizerId",
                        column: x => x.OrganizerId,
                        principalTable: "Organizers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // ZoneMapId is nullable and references SeatMaps.Id. With NoAction, a seat map
                    // cannot be deleted while an event names it, and deleting a seat map never
                    // clears or removes the event.
                    table.ForeignKey(
                        name: "FK_Events_SeatMaps_ZoneMapId",
                        column: x => x.ZoneMapId,
                        principalTable: "SeatMaps",
                        principalColumn: "Id");
                });

            // Orders takes its Id from the inserting code, unlike the AUTOINCREMENT key of
            // LocalOrders. OrganizerBuyerId is its only foreign key. OrganizerId, PointOfSaleId,
            // PaymentMethodId, DeliveryMethodId and AffiliatePartnerId are unchecked integers.
            // PromotionCodeId and VoucherDetailId are 64-bit longs, where the other ids are 32-bit
            // ints.
            migrationBuilder.CreateTable(
                name: "Orders",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    OrganizerBuyerId = table.Column<int>(type: "INTEGER", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false),
                    OrganizerId = table.Column<int>(type: "INTEGER", nullable: true),
                    Abbreviation = table.Column<string>(type: "TEXT", nullable: true),
                    UserSession = table.Column<string>(type: "TEXT", nullable: true),
                    IsCancelled = table.Column<bool>(type: "INTEGER", nullable: false),
                    PaymentMethodId = table.Column<int>(type: "INTEGER", nullable: true),
                    PaidAmount = table.Column<decimal>(type: "TEXT", nullable: false),
                    AmountToBePaid = table.Column<decimal>(type: "TEXT", nullable: false),
                    Remark = table.Column<string>(type: "TEXT", nullable: true),
                    Currency = table.Column<string>(type: "TEXT", nullable: true),
                    TotalPrice = table.Column<decimal>(type: "TEXT", nullable: false),
                    DeliverPaymentFeeVat = table.Column<decimal>(type: "TEXT", nullable: true),
                    OrderStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    PointOfSaleId = table.Column<int>(type: "INTEGER", nullable: false),
                    DateCreated = table.Column<DateTime>(type: "TEXT", nullable: false),
                    DateModified = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsCompleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    TotalInsuranceAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    ClimatePartnerHandlingCost = table.Column<decimal>(type: "TEXT", nullable: true),
                    ClimatePartnerAmountWithoutVat = table.Column<decimal>(type: "TEXT", nullable: true),
                    ClimatePartnerVat = table.Column<decimal>(type: "TEXT", nullable: true),
                    PrirerixClimatePartnerCosts = table.Column<decimal>(type: "TEXT", nullable: true),
                    Total = table.Column<decimal>(type: "TEXT", nullable: true),
                    VatOfAllTickets = table.Column<decimal>(type: "TEXT", nullable: true),
                    TotalPosCharge = table.Column<decimal>(type: "TEXT", nullable: true),
                    TotalPosChargeVat = table.Column<decimal>(type: "TEXT", nullable: true),
                    DeliverPaymentFee = table.Column<decimal>(type: "TEXT", nullable: false),
                    ReferenceNumber = table.Column<string>(type: "TEXT", nullable: true),
                    DeliveryMethodId = table.Column<int>(type: "INTEGER", nullable: true),
                    AdditionalText1 = table.Column<string>(type: "TEXT", nullable: true),
                    AdditionalText2 = table.Column<string>(type: "TEXT", nullable: true),
                    AdditionalText3 = table.Column<string>(type: "TEXT", nullable: true),
                    AdditionalText4 = table.Column<string>(type: "TEXT", nullable: true),
                    AdditionalText5 = table.Column<string>(type: "TEXT", nullable: true),
                    CancelledDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    AffiliatePartnerId = table.Column<int>(type: "INTEGER", nullable: true),
                    IsPaid = table.Column<bool>(type: "INTEGER", nullable: false),
                    PromotionCode = table.Column<string>(type: "TEXT", nullable: true),
                    PromotionCodeId = table.Column<long>(type: "INTEGER", nullable: true),
                    DiscountOrderPromotion = table.Column<decimal>(type: "TEXT", nullable: false),
                    VoucherDetailId = table.Column<long>(type: "INTEGER", nullable: true),
                    VoucherAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    PaidMoney = table.Column<decimal>(type: "TEXT", nullable: true),
                    InvoiceNr = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Tickets reference Orders with cascade delete, so deleting an order deletes
                    // its tickets and, through them, their OrganizerCancelledTickets rows. While
                    // foreign keys are enforced, a scan log naming one of those tickets makes the
                    // whole delete fail.
                    table.PrimaryKey("PK_Orders", x => x.Id);
                    // OrganizerBuyerId is optional and uses NoAction. An order without a buyer
                    // organizer stores null, and an organizer cannot be deleted while an order
                    // names it this way.
                    table.ForeignKey(
                        name: "FK_Orders_Organizers_OrganizerBuyerId",
                        column: x => x.OrganizerBuyerId,
                        principalTable: "Organizers",
                        principalColumn: "Id");
                });

            // OrganizerByPointOfSales is a link table between organizers and points of sale with
            // its own AUTOINCREMENT key. There is no unique index over the pair, so the same
            // organizer can be linked to the same point of sale more than once, and a lookup by
            // both can return several rows.
            migrationBuilder.CreateTable(
                name: "OrganizerByPointOfSales",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PointOfSaleId = table.Column<int>(type: "INTEGER", nullable: false),
                    OrganizerId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrganizerByPointOfSales", x => x.Id);
                    // Both foreign keys cascade, so a link disappears when either its organizer or
                    // its point of sale is deleted. Each side also gets its own non-unique index
                    // near the end of Up.
                    table.ForeignKey(
                        name: "FK_OrganizerByPointOfSales_Organizers_OrganizerId",
                        column: x => x.OrganizerId,
                        principalTable: "Organizers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_OrganizerByPointOfSales_PointsOfSale_PointOfSaleId",
                        column: x => x.PointOfSaleId,
                        principalTable: "PointsOfSale",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Places a shape inside a zone with X, Y, Rotation and Zoom, all required integers.
            // Rotation and Zoom are stored as whole numbers, so a value such as 1.5 cannot be
            // kept. Id is set by the inserting code.
            migrationBuilder.CreateTable(
                name: "SeatMapShapeZones",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    SeatMapShapeId = table.Column<int>(type: "INTEGER", nullable: false),
                    ZoneId = table.Column<int>(type: "INTEGER", nullable: false),
                    X = table.Column<int>(type: "INTEGER", nullable: false),
                    Y = table.Column<int>(type: "INTEGER", nullable: false),
                    Rotation = table.Column<int>(type: "INTEGER", nullable: false),
                    Zoom = table.Column<int>(type: "INTEGER", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Both foreign keys cascade, so a placement is removed when either its shape
                    // or its zone is deleted. Each column gets its own index near the end of Up.
                    table.PrimaryKey("PK_SeatMapShapeZones", x => x.Id);
                    table.ForeignKey(
                        name: "FK_SeatMapShapeZones_SeatMapShapes_SeatMapShapeId",
                        column: x => x.SeatMapShapeId,
                        principalTable: "SeatMapShapes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_SeatMapShapeZones_Zones_ZoneId",
                        column: x => x.ZoneId,
                        principalTable: "Zones",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // RowName and SeatNumber are nullable TEXT, while RowNumber, SeatPos, CoordinateX,
            // CoordinateY and SeatStatus are required integers. Because SeatNumber is text,
            // ordering by it in SQL is textual, so '10' sorts before '9'. SeatPos is the integer
            // column to order by.
            migrationBuilder.CreateTable(
                name: "Seats",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    ZoneId = table.Column<int>(type: "INTEGER", nullable: false),
                    RowName = table.Column<string>(type: "TEXT", nullable: true),
                    RowNumber = table.Column<int>(type: "INTEGER", nullable: false),
                    SeatNumber = table.Column<string>(type: "TEXT", nullable: true),
                    SeatPos = table.Column<int>(type: "INTEGER", nullable: false),
                    CoordinateX = table.Column<int>(type: "INTEGER", nullable: false),
                    CoordinateY = table.Column<int>(type: "INTEGER", nullable: false),
                    SeatStatus = table.Column<int>(type: "INTEGER", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Deleting a seat cascades to its SeatTicketTypes rows. While foreign keys are
                    // enforced, the delete fails as long as an Occupancies row still names the
                    // seat.
                    table.PrimaryKey("PK_Seats", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Seats_Zones_ZoneId",
                        column: x => x.ZoneId,
                        principalTable: "Zones",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // FlatFee and MarginPer are optional decimals for each event and point of sale. There
            // is no unique index over the pair, so a lookup by event and point of sale can return
            // several rows. This link table has no synchronization columns.
            migrationBuilder.CreateTable(
                name: "EventByPointOfSales",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PointOfSaleId = table.Column<int>(type: "INTEGER", nullable: false),
                    EventId = table.Column<int>(type: "INTEGER", nullable: false),
                    FlatFee = table.Column<decimal>(type: "TEXT", nullable: true),
                    MarginPer = table.Column<decimal>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Both foreign keys cascade, so the row goes with either its event or its
                    // point of sale. Each column gets its own non-unique index near the end of Up.
                    table.PrimaryKey("PK_EventByPointOfSales", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EventByPointOfSales_Events_EventId",
                        column: x => x.EventId,
                        principalTable: "Events",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_EventByPointOfSales_PointsOfSale_PointOfSaleId",
                        column: x => x.PointOfSaleId,
                        principalTable: "PointsOfSale",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Unlike EventByPointOfSales, these link rows carry the synchronization pair. There is
            // no unique index over (EventGroupId, EventId), so an event can be linked to the same
            // group twice. Both sides cascade.
            migrationBuilder.CreateTable(
                name: "EventGroupEvents",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    EventGroupId = table.Column<int>(type: "INTEGER", nullable: false),
                    EventId = table.Column<int>(type: "INTEGER", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EventGroupEvents", x => x.Id);
                    table.ForeignKey(
                        name: "FK_EventGroupEvents_EventGroups_EventGroupId",
                        column: x => x.EventGroupId,
                        principalTable: "EventGroups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_EventGroupEvents_Events_EventId",
                        column: x => x.EventId,
                        principalTable: "Events",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Holds per-event text keyed by LanguageId, with no uniqueness over (EventId,
            // LanguageId). Because OrganizerNameOnTickets sits here rather than on Events, its
            // value can differ from one language row to another.
            migrationBuilder.CreateTable(
                name: "EventInfos",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    EventId = table.Column<int>(type: "INTEGER", nullable: false),
                    LanguageId = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    OrganizerNameOnTickets = table.Column<string>(type: "TEXT", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EventInfos", x => x.Id);
                    // Cascade from Events, so the text rows are deleted together with their event.
                    table.ForeignKey(
                        name: "FK_EventInfos_Events_EventId",
                        column: x => x.EventId,
                        principalTable: "Events",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Most field flags come in Required/Mandatory pairs. The Salutation pair is NOT NULL,
            // while every other pair (Company, FirstName, Name, BirthDate, Address,
            // PostalCodeAndCity, Email, Phone) is nullable, so readers must treat null there as a
            // third state. Price and TicketsTotal are nullable. VatTypeId and VatPercentage are
            // required, and VatPercentage is a decimal stored as TEXT. FestivalEventIds and
            // AdditionalFields are plain TEXT with no structure checked by SQLite.
            migrationBuilder.CreateTable(
                name: "TicketTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    EventId = table.Column<int>(type: "INTEGER", nullable: false),
                    TicketsTotal = table.Column<int>(type: "INTEGER", nullable: true),
                    Currency = table.Column<string>(type: "TEXT", nullable: true),
                    Price = table.Column<decimal>(type: "TEXT", nullable: true),
                    Start = table.Column<DateTime>(type: "TEXT", nullable: true),
                    End = table.Column<DateTime>(type: "TEXT", nullable: true),
                    VatTypeId = table.Column<int>(type: "INTEGER", nullable: false),
                    VatPercentage = table.Column<decimal>(type: "TEXT", nullable: false),
                    MaxMemberTickets = table.Column<int>(type: "INTEGER", nullable: true),
                    BookWithTicketTypeId = table.Column<int>(type: "INTEGER", nullable: true),
                    SortOrder = table.Column<int>(type: "INTEGER", nullable: true),
                    PresaleStart = table.Column<DateTime>(type: "TEXT", nullable: true),
                    PresaleEnd = table.Column<DateTime>(type: "TEXT", nullable: true),
                    OpenDoor = table.Column<DateTime>(type: "TEXT", nullable: true),
                    InvoiceEnd = table.Column<DateTime>(type: "TEXT", nullable: true),
                    CallCenterEnd = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SofortEnd = table.Column<DateTime>(type: "TEXT", nullable: true),
                    PromoCodeIdToPrint = table.Column<int>(type: "INTEGER", nullable: true),
                    TicketTemplate = table.Column<string>(type: "TEXT", nullable: true),
                    MaxNumberOfTicketsPerOrder = table.Column<int>(type: "INTEGER", nullable: true),
                    NumberOfTicketsToBasket = table.Column<int>(type: "INTEGER", nullable: true),
                    FestivalEventIds = table.Column<string>(type: "TEXT", nullable: true),
                    HidePriceOnTicket = table.Column<bool>(type: "INTEGER", nullable: true),
                    GenerateNoTicket = table.Column<bool>(type: "INTEGER", nullable: true),
                    TicketByEmail = table.Column<bool>(type: "INTEGER", nullable: true),
                    HideReceipt = table.Column<bool>(type: "INTEGER", nullable: true),
                    NoConfirmationEmail = table.Column<bool>(type: "INTEGER", nullable: true),
                    UseWorkflow = table.Column<bool>(type: "INTEGER", nullable: true),
                    SalutationRequired = table.Column<bool>(type: "INTEGER", nullable: false),
                    SalutationMandatory = table.Column<bool>(type: "INTEGER", nullable: false),
                    CompanyRequired = table.Column<bool>(type: "INTEGER", nullable: true),
                    CompanyMandatory = table.Column<bool>(type: "INTEGER", nullable: true),
                    FirstNameRequired = table.Column<bool>(type: "INTEGER", nullable: true),
                    FirstNameMandatory = table.Column<bool>(type: "INTEGER", nullable: true),
                    NameRequired = table.Column<bool>(type: "INTEGER", nullable: true),
                    NameMandatory = table.Column<bool>(type: "INTEGER", nullable: true),
                    BirthDateRequired = table.Column<bool>(type: "INTEGER", nullable: true),
                    BirthDateMandatory = table.Column<bool>(type: "INTEGER", nullable: true),
                    AddressRequired = table.Column<bool>(type: "INTEGER", nullable: true),
                    AddressMandatory = table.Column<bool>(type: "INTEGER", nullable: true),
                    PostalCodeAndCityRequired = table.Column<bool>(type: "INTEGER", nullable: true),
                    PostalCodeAndCityMandatory = table.Column<bool>(type: "INTEGER", nullable: true),
                    EmailRequired = table.Column<bool>(type: "INTEGER", nullable: true),
                    EmailMandatory = table.Column<bool>(type: "INTEGER", nullable: true),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    HideDateTime = table.Column<bool>(type: "INTEGER", nullable: true),
                    IsOverheadCalculateActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    ColorCode = table.Column<string>(type: "TEXT", nullable: true),
                    IsSoldOut = table.Column<bool>(type: "INTEGER", nullable: true),
                    ShowImageOnTop = table.Column<bool>(type: "INTEGER", nullable: true),
                    BlockAutoMailer = table.Column<bool>(type: "INTEGER", nullable: false),
                    DontShowInsurance = table.Column<bool>(type: "INTEGER", nullable: true),
                    VatInGivenAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    ReplyTo = table.Column<string>(type: "TEXT", nullable: true),
                    EmailTemplate = table.Column<string>(type: "TEXT", nullable: true),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    DateCreated = table.Column<DateTime>(type: "TEXT", nullable: true),
                    HidePassbook = table.Column<bool>(type: "INTEGER", nullable: true),
                    ExternalTicketCode = table.Column<string>(type: "TEXT", nullable: true),
                    SendSMSOrder = table.Column<bool>(type: "INTEGER", nullable: true),
                    PhoneRequired = table.Column<bool>(type: "INTEGER", nullable: true),
                    PhoneMandatory = table.Column<bool>(type: "INTEGER", nullable: true),
                    ValidationType = table.Column<int>(type: "INTEGER", nullable: false),
                    AllowExitScans = table.Column<bool>(type: "INTEGER", nullable: false),
                    AdditionalFields = table.Column<string>(type: "TEXT", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false),
                    SenderEmail = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Deleting a ticket type cascades to its Tickets, LocalTickets,
                    // TicketTypeInfos, SeatTicketTypes, TicketTypeByPointOfSales,
                    // TimeSlotDefinitionTicketTypes, PromotionTicketTypes and
                    // UnlockedPromotionTicketTypes rows. Promotions.TicketTypeId,
                    // ScanLogs.TicketTypeId and BookWithTicketTypeId use NoAction. While foreign
                    // keys are enforced, any one of those that still names the ticket type makes
                    // the delete fail.
                    table.PrimaryKey("PK_TicketTypes", x => x.Id);
                    // Cascade from Events: an event delete takes its ticket types and everything
                    // cascading from them. For example, event → ticket type → ticket →
                    // OrganizerCancelledTickets row are all removed in one statement.
                    table.ForeignKey(
                        name: "FK_TicketTypes_Events_EventId",
                        column: x => x.EventId,
                        principalTable: "Events",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // A self-reference: BookWithTicketTypeId names another ticket type in the same
                    // table, and null means no link. SQLite accepts it inside this CREATE TABLE
                    // because the table being defined is its own principal. A ticket type named by
                    // another one cannot be deleted while foreign keys are enforced.
                    table.ForeignKey(
                        name: "FK_TicketTypes_TicketTypes_BookWithTicketTypeId",
                        column: x => x.BookWithTicketTypeId,
                        principalTable: "TicketTypes",
                        principalColumn: "Id");
                });

            // The unique index on (TimeSlotDefinitionId, EventId), added near the end of Up,
            // allows one override per definition and event. For example, definition 3 with event
            // 17 can have a single row, and a second insert for that pair fails.
            migrationBuilder.CreateTable(
                name: "TimeSlotAvailabilityOverrides",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    TimeSlotDefinitionId = table.Column<int>(type: "INTEGER", nullable: false),
                    EventId = table.Column<int>(type: "INTEGER", nullable: false),
                    NumberOfAvailableTickets = table.Column<int>(type: "INTEGER", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TimeSlotAvailabilityOverrides", x => x.Id);
                    // Both foreign keys cascade, so an override is removed when either its event
                    // or its time slot definition is deleted.
                    table.ForeignKey(
                        name: "FK_TimeSlotAvailabilityOverrides_Events_EventId",
                        column: x => x.EventId,
                        principalTable: "Events",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_TimeSlotAvailabilityOverrides_TimeSlotDefinitions_TimeSlotDefinitionId",
                        column: x => x.TimeSlotDefinitionId,
                        principalTable: "TimeSlotDefinitions",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Unlike the override table, this link has no unique index over its pair. The same
            // definition can be attached to the same event twice, and a lookup by both can return
            // several rows. Both sides cascade.
            migrationBuilder.CreateTable(
                name: "TimeSlotDefinitionEvents",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    TimeSlotDefinitionId = table.Column<int>(type: "INTEGER", nullable: false),
                    EventId = table.Column<int>(type: "INTEGER", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TimeSlotDefinitionEvents", x => x.Id);
                    table.ForeignKey(
                        name: "FK_TimeSlotDefinitionEvents_Events_EventId",
                        column: x => x.EventId,
                        principalTable: "Events",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_TimeSlotDefinitionEvents_TimeSlotDefinitions_TimeSlotDefinitionId",
                        column: x => x.TimeSlotDefinitionId,
                        principalTable: "TimeSlotDefinitions",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // All three ids are nullable, and only EventId has a foreign key, with NoAction.
            // ZoneId and TicketTypeId are unchecked, so deleting a zone or ticket type does not
            // touch these rows. Deleting an event, by contrast, fails while a ZoneEvents row names
            // it and foreign keys are enforced.
            migrationBuilder.CreateTable(
                name: "ZoneEvents",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    EventId = table.Column<int>(type: "INTEGER", nullable: true),
                    ZoneId = table.Column<int>(type: "INTEGER", nullable: true),
                    TicketTypeId = table.Column<int>(type: "INTEGER", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ZoneEvents", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ZoneEvents_Events_EventId",
                        column: x => x.EventId,
                        principalTable: "Events",
                        principalColumn: "Id");
                });

            // Occupancies takes its Id from the inserting code and has three nullable links.
            // SeatId and ZoneId have NoAction foreign keys, and TicketTypeId is unchecked. Tickets
            // point here through an optional OccupancyId, also with NoAction.
            migrationBuilder.CreateTable(
                name: "Occupancies",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    TicketTypeId = table.Column<int>(type: "INTEGER", nullable: true),
                    SeatId = table.Column<int>(type: "INTEGER", nullable: true),
                    ZoneId = table.Column<int>(type: "INTEGER", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // With every reference in and out of this table using NoAction, no delete
                    // elsewhere ever removes an occupancy. A seat, zone or ticket tied to one
                    // cannot be removed while foreign keys are enforced.
                    table.PrimaryKey("PK_Occupancies", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Occupancies_Seats_SeatId",
                        column: x => x.SeatId,
                        principalTable: "Seats",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Occupancies_Zones_ZoneId",
                        column: x => x.ZoneId,
                        principalTable: "Zones",
                        principalColumn: "Id");
                });

            // Apart from TicketId and IsScanned, the columns from HasToBeSynchronized to
            // OrganizerCancelledStationId repeat Tickets with the same types and nullability. Here
            // the key is AUTOINCREMENT, while Tickets takes its Id from the inserting code.
            // TicketId is a nullable plain integer with no index or foreign key.
            migrationBuilder.CreateTable(
                name: "LocalTickets",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    TicketId = table.Column<int>(type: "INTEGER", nullable: true),
                    IsScanned = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false),
                    OrderId = table.Column<int>(type: "INTEGER", nullable: false),
                    TicketTypeId = table.Column<int>(type: "INTEGER", nullable: false),
                    UniqueKey = table.Column<string>(type: "TEXT", nullable: true),
                    IsCancelled = table.Column<bool>(type: "INTEGER", nullable: false),
                    PromotionCodeCode = table.Column<string>(type: "TEXT", nullable: true),
                    GeneratedPromotionCodeCode = table.Column<string>(type: "TEXT", nullable: true),
                    Price = table.Column<decimal>(type: "TEXT", nullable: true),
                    TicketTypePrice = table.Column<decimal>(type: "TEXT", nullable: true),
                    OriginalPrice = table.Column<decimal>(type: "TEXT", nullable: false),
                    OriginalVat = table.Column<decimal>(type: "TEXT", nullable: false),
                    OriginalCurrency = table.Column<string>(type: "TEXT", nullable: true),
                    PosCharge = table.Column<decimal>(type: "TEXT", nullable: true),
                    PosChargeVat = table.Column<decimal>(type: "TEXT", nullable: true),
                    Vat = table.Column<decimal>(type: "TEXT", nullable: true),
                    TicketVATPercentage = table.Column<decimal>(type: "TEXT", nullable: true),
                    Remark = table.Column<string>(type: "TEXT", nullable: true),
                    Company = table.Column<string>(type: "TEXT", nullable: true),
                    FirstName = table.Column<string>(type: "TEXT", nullable: true),
                    LastName = table.Column<string>(type: "TEXT", nullable: true),
                    Email = table.Column<string>(type: "TEXT", nullable: true),
                    CustomValue1 = table.Column<string>(type: "TEXT", nullable: true),
                    CustomValue2 = table.Column<string>(type: "TEXT", nullable: true),
                    CustomValue3 = table.Column<bool>(type: "INTEGER", nullable: true),
                    CustomValue4 = table.Column<bool>(type: "INTEGER", nullable: true),
                    OverheadCalculationStatus = table.Column<int>(type: "INTEGER", nullable: true),
                    MasterTicketId = table.Column<int>(type: "INTEGER", nullable: true),
                    OverheadAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    OverheadVatAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    InsuranceAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    PriceOverwritten = table.Column<bool>(type: "INTEGER", nullable: true),
                    Option1 = table.Column<string>(type: "TEXT", nullable: true),
                    Option2 = table.Column<string>(type: "TEXT", nullable: true),
                    Option3 = table.Column<string>(type: "TEXT", nullable: true),
                    Option4 = table.Column<string>(type: "TEXT", nullable: true),
                    Option5 = table.Column<string>(type: "TEXT", nullable: true),
                    Option6 = table.Column<string>(type: "TEXT", nullable: true),
                    Option7 = table.Column<string>(type: "TEXT", nullable: true),
                    Option8 = table.Column<string>(type: "TEXT", nullable: true),
                    Option9 = table.Column<string>(type: "TEXT", nullable: true),
                    Option10 = table.Column<string>(type: "TEXT", nullable: true),
                    Option11 = table.Column<string>(type: "TEXT", nullable: true),
                    Option12 = table.Column<string>(type: "TEXT", nullable: true),
                    Option13 = table.Column<string>(type: "TEXT", nullable: true),
                    Option14 = table.Column<string>(type: "TEXT", nullable: true),
                    Option15 = table.Column<string>(type: "TEXT", nullable: true),
                    Option16 = table.Column<string>(type: "TEXT", nullable: true),
                    Option17 = table.Column<string>(type: "TEXT", nullable: true),
                    Option18 = table.Column<string>(type: "TEXT", nullable: true),
                    Option19 = table.Column<string>(type: "TEXT", nullable: true),
                    Option20 = table.Column<string>(type: "TEXT", nullable: true),
                    CancelledDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    BookedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Salutation = table.Column<string>(type: "TEXT", nullable: true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    Function = table.Column<string>(type: "TEXT", nullable: true),
                    Position = table.Column<string>(type: "TEXT", nullable: true),
                    BirthDate = table.Column<string>(type: "TEXT", nullable: true),
                    AdditionalCompany = table.Column<string>(type: "TEXT", nullable: true),
                    Street = table.Column<string>(type: "TEXT", nullable: true),
                    PostOffice = table.Column<string>(type: "TEXT", nullable: true),
                    PostCode = table.Column<string>(type: "TEXT", nullable: true),
                    City = table.Column<string>(type: "TEXT", nullable: true),
                    Country = table.Column<string>(type: "TEXT", nullable: true),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    PhoneDial = table.Column<string>(type: "TEXT", nullable: true),
                    Phone2 = table.Column<string>(type: "TEXT", nullable: true),
                    Mobile = table.Column<string>(type: "TEXT", nullable: true),
                    Fax = table.Column<string>(type: "TEXT", nullable: true),
                    Url = table.Column<string>(type: "TEXT", nullable: true),
                    Branch = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyEmail = table.Column<string>(type: "TEXT", nullable: true),
                    NewsLetter = table.Column<string>(type: "TEXT", nullable: true),
                    DbCode = table.Column<string>(type: "TEXT", nullable: true),
                    TimeOfEntryFrom = table.Column<TimeSpan>(type: "TEXT", nullable: true),
                    TimeOfEntryTo = table.Column<TimeSpan>(type: "TEXT", nullable: true),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    CancelledByOrganizer = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrganizerCancelledDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    OrganizerCancelledUserId = table.Column<int>(type: "INTEGER", nullable: true),
                    OrganizerCancelledStationId = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Price, Vat, PosCharge, the overhead amounts and InsuranceAmount are nullable
                    // decimals. OriginalPrice and OriginalVat are required, so every insert writes
                    // them, as 0 when the properties are left at their default. TimeOfEntryFrom
                    // and TimeOfEntryTo are optional TimeSpans stored as TEXT.
                    table.PrimaryKey("PK_LocalTickets", x => x.Id);
                    // OrderId refers to LocalOrders.Id, the local AUTOINCREMENT key, not to the
                    // nullable LocalOrders.OrderId column. Cascade removes the local tickets
                    // together with their local order.
                    table.ForeignKey(
                        name: "FK_LocalTickets_LocalOrders_OrderId",
                        column: x => x.OrderId,
                        principalTable: "LocalOrders",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Self-reference through MasterTicketId with NoAction. While foreign keys are
                    // enforced, a local ticket named as master by another local ticket cannot be
                    // deleted on its own. MasterTicketId gets its own index near the end of Up.
                    table.ForeignKey(
                        name: "FK_LocalTickets_LocalTickets_MasterTicketId",
                        column: x => x.MasterTicketId,
                        principalTable: "LocalTickets",
                        principalColumn: "Id");
                    // Cascade from TicketTypes: deleting a ticket type also deletes the local
                    // tickets of that type, while their local order remains.
                    table.ForeignKey(
                        name: "FK_LocalTickets_TicketTypes_TicketTypeId",
                        column: x => x.TicketTypeId,
                        principalTable: "TicketTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // This key points at PromotionCodes.Code, a TEXT column made unique by
                    // AK_PromotionCodes_Code, rather than at an Id. PromotionCodes is only created
                    // further down. SQLite accepts a foreign key naming a table that does not
                    // exist yet and checks it when rows are written. A null
                    // GeneratedPromotionCodeCode skips the check, and PromotionCodeCode has no
                    // foreign key at all.
                    table.ForeignKey(
                        name: "FK_LocalTickets_PromotionCodes_GeneratedPromotionCodeCode",
                        column: x => x.GeneratedPromotionCodeCode,
                        principalTable: "PromotionCodes",
                        principalColumn: "Code");
                });

            // A promotion can be narrowed by EventId, TicketTypeId and EventGroupId, all nullable.
            // The first two have NoAction foreign keys, and EventGroupId is unchecked. IsDiscount,
            // IsDiscountInPercentage, OrderLevel and IsVoucher are required flags beside the
            // nullable Discount and Price decimals. Start and Stop are optional bounds.
            migrationBuilder.CreateTable(
                name: "Promotions",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    OrganizerId = table.Column<int>(type: "INTEGER", nullable: false),
                    EventId = table.Column<int>(type: "INTEGER", nullable: true),
                    TicketTypeId = table.Column<int>(type: "INTEGER", nullable: true),
                    EventGroupId = table.Column<int>(type: "INTEGER", nullable: true),
                    IsAlwaysValid = table.Column<bool>(type: "INTEGER", nullable: true),
                    IsDiscount = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDiscountInPercentage = table.Column<bool>(type: "INTEGER", nullable: false),
                    Discount = table.Column<decimal>(type: "TEXT", nullable: true),
                    Price = table.Column<decimal>(type: "TEXT", nullable: true),
                    IsUnlockTicketType = table.Column<bool>(type: "INTEGER", nullable: true),
                    MaxDiscountedTicketsPerOrder = table.Column<int>(type: "INTEGER", nullable: true),
                    MaxNumberOfTicketsPerEvent = table.Column<int>(type: "INTEGER", nullable: true),
                    TotalPromoTickets = table.Column<int>(type: "INTEGER", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    DateCreated = table.Column<DateTime>(type: "TEXT", nullable: false),
                    IsUserDefined = table.Column<bool>(type: "INTEGER", nullable: true),
                    OrderLevel = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsVoucher = table.Column<bool>(type: "INTEGER", nullable: false),
                    Start = table.Column<DateTime>(type: "TEXT", nullable: true),
                    Stop = table.Column<DateTime>(type: "TEXT", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Deleting a promotion cascades to its PromotionCodes, PromotionTicketTypes
                    // and UnlockedPromotionTicketTypes rows. While foreign keys are enforced, the
                    // delete fails when a local ticket's GeneratedPromotionCodeCode still names
                    // one of its codes. Because OrganizerId cascades too, an organizer delete
                    // reaches all of these.
                    table.PrimaryKey("PK_Promotions", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Promotions_Events_EventId",
                        column: x => x.EventId,
                        principalTable: "Events",
                        principalColumn: "Id");
                    // OrganizerId is required and cascades, so every promotion goes with its
                    // organizer. The NoAction links to Events and TicketTypes keep those rows from
                    // being deleted while a promotion names them.
                    table.ForeignKey(
                        name: "FK_Promotions_Organizers_OrganizerId",
                        column: x => x.OrganizerId,
                        principalTable: "Organizers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Promotions_TicketTypes_TicketTypeId",
                        column: x => x.TicketTypeId,
                        principalTable: "TicketTypes",
                        principalColumn: "Id");
                });

            // SeatTicketTypes links seats to ticket types with a plain Id set by the inserting
            // code. The unique index over (TicketTypeId, SeatId), created near the end of Up,
            // allows each seat once per ticket type, so a second insert of the same pair fails.
            migrationBuilder.CreateTable(
                name: "SeatTicketTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    SeatId = table.Column<int>(type: "INTEGER", nullable: false),
                    TicketTypeId = table.Column<int>(type: "INTEGER", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SeatTicketTypes", x => x.Id);
                    // Both foreign keys cascade, so a link is removed when either its seat or its
                    // ticket type is deleted.
                    table.ForeignKey(
                        name: "FK_SeatTicketTypes_Seats_SeatId",
                        column: x => x.SeatId,
                        principalTable: "Seats",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_SeatTicketTypes_TicketTypes_TicketTypeId",
                        column: x => x.TicketTypeId,
                        principalTable: "TicketTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A link table with an AUTOINCREMENT key and no synchronization columns. The pair has
            // no unique index, so the same ticket type can be linked to one point of sale more
            // than once. Both sides cascade and get their own indexes.
            migrationBuilder.CreateTable(
                name: "TicketTypeByPointOfSales",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PointOfSaleId = table.Column<int>(type: "INTEGER", nullable: false),
                    TicketTypeId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TicketTypeByPointOfSales", x => x.Id);
                    table.ForeignKey(
                        name: "FK_TicketTypeByPointOfSales_PointsOfSale_PointOfSaleId",
                        column: x => x.PointOfSaleId,
                        principalTable: "PointsOfSale",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_TicketTypeByPointOfSales_TicketTypes_TicketTypeId",
                        column: x => x.TicketTypeId,
                        principalTable: "TicketTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // ModifiedDate is required here but nullable on TicketTypes. There is no uniqueness
            // over (TicketTypeId, LanguageId), so several rows for one ticket type may share a
            // language. Deleted is a nullable bool column, and the row itself still disappears by
            // cascade when its ticket type is deleted.
            migrationBuilder.CreateTable(
                name: "TicketTypeInfos",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    TicketTypeId = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    LanguageId = table.Column<int>(type: "INTEGER", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    Image = table.Column<string>(type: "TEXT", nullable: true),
                    AdditionalFile = table.Column<string>(type: "TEXT", nullable: true),
                    AlternateImageUrl = table.Column<string>(type: "TEXT", nullable: true),
                    Presentation = table.Column<string>(type: "TEXT", nullable: true),
                    Deleted = table.Column<bool>(type: "INTEGER", nullable: true),
                    EmailSubject = table.Column<string>(type: "TEXT", nullable: true),
                    SenderName = table.Column<string>(type: "TEXT", nullable: true),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ImageUrl = table.Column<string>(type: "TEXT", nullable: true),
                    AdditionalFileUrl = table.Column<string>(type: "TEXT", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false),
                    CustomText1 = table.Column<string>(type: "TEXT", nullable: true),
                    CustomText2 = table.Column<string>(type: "TEXT", nullable: true),
                    CustomText3 = table.Column<string>(type: "TEXT", nullable: true),
                    CustomText4 = table.Column<string>(type: "TEXT", nullable: true),
                    CustomText1Mandatory = table.Column<bool>(type: "INTEGER", nullable: true),
                    CustomText2Mandatory = table.Column<bool>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TicketTypeInfos", x => x.Id);
                    table.ForeignKey(
                        name: "FK_TicketTypeInfos_TicketTypes_TicketTypeId",
                        column: x => x.TicketTypeId,
                        principalTable: "TicketTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // MaxTicketsSold is nullable, so a link row can exist without a value there. Both
            // sides cascade, and each column gets its own index near the end of Up, with no
            // uniqueness over the pair.
            migrationBuilder.CreateTable(
                name: "TimeSlotDefinitionTicketTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    TimeSlotDefinitionId = table.Column<int>(type: "INTEGER", nullable: false),
                    TicketTypeId = table.Column<int>(type: "INTEGER", nullable: false),
                    MaxTicketsSold = table.Column<int>(type: "INTEGER", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TimeSlotDefinitionTicketTypes", x => x.Id);
                    table.ForeignKey(
                        name: "FK_TimeSlotDefinitionTicketTypes_TicketTypes_TicketTypeId",
                        column: x => x.TicketTypeId,
                        principalTable: "TicketTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_TimeSlotDefinitionTicketTypes_TimeSlotDefinitions_TimeSlotDefinitionId",
                        column: x => x.TimeSlotDefinitionId,
                        principalTable: "TimeSlotDefinitions",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Tickets takes its Id from the inserting code. OccupancyId is optional with NoAction,
            // while OrderId and TicketTypeId are required and cascade. A ticket is therefore
            // removed when either its order or its ticket type is deleted.
            migrationBuilder.CreateTable(
                name: "Tickets",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    OccupancyId = table.Column<int>(type: "INTEGER", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false),
                    OrderId = table.Column<int>(type: "INTEGER", nullable: false),
                    TicketTypeId = table.Column<int>(type: "INTEGER", nullable: false),
                    UniqueKey = table.Column<string>(type: "TEXT", nullable: true),
                    IsCancelled = table.Column<bool>(type: "INTEGER", nullable: false),
                    PromotionCodeCode = table.Column<string>(type: "TEXT", nullable: true),
                    GeneratedPromotionCodeCode = table.Column<string>(type: "TEXT", nullable: true),
                    Price = table.Column<decimal>(type: "TEXT", nullable: true),
                    TicketTypePrice = table.Column<decimal>(type: "TEXT", nullable: true),
                    OriginalPrice = table.Column<decimal>(type: "TEXT", nullable: false),
                    OriginalVat = table.Column<decimal>(type: "TEXT", nullable: false),
                    OriginalCurrency = table.Column<string>(type: "TEXT", nullable: true),
                    PosCharge = table.Column<decimal>(type: "TEXT", nullable: true),
                    PosChargeVat = table.Column<decimal>(type: "TEXT", nullable: true),
                    Vat = table.Column<decimal>(type: "TEXT", nullable: true),
                    TicketVATPercentage = table.Column<decimal>(type: "TEXT", nullable: true),
                    Remark = table.Column<string>(type: "TEXT", nullable: true),
                    Company = table.Column<string>(type: "TEXT", nullable: true),
                    FirstName = table.Column<string>(type: "TEXT", nullable: true),
                    LastName = table.Column<string>(type: "TEXT", nullable: true),
                    Email = table.Column<string>(type: "TEXT", nullable: true),
                    CustomValue1 = table.Column<string>(type: "TEXT", nullable: true),
                    CustomValue2 = table.Column<string>(type: "TEXT", nullable: true),
                    CustomValue3 = table.Column<bool>(type: "INTEGER", nullable: true),
                    CustomValue4 = table.Column<bool>(type: "INTEGER", nullable: true),
                    OverheadCalculationStatus = table.Column<int>(type: "INTEGER", nullable: true),
                    MasterTicketId = table.Column<int>(type: "INTEGER", nullable: true),
                    OverheadAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    OverheadVatAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    InsuranceAmount = table.Column<decimal>(type: "TEXT", nullable: true),
                    PriceOverwritten = table.Column<bool>(type: "INTEGER", nullable: true),
                    Option1 = table.Column<string>(type: "TEXT", nullable: true),
                    Option2 = table.Column<string>(type: "TEXT", nullable: true),
                    Option3 = table.Column<string>(type: "TEXT", nullable: true),
                    Option4 = table.Column<string>(type: "TEXT", nullable: true),
                    Option5 = table.Column<string>(type: "TEXT", nullable: true),
                    Option6 = table.Column<string>(type: "TEXT", nullable: true),
                    Option7 = table.Column<string>(type: "TEXT", nullable: true),
                    Option8 = table.Column<string>(type: "TEXT", nullable: true),
                    Option9 = table.Column<string>(type: "TEXT", nullable: true),
                    Option10 = table.Column<string>(type: "TEXT", nullable: true),
                    Option11 = table.Column<string>(type: "TEXT", nullable: true),
                    Option12 = table.Column<string>(type: "TEXT", nullable: true),
                    Option13 = table.Column<string>(type: "TEXT", nullable: true),
                    Option14 = table.Column<string>(type: "TEXT", nullable: true),
                    Option15 = table.Column<string>(type: "TEXT", nullable: true),
                    Option16 = table.Column<string>(type: "TEXT", nullable: true),
                    Option17 = table.Column<string>(type: "TEXT", nullable: true),
                    Option18 = table.Column<string>(type: "TEXT", nullable: true),
                    Option19 = table.Column<string>(type: "TEXT", nullable: true),
                    Option20 = table.Column<string>(type: "TEXT", nullable: true),
                    CancelledDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    BookedDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Salutation = table.Column<string>(type: "TEXT", nullable: true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    Function = table.Column<string>(type: "TEXT", nullable: true),
                    Position = table.Column<string>(type: "TEXT", nullable: true),
                    BirthDate = table.Column<string>(type: "TEXT", nullable: true),
                    AdditionalCompany = table.Column<string>(type: "TEXT", nullable: true),
                    Street = table.Column<string>(type: "TEXT", nullable: true),
                    PostOffice = table.Column<string>(type: "TEXT", nullable: true),
                    PostCode = table.Column<string>(type: "TEXT", nullable: true),
                    City = table.Column<string>(type: "TEXT", nullable: true),
                    Country = table.Column<string>(type: "TEXT", nullable: true),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    PhoneDial = table.Column<string>(type: "TEXT", nullable: true),
                    Phone2 = table.Column<string>(type: "TEXT", nullable: true),
                    Mobile = table.Column<string>(type: "TEXT", nullable: true),
                    Fax = table.Column<string>(type: "TEXT", nullable: true),
                    Url = table.Column<string>(type: "TEXT", nullable: true),
                    Branch = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyEmail = table.Column<string>(type: "TEXT", nullable: true),
                    NewsLetter = table.Column<string>(type: "TEXT", nullable: true),
                    DbCode = table.Column<string>(type: "TEXT", nullable: true),
                    TimeOfEntryFrom = table.Column<TimeSpan>(type: "TEXT", nullable: true),
                    TimeOfEntryTo = table.Column<TimeSpan>(type: "TEXT", nullable: true),
                    ModifiedDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    CancelledByOrganizer = table.Column<bool>(type: "INTEGER", nullable: false),
                    OrganizerCancelledDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    OrganizerCancelledUserId = table.Column<int>(type: "INTEGER", nullable: true),
                    OrganizerCancelledStationId = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Unlike LocalTickets, Tickets declares no foreign key on MasterTicketId or
                    // GeneratedPromotionCodeCode, so SQLite checks neither column here.
                    // OrganizerCancelledTickets and ScanLogs reference Tickets, the first with
                    // cascade and the second with NoAction.
                    table.PrimaryKey("PK_Tickets", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Tickets_Occupancies_OccupancyId",
                        column: x => x.OccupancyId,
                        principalTable: "Occupancies",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_Tickets_Orders_OrderId",
                        column: x => x.OrderId,
                        principalTable: "Orders",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Tickets_TicketTypes_TicketTypeId",
                        column: x => x.TicketTypeId,
                        principalTable: "TicketTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Code is declared NOT NULL because it serves as the alternate key behind
            // LocalTickets.GeneratedPromotionCodeCode, and Entity Framework Core alternate keys
            // cannot be null. IsUsed is a required flag, and Id is set by the inserting code.
            migrationBuilder.CreateTable(
                name: "PromotionCodes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    PromotionId = table.Column<int>(type: "INTEGER", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: false),
                    IsUsed = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PromotionCodes", x => x.Id);
                    // AK_PromotionCodes_Code makes each code unique across all promotions, so one
                    // code string cannot exist twice and inserting a duplicate fails. The
                    // constraint's index also serves lookups by code.
                    table.UniqueConstraint("AK_PromotionCodes_Code", x => x.Code);
                    // Cascade from Promotions. A code that a local ticket still names blocks that
                    // cascade while foreign keys are enforced.
                    table.ForeignKey(
                        name: "FK_PromotionCodes_Promotions_PromotionId",
                        column: x => x.PromotionId,
                        principalTable: "Promotions",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The unique index over (PromotionId, TicketTypeId), added near the end of Up, allows
            // each ticket type once per promotion. Both foreign keys cascade.
            migrationBuilder.CreateTable(
                name: "PromotionTicketTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PromotionId = table.Column<int>(type: "INTEGER", nullable: false),
                    TicketTypeId = table.Column<int>(type: "INTEGER", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PromotionTicketTypes", x => x.Id);
                    table.ForeignKey(
                        name: "FK_PromotionTicketTypes_Promotions_PromotionId",
                        column: x => x.PromotionId,
                        principalTable: "Promotions",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_PromotionTicketTypes_TicketTypes_TicketTypeId",
                        column: x => x.TicketTypeId,
                        principalTable: "TicketTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same shape as PromotionTicketTypes: an AUTOINCREMENT key, a unique (PromotionId,
            // TicketTypeId) pair and cascade from both sides. The rows are kept apart from
            // PromotionTicketTypes, so one ticket type can appear in both tables for the same
            // promotion.
            migrationBuilder.CreateTable(
                name: "UnlockedPromotionTicketTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    PromotionId = table.Column<int>(type: "INTEGER", nullable: false),
                    TicketTypeId = table.Column<int>(type: "INTEGER", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UnlockedPromotionTicketTypes", x => x.Id);
                    table.ForeignKey(
                        name: "FK_UnlockedPromotionTicketTypes_Promotions_PromotionId",
                        column: x => x.PromotionId,
                        principalTable: "Promotions",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_UnlockedPromotionTicketTypes_TicketTypes_TicketTypeId",
                        column: x => x.TicketTypeId,
                        principalTable: "TicketTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // TicketId and CancelledDate are required. TicketId cascades from Tickets, so these
            // rows go with their ticket. There is no unique index on TicketId, so one ticket can
            // have several rows here.
            migrationBuilder.CreateTable(
                name: "OrganizerCancelledTickets",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    TicketId = table.Column<int>(type: "INTEGER", nullable: false),
                    CancelledDate = table.Column<DateTime>(type: "TEXT", nullable: false),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrganizerCancelledTickets", x => x.Id);
                    table.ForeignKey(
                        name: "FK_OrganizerCancelledTickets_Tickets_TicketId",
                        column: x => x.TicketId,
                        principalTable: "Tickets",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // TicketUniqueKey is plain TEXT with no foreign key or index. A scan can therefore be
            // logged for a key that matches no ticket, and a search by key reads the whole table.
            // StatusId and TimeStamp are required, and ScanLogId is a nullable second id beside
            // the AUTOINCREMENT key. IsDeleted is required and DeleteDate is optional.
            migrationBuilder.CreateTable(
                name: "ScanLogs",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ScanLogId = table.Column<int>(type: "INTEGER", nullable: true),
                    TimeStamp = table.Column<DateTime>(type: "TEXT", nullable: false),
                    TicketUniqueKey = table.Column<string>(type: "TEXT", nullable: true),
                    StatusId = table.Column<int>(type: "INTEGER", nullable: false),
                    OrganizerId = table.Column<int>(type: "INTEGER", nullable: true),
                    EventId = table.Column<int>(type: "INTEGER", nullable: true),
                    TicketTypeId = table.Column<int>(type: "INTEGER", nullable: true),
                    TicketId = table.Column<int>(type: "INTEGER", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    DeleteDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    HasToBeSynchronized = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastTimeSynchronized = table.Column<DateTime>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // All four foreign keys use NoAction. While foreign keys are enforced, an
                    // event, organizer, ticket type or ticket named by a scan log cannot be
                    // deleted. This also stops any cascade from Addresses, Organizers, Events,
                    // TicketTypes or Orders that would reach such a row.
                    table.PrimaryKey("PK_ScanLogs", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ScanLogs_Events_EventId",
                        column: x => x.EventId,
                        principalTable: "Events",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ScanLogs_Organizers_OrganizerId",
                        column: x => x.OrganizerId,
                        principalTable: "Organizers",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ScanLogs_TicketTypes_TicketTypeId",
                        column: x => x.TicketTypeId,
                        principalTable: "TicketTypes",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_ScanLogs_Tickets_TicketId",
                        column: x => x.TicketId,
                        principalTable: "Tickets",
                        principalColumn: "Id");
                });

            // A unique index over a nullable column. SQLite treats nulls as distinct, so many rows
            // may have no BadgeSettingsId while each non-null value appears only once.
            migrationBuilder.CreateIndex(
                name: "IX_BadgeSettings_BadgeSettingsId",
                table: "BadgeSettings",
                column: "BadgeSettingsId",
                unique: true);

            // Most indexes from here on cover a foreign key column. Joins on it, and the checks
            // SQLite runs on the child table when a principal row is deleted, can then use the
            // index instead of scanning the child table.
            migrationBuilder.CreateIndex(
                name: "IX_DeliveryPaymentFees_OrganizerId",
                table: "DeliveryPaymentFees",
                column: "OrganizerId");

            migrationBuilder.CreateIndex(
                name: "IX_EventByPointOfSales_EventId",
                table: "EventByPointOfSales",
                column: "EventId");

            migrationBuilder.CreateIndex(
                name: "IX_EventByPointOfSales_PointOfSaleId",
                table: "EventByPointOfSales",
                column: "PointOfSaleId");

            migrationBuilder.CreateIndex(
                name: "IX_EventGroupEvents_EventGroupId",
                table: "EventGroupEvents",
                column: "EventGroupId");

            migrationBuilder.CreateIndex(
                name: "IX_EventGroupEvents_EventId",
                table: "EventGroupEvents",
                column: "EventId");

            migrationBuilder.CreateIndex(
                name: "IX_EventGroups_OrganizerId",
                table: "EventGroups",
                column: "OrganizerId");

            migrationBuilder.CreateIndex(
                name: "IX_EventInfos_EventId",
                table: "EventInfos",
                column: "EventId");

            migrationBuilder.CreateIndex(
                name: "IX_Events_OrganizerId",
                table: "Events",
                column: "OrganizerId");

            // Backs the NoAction reference from Events to SeatMaps, so a seat map delete can find
            // the events that still name it.
            migrationBuilder.CreateIndex(
                name: "IX_Events_ZoneMapId",
                table: "Events",
                column: "ZoneMapId");

            // Indexes the self-referencing MasterTicketId, so a delete of a local ticket can find
            // the other local tickets that name it as master.
            migrationBuilder.CreateIndex(
                name: "IX_LocalTickets_MasterTicketId",
                table: "LocalTickets",
                column: "MasterTicketId");

            migrationBuilder.CreateIndex(
                name: "IX_LocalTickets_OrderId",
                table: "LocalTickets",
                column: "OrderId");

            migrationBuilder.CreateIndex(
                name: "IX_LocalTickets_TicketTypeId",
                table: "LocalTickets",
                column: "TicketTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_LocationInfos_LocationId",
                table: "LocationInfos",
                column: "LocationId");

            // Unique, so each LoginUserId has at most one settings row. An insert for a user who
            // already has one fails.
            migrationBuilder.CreateIndex(
                name: "IX_LoginUserPCClientSettings_LoginUserId",
                table: "LoginUserPCClientSettings",
                column: "LoginUserId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Occupancies_SeatId",
                table: "Occupancies",
                column: "SeatId");

            migrationBuilder.CreateIndex(
                name: "IX_Occupancies_ZoneId",
                table: "Occupancies",
                column: "ZoneId");

            migrationBuilder.CreateIndex(
                name: "IX_Orders_OrganizerBuyerId",
                table: "Orders",
                column: "OrganizerBuyerId");

            migrationBuilder.CreateIndex(
                name: "IX_OrganizerByPointOfSales_OrganizerId",
                table: "OrganizerByPointOfSales",
                column: "OrganizerId");

            migrationBuilder.CreateIndex(
                name: "IX_OrganizerByPointOfSales_PointOfSaleId",
                table: "OrganizerByPointOfSales",
                column: "PointOfSaleId");

            // Non-unique, matching the table: one ticket can have several organizer-cancelled
            // rows.
            migrationBuilder.CreateIndex(
                name: "IX_OrganizerCancelledTickets_TicketId",
                table: "OrganizerCancelledTickets",
                column: "TicketId");

            migrationBuilder.CreateIndex(
                name: "IX_Organizers_AddressId",
                table: "Organizers",
                column: "AddressId");

            migrationBuilder.CreateIndex(
                name: "IX_PointsOfSale_AddressId",
                table: "PointsOfSale",
                column: "AddressId");

            migrationBuilder.CreateIndex(
                name: "IX_PromotionCodes_PromotionId",
                table: "PromotionCodes",
                column: "PromotionId");

            migrationBuilder.CreateIndex(
                name: "IX_Promotions_EventId",
                table: "Promotions",
                column: "EventId");

            migrationBuilder.CreateIndex(
                name: "IX_Promotions_OrganizerId",
                table: "Promotions",
                column: "OrganizerId");

            migrationBuilder.CreateIndex(
                name: "IX_Promotions_TicketTypeId",
                table: "Promotions",
                column: "TicketTypeId");

            // The composite unique index starts with PromotionId, so lookups by PromotionId alone
            // can use it. That is why only TicketTypeId gets a separate index just below.
            migrationBuilder.CreateIndex(
                name: "IX_PromotionTicketTypes_PromotionId_TicketTypeId",
                table: "PromotionTicketTypes",
                columns: new[] { "PromotionId", "TicketTypeId" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_PromotionTicketTypes_TicketTypeId",
                table: "PromotionTicketTypes",
                column: "TicketTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_ScanLogs_EventId",
                table: "ScanLogs",
                column: "EventId");

            migrationBuilder.CreateIndex(
                name: "IX_ScanLogs_OrganizerId",
                table: "ScanLogs",
                column: "OrganizerId");

            migrationBuilder.CreateIndex(
                name: "IX_ScanLogs_TicketId",
                table: "ScanLogs",
                column: "TicketId");

            migrationBuilder.CreateIndex(
                name: "IX_ScanLogs_TicketTypeId",
                table: "ScanLogs",
                column: "TicketTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_SeatMapShapeZones_SeatMapShapeId",
                table: "SeatMapShapeZones",
                column: "SeatMapShapeId");

            migrationBuilder.CreateIndex(
                name: "IX_SeatMapShapeZones_ZoneId",
                table: "SeatMapShapeZones",
                column: "ZoneId");

            migrationBuilder.CreateIndex(
                name: "IX_Seats_ZoneId",
                table: "Seats",
                column: "ZoneId");

            migrationBuilder.CreateIndex(
                name: "IX_SeatTicketTypes_SeatId",
                table: "SeatTicketTypes",
                column: "SeatId");

            // Here the column order is TicketTypeId then SeatId, so the composite index serves
            // lookups by ticket type, and the separate SeatId index created just before covers the
            // seat side.
            migrationBuilder.CreateIndex(
                name: "IX_SeatTicketTypes_TicketTypeId_SeatId",
                table: "SeatTicketTypes",
                columns: new[] { "TicketTypeId", "SeatId" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Tickets_OccupancyId",
                table: "Tickets",
                column: "OccupancyId");

            migrationBuilder.CreateIndex(
                name: "IX_Tickets_OrderId",
                table: "Tickets",
                column: "OrderId");

            migrationBuilder.CreateIndex(
                name: "IX_Tickets_TicketTypeId",
                table: "Tickets",
                column: "TicketTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_TicketTypeByPointOfSales_PointOfSaleId",
                table: "TicketTypeByPointOfSales",
                column: "PointOfSaleId");

            migrationBuilder.CreateIndex(
                name: "IX_TicketTypeByPointOfSales_TicketTypeId",
                table: "TicketTypeByPointOfSales",
                column: "TicketTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_TicketTypeInfos_TicketTypeId",
                table: "TicketTypeInfos",
                column: "TicketTypeId");

            // Backs the self-reference on TicketTypes, so the NoAction check on a ticket type
            // delete can find other ticket types that name it through BookWithTicketTypeId.
            migrationBuilder.CreateIndex(
                name: "IX_TicketTypes_BookWithTicketTypeId",
                table: "TicketTypes",
                column: "BookWithTicketTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_TicketTypes_EventId",
                table: "TicketTypes",
                column: "EventId");

            migrationBuilder.CreateIndex(
                name: "IX_TimeSlotAvailabilityOverrides_EventId",
                table: "TimeSlotAvailabilityOverrides",
                column: "EventId");

            // Unique over (TimeSlotDefinitionId, EventId), with the definition column first. The
            // EventId index created just before is the only extra one this table needs.
            migrationBuilder.CreateIndex(
                name: "IX_TimeSlotAvailabilityOverrides_TimeSlotDefinitionId_EventId",
                table: "TimeSlotAvailabilityOverrides",
                columns: new[] { "TimeSlotDefinitionId", "EventId" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_TimeSlotDefinitionEvents_EventId",
                table: "TimeSlotDefinitionEvents",
                column: "EventId");

            migrationBuilder.CreateIndex(
                name: "IX_TimeSlotDefinitionEvents_TimeSlotDefinitionId",
                table: "TimeSlotDefinitionEvents",
                column: "TimeSlotDefinitionId");

            migrationBuilder.CreateIndex(
                name: "IX_TimeSlotDefinitionTicketTypes_TicketTypeId",
                table: "TimeSlotDefinitionTicketTypes",
                column: "TicketTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_TimeSlotDefinitionTicketTypes_TimeSlotDefinitionId",
                table: "TimeSlotDefinitionTicketTypes",
                column: "TimeSlotDefinitionId");

            // Same layout as PromotionTicketTypes: a unique pair led by PromotionId, plus a
            // separate index for TicketTypeId just below.
            migrationBuilder.CreateIndex(
                name: "IX_UnlockedPromotionTicketTypes_PromotionId_TicketTypeId",
                table: "UnlockedPromotionTicketTypes",
                columns: new[] { "PromotionId", "TicketTypeId" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_UnlockedPromotionTicketTypes_TicketTypeId",
                table: "UnlockedPromotionTicketTypes",
                column: "TicketTypeId");

            // Unique on Key, so each setting name occurs once. Several rows with a null Key can
            // still coexist.
            migrationBuilder.CreateIndex(
                name: "IX_UserSettings_Key",
                table: "UserSettings",
                column: "Key",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ZoneEvents_EventId",
                table: "ZoneEvents",
                column: "EventId");

            migrationBuilder.CreateIndex(
                name: "IX_Zones_SeatMapId",
                table: "Zones",
                column: "SeatMapId");

            // Created last, though LocalTickets appears earlier in Up. It backs the foreign key to
            // PromotionCodes.Code, so when a code is deleted the check for local tickets naming it
            // can use the index.
            migrationBuilder.CreateIndex(
                name: "IX_LocalTickets_GeneratedPromotionCodeCode",
                table: "LocalTickets",
                column: "GeneratedPromotionCodeCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops every table that holds a foreign key before the table it references. The
            // first group are tables nothing else points at, and Addresses goes last. Dropping a
            // table deletes all of its rows, so reverting this migration empties the local
            // database.
            migrationBuilder.DropTable(
                name: "BadgeSettings");

            migrationBuilder.DropTable(
                name: "CashierTransactions");

            migrationBuilder.DropTable(
                name: "Countries");

            migrationBuilder.DropTable(
                name: "CountryVatRates");

            migrationBuilder.DropTable(
                name: "CurrencyConversions");

            migrationBuilder.DropTable(
                name: "DeliveryPaymentFees");

            migrationBuilder.DropTable(
                name: "EventByPointOfSales");

            migrationBuilder.DropTable(
                name: "EventCalculationDefinitions");

            migrationBuilder.DropTable(
                name: "EventGroupEvents");

            migrationBuilder.DropTable(
                name: "EventInfos");

            migrationBuilder.DropTable(
                name: "LocationInfos");

            migrationBuilder.DropTable(
                name: "LoginUserPCClientSettings");

            migrationBuilder.DropTable(
                name: "LoginUsers");

            migrationBuilder.DropTable(
                name: "OrganizerByPointOfSales");

            migrationBuilder.DropTable(
                name: "OrganizerCancelledTickets");

            migrationBuilder.DropTable(
                name: "PosChargeItems");

            migrationBuilder.DropTable(
                name: "PromotionTicketTypes");

            migrationBuilder.DropTable(
                name: "ScanLogs");

            migrationBuilder.DropTable(
                name: "SeatMapShapeZones");

            migrationBuilder.DropTable(
                name: "SeatTicketTypes");

            migrationBuilder.DropTable(
                name: "TicketTypeByPointOfSales");

            migrationBuilder.DropTable(
                name: "TicketTypeInfos");

            migrationBuilder.DropTable(
                name: "TimeSlotAvailabilityOverrides");

            migrationBuilder.DropTable(
                name: "TimeSlotDefinitionEvents");

            migrationBuilder.DropTable(
                name: "TimeSlotDefinitionTicketTypes");

            migrationBuilder.DropTable(
                name: "UnlockedPromotionTicketTypes");

            migrationBuilder.DropTable(
                name: "UserSettings");

            migrationBuilder.DropTable(
                name: "ZoneEvents");

            // Principals start here. EventGroups and Locations are dropped only after
            // EventGroupEvents and LocationInfos, which reference them, are gone.
            migrationBuilder.DropTable(
                name: "EventGroups");

            migrationBuilder.DropTable(
                name: "Locations");

            // LocalTickets is dropped before LocalOrders and PromotionCodes, and Tickets before
            // Occupancies and Orders, because each of these references the tables dropped after
            // it.
            migrationBuilder.DropTable(
                name: "LocalTickets");

            migrationBuilder.DropTable(
                name: "Tickets");

            migrationBuilder.DropTable(
                name: "SeatMapShapes");

            migrationBuilder.DropTable(
                name: "PointsOfSale");

            migrationBuilder.DropTable(
                name: "TimeSlotDefinitions");

            migrationBuilder.DropTable(
                name: "LocalOrders");

            // PromotionCodes goes after LocalTickets, which references its Code, and before
            // Promotions, which it references.
            migrationBuilder.DropTable(
                name: "PromotionCodes");

            migrationBuilder.DropTable(
                name: "Occupancies");

            migrationBuilder.DropTable(
                name: "Orders");

            migrationBuilder.DropTable(
                name: "Promotions");

            // Seats goes after Occupancies and SeatTicketTypes. TicketTypes goes only after every
            // table pointing at it is gone, including LocalTickets, Tickets, Promotions and
            // ScanLogs.
            migrationBuilder.DropTable(
                name: "Seats");

            migrationBuilder.DropTable(
                name: "TicketTypes");

            // Zones, then Events, then SeatMaps, since SeatMaps is the principal for both Zones
            // and Events.ZoneMapId.
            migrationBuilder.DropTable(
                name: "Zones");

            migrationBuilder.DropTable(
                name: "Events");

            migrationBuilder.DropTable(
                name: "SeatMaps");

            // Organizers goes before Addresses, the root of the cascade chain Up builds from
            // Addresses through Organizers and Events down to Tickets.
            migrationBuilder.DropTable(
                name: "Organizers");

            migrationBuilder.DropTable(
                name: "Addresses");
        }
    }
}
