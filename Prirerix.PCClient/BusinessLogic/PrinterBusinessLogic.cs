using System.Collections;
using System.IO;
using System.Security;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Helpers;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Print;
using QRCoder;

namespace Prirerix.PCClient.BusinessLogic;

/// <summary>
/// Builds the printed documents from the FlowDocument templates under Template/ beside the program.
/// Every "@key" in a template is replaced by the value stored under that key (a missing key prints
/// empty). Named elements are filled in code: headerImage, prirerixLogo, qrCode, timeOfEntry and
/// the table row groups ticketRows, vatRows and detailRows.
/// </summary>
public class PrinterBusinessLogic : IPrinterBusinessLogic
{
    // Badge sizes and positions are entered in millimetres.
    private const double Millimetre = 96 / 25.4;

    public FlowDocument GetBadgeDocument(BadgeData badgeData, BadgeDetails badgeDetails)
    {
        if (badgeDetails == null)
        {
            return null;
        }

        var document = new FlowDocument
        {
            PageWidth = badgeDetails.Width * Millimetre,
            PageHeight = badgeDetails.Height * Millimetre,
            ColumnWidth = badgeDetails.Width * Millimetre,
            PagePadding = new Thickness(0)
        };
        document.Blocks.Add(new BlockUIContainer(GetBadgeCanvas(badgeData, badgeDetails)));

        // A double-sided badge prints the same side again on a second page.
        if (badgeDetails.PrintDoubleSide)
        {
            document.Blocks.Add(new BlockUIContainer(GetBadgeCanvas(badgeData, badgeDetails)) { BreakPageBefore = true });
        }

        return document;
    }

    public DocumentPaginator GetBadge(BadgeData badgeData, BadgeDetails badgeDetails)
    {
        return GetPaginator(GetBadgeDocument(badgeData, badgeDetails));
    }

    /// <summary>
    /// Each template value has its own file: Template/Ticket/&lt;member name&gt;Template.xaml.
    /// </summary>
    public DocumentPaginator GetTicket(PcClientTicketTemplateEnum ticketTemplate, Hashtable ticketDetails)
    {
        var document = LoadTemplate($"Template/Ticket/{ticketTemplate}Template.xaml", ticketDetails);

        if (document.FindName("qrCode") is Image qrCode)
        {
            qrCode.Source = GetQrCode(ticketDetails["@uniqueKey"]?.ToString());
        }

        // Tickets without a time slot have no time of entry.
        if (string.IsNullOrEmpty(ticketDetails["@timeOfEntryFrom"] as string))
        {
            RemoveBlock(document, "timeOfEntry");
        }

        return GetPaginator(document);
    }

    public DocumentPaginator GetCancelTicket(Hashtable substitutionTable)
    {
        return GetPaginator(LoadTemplate("Template/Ticket/CancelTicketTemplate.xaml", substitutionTable));
    }

    public DocumentPaginator GetReceipt(string templateContentPath, IList<TicketReceiptViewModel> ticketReceiptViewModels, Hashtable receiptDetails)
    {
        var document = LoadTemplate(templateContentPath, receiptDetails);

        if (document.FindName("ticketRows") is TableRowGroup ticketRows)
        {
            foreach (var ticket in ticketReceiptViewModels)
            {
                ticketRows.Rows.Add(GetRow($"{ticket.EventName} / {ticket.TicketTypeName}"));
                ticketRows.Rows.Add(GetRow(ticket.Code, $"{ticket.VatPercentage:0.00} %", ticket.Discount != 0 ? $"-{ticket.Discount:0.00}" : "", $"{ticket.Price:0.00} {ticket.Currency}"));
            }
        }

        // One line per VAT rate: rate, net, VAT, gross.
        if (document.FindName("vatRows") is TableRowGroup vatRows)
        {
            foreach (var rate in ticketReceiptViewModels.GroupBy(t => t.VatPercentage).OrderBy(g => g.Key))
            {
                vatRows.Rows.Add(GetRow($"{rate.Key:0.00} %", $"{rate.Sum(t => t.OriginalPrice):0.00}", $"{rate.Sum(t => t.VatAmount):0.00}", $"{rate.Sum(t => t.Price):0.00}"));
            }
        }

        return GetPaginator(document);
    }

    public DocumentPaginator GetCancelReceipt(string templatePath, IList<TicketReceiptViewModel> tickets,
        Hashtable orderValues)
    {
        return GetReceipt(templatePath, tickets, orderValues);
    }

