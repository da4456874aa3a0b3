/*
 * Updates the database schema in two steps: Up removes six custom-text and mandatory-flag columns
 * from TicketTypeInfos and adds a nullable PreSaleStart date column to Events. Down reverses this,
 * dropping PreSaleStart first and then re-creating the six columns with their earlier names and
 * store types.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Prirerix.PCClient.Repositories.DbContext;

#nullable disable

namespace Prirerix.PCClient.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(PcClientDbContext))]
    [Migration("20261019130221_RemoveTicketTypeInfoCustomTexts")]
    public partial class RemoveTicketTypeInfoCustomTexts : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each DropColumn discards the values held in that column. Down re-creates the column
            // empty, so rolling back does not restore old data.
            migrationBuilder.DropColumn(
                name: "CustomText1",
                table: "TicketTypeInfos");

            migrationBuilder.DropColumn(
                name: "CustomText1Mandatory",
                table: "TicketTypeInfos");

            migrationBuilder.DropColumn(
                name: "CustomText2",
                table: "TicketTypeInfos");

            migrationBuilder.DropColumn(
                name: "CustomText2Mandatory",
                table: "TicketTypeInfos");

            migrationBuilder.DropColumn(
                name: "CustomText3",
                table: "TicketTypeInfos");

            migrationBuilder.DropColumn(
                name: "CustomText4",
                table: "TicketTypeInfos");

            // PreSaleStart is nullable, so rows already in Events receive null and no default
            // value is needed.
            migrationBuilder.AddColumn<DateTime>(
                name: "PreSaleStart",
                table: "Events",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down mirrors Up in reverse order: first the column Up added, then the columns Up
            // removed.
            migrationBuilder.DropColumn(
                name: "PreSaleStart",
                table: "Events");

            migrationBuilder.AddColumn<string>(
                name: "CustomText1",
                table: "TicketTypeInfos",
                type: "TEXT",
                nullable: true);

            // The mandatory flags come back as nullable bool stored as INTEGER, so restored rows
            // hold null rather than false.
            migrationBuilder.AddColumn<bool>(
                name: "CustomText1Mandatory",
                table: "TicketTypeInfos",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CustomText2",
                table: "TicketTypeInfos",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "CustomText2Mandatory",
                table: "TicketTypeInfos",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "CustomText3",
                table: "TicketTypeInfos",
                type: "TEXT",
                nullable: true);

            // Every restored column is nullable, which lets each be added to a table that already
            // has rows without supplying a default.
            migrationBuilder.AddColumn<string>(
                name: "CustomText4",
                table: "TicketTypeInfos",
                type: "TEXT",
                nullable: true);
        }
    }
}