    /// <summary>
    /// One line per ticket detail: name, number of tickets, amount and discount.
    /// </summary>
    public DocumentPaginator GetCashRegister(string templatePath, Hashtable cashRegisterValues,
        Dictionary<int, Tuple<string, int, decimal, decimal>> ticketDetails)
    {
        var document = LoadTemplate(templatePath, cashRegisterValues);

        if (document.FindName("detailRows") is TableRowGroup detailRows)
        {
            foreach (var detail in ticketDetails.Values)
            {
                detailRows.Rows.Add(GetRow(detail.Item1, detail.Item2.ToString(), detail.Item3.ToString("F2"), detail.Item4.ToString("F2")));
            }
        }

        return GetPaginator(document);
    }

    public DocumentPaginator GetCashCount(string templatePath, Hashtable cashRegisterValues)
    {
        return GetPaginator(LoadTemplate(templatePath, cashRegisterValues));
    }

    private static FlowDocument LoadTemplate(string templatePath, Hashtable values)
    {
        var xaml = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, templatePath));
        xaml = Regex.Replace(xaml, @"@\w+", m => SecurityElement.Escape(values[m.Value]?.ToString() ?? ""));

        var document = (FlowDocument)XamlReader.Parse(xaml);

        if (document.FindName("headerImage") is Image headerImage)
        {
            headerImage.Source = ImageHelper.GetImageFromFile(values["@headerImage"] as string);
        }

        if (values["@hidePrirerixLogo"] is true)
        {
            RemoveBlock(document, "prirerixLogo");
        }

        return document;
    }

    private static void RemoveBlock(FlowDocument document, string name)
    {
        if (document.FindName(name) is Block block)
        {
            document.Blocks.Remove(block);
        }
    }

    /// <summary>
    /// A single text spans the whole row; the tables of the templates have four columns.
    /// </summary>
    private static TableRow GetRow(params string[] texts)
    {
        var row = new TableRow();
        foreach (var text in texts)
        {
            row.Cells.Add(new TableCell(new Paragraph(new Run(text))));
        }

        if (texts.Length == 1)
        {
            row.Cells[0].ColumnSpan = 4;
        }

        return row;
    }

    private static Canvas GetBadgeCanvas(BadgeData badgeData, BadgeDetails badgeDetails)
    {
        var canvas = new Canvas { Width = badgeDetails.Width * Millimetre, Height = badgeDetails.Height * Millimetre };

        foreach (var field in badgeDetails.Fields ?? [])
        {
            var value = badgeData?.Data?[field.Id] as string ?? "";
            FrameworkElement element = (BadgeFieldEnum)field.FieldId switch
            {
                BadgeFieldEnum.Image => new Image { Source = ImageHelper.GetImage(field.Image) },
                BadgeFieldEnum.QRCode => new Image { Source = GetQrCode(value) },
                _ => new TextBlock
                {
                    Text = field.TextTransformation == (int)TextTransformationEnum.Capital ? value.ToUpper()
                        : field.TextTransformation == (int)TextTransformationEnum.Small ? value.ToLower() : value,
                    FontFamily = new FontFamily(field.FontFamily),
                    FontSize = field.FontSize,
                    FontWeight = (FontWeight)new FontWeightConverter().ConvertFromString(field.FontWeight),
                    TextAlignment = field.TextAlignment == (int)TextAlignmentEnum.Center ? TextAlignment.Center
                        : field.TextAlignment == (int)TextAlignmentEnum.Right ? TextAlignment.Right : TextAlignment.Left,
                    TextWrapping = TextWrapping.Wrap
                }
            };

            element.Width = field.Width * Millimetre;
            element.Height = field.Height * Millimetre;
            Canvas.SetLeft(element, field.XCoordinate * Millimetre);
            Canvas.SetTop(element, field.YCoordinate * Millimetre);
            canvas.Children.Add(element);
        }

        return canvas;
    }

    private static BitmapImage GetQrCode(string text)
    {
        return string.IsNullOrEmpty(text) ? null : ImageHelper.GetImage(PngByteQRCodeHelper.GetQRCode(text, QRCodeGenerator.ECCLevel.M, 10));
    }

    private static DocumentPaginator GetPaginator(FlowDocument document)
    {
        return ((IDocumentPaginatorSource)document).DocumentPaginator;
    }
}
