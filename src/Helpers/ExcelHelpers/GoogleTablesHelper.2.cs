/*
 * Loads a template kit from a Google Sheet. It reads the kit sheet named by sheetName, then builds
 * up to twelve Template entries. Each entry's elements come from a sheet named Template01 to
 * Template12 through ReadTemplateImageData. An entry is kept only when the matching preview cell
 * holds a link containing "https". A TemplateKit is built for every row returned, but only the
 * first is handed back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Essentials;

using InstaTemplate.Models;


namespace InstaTemplate.Helpers.ExcelHelpers
{
    public partial class GoogleTablesHelper
    {
        /// <summary>
        /// sheetId picks the spreadsheet and is used both for the kit sheet and for all twelve
        /// per-template sheets. Parsing failures on a row surface as exceptions rather than being
        /// skipped.
        /// </summary>
        public TemplateKit GetTemplatesData(string sheetId, string sheetName = "TemplateKit")
        {
            // Collects one TemplateKit per returned row, although the caller only ever receives
            // the first.
            var list = new List<TemplateKit>();

            // The JSON file name and sheetId are passed to the sheets helper, which performs the
            // reads below.
            var GoogleSheet = new GoogleSheetsHelper("security-details.json", sheetId);

            // Requests columns 1 to 16 of rows 1 to 2, with row 1 flagged as headers. The row's
            // named properties (Name, IsPaid, PreviewTemplate1..12) depend on that header row.
            var parameters = new GoogleSheetParameters()
            {
                RangeColumnStart = 1,
                RangeRowStart = 1,

                RangeColumnEnd = 16,
                RangeRowEnd = 2,

                FirstRowIsHeaders = true,
                SheetName = sheetName
            };

            // The rest of the method depends on this result; an empty result makes the final
            // First() throw.
            var rows = GoogleSheet.GetDataFromSheet(parameters);
            foreach (var row in rows) 
            {
                var template = new TemplateKit();

                template.Templates = new List<Template>();
                template.Description = string.Empty;
                // bool.Parse accepts only "true" or "false" in any letter case, ignoring
                // surrounding spaces. Values such as "yes" or "1" throw FormatException, and null
                // throws ArgumentNullException.
                template.IsPaid = bool.Parse(row.IsPaid);
                template.Name = row.Name;
                template.NameBackgroungColor = Color.White;
                // new Uri throws UriFormatException for a relative or malformed address. Unlike
                // the template previews, this one is not checked for "https" first.
                template.PreviewImage = new Image { Source = ImageSource.FromUri(new Uri(row.PreviewImage)) };



                // Template elements are read before the preview check, so the read for Template01
                // runs even when this slot is later dropped.
                var template01 = new Template()
                {
                    TemplateElements = ReadTemplateImageData(sheetId, "Template01")
                };

                if (row.PreviewTemplate1.Contains("https"))
                {
                    template01.PreviewImage = new Image { Source = ImageSource.FromUri(new Uri(row.PreviewTemplate1)) };
                    template.Templates.Add(template01);
                }

                // Slots 2 to 12 repeat the Template01 pattern with their own sheet name and
                // preview cell. Each slot reads its elements from its own sheet, whether or not it
                // is later added.
                var template02 = new Template()
                {
                    TemplateElements = ReadTemplateImageData(sheetId, "Template02"),
                };

                if (row.PreviewTemplate2.Contains("https"))
                {
                    template02.PreviewImage = new Image { Source = ImageSource.FromUri(new Uri(row.PreviewTemplate2)) };
                    template.Templates.Add(template02);
                }

                var template03 = new Template()
                {
                    TemplateElements = ReadTemplateImageData(sheetId, "Template03")
                };

                if (row.PreviewTemplate3.Contains("https"))
                {
                    template03.PreviewImage = new Image { Source = ImageSource.FromUri(new Uri(row.PreviewTemplate3)) };
                    template.Templates.Add(template03);
                }

                var template04 = new Template()
                {
                    TemplateElements = ReadTemplateImageData(sheetId, "Template04")
                };

                if (row.PreviewTemplate4.Contains("https"))
                {
                    template04.PreviewImage = new Image { Source = ImageSource.FromUri(new Uri(row.PreviewTemplate4)) };
                    template.Templates.Add(template04);
                }

                var template05 = new Template()
                {
                    TemplateElements = ReadTemplateImageData(sheetId, "Template05")
                };

                if (row.PreviewTemplate5.Contains("https"))
                {
                    template05.PreviewImage = new Image { Source = ImageSource.FromUri(new Uri(row.PreviewTemplate5)) };
                    template.Templates.Add(template05);
                }

                var template06 = new Template()
                {
                    TemplateElements = ReadTemplateImageData(sheetId, "Template06")
                };

                if (row.PreviewTemplate6.Contains("https"))
                {
                    template06.PreviewImage = new Image { Source = ImageSource.FromUri(new Uri(row.PreviewTemplate6)) };
                    template.Templates.Add(template06);
                }

                var template07 = new Template()
                {
                    TemplateElements = ReadTemplateImageData(sheetId, "Template07")
                };

                if (row.PreviewTemplate7.Contains("https"))
                {
                    template07.PreviewImage = new Image { Source = ImageSource.FromUri(new Uri(row.PreviewTemplate7)) };
                    template.Templates.Add(template07);
                }

                var template08 = new Template()
                {
                    TemplateElements = ReadTemplateImageData(sheetId, "Template08")
                };

                if (row.PreviewTemplate8.Contains("https"))
                {
                    template08.PreviewImage = new Image { Source = ImageSource.FromUri(new Uri(row.PreviewTemplate8)) };
                    template.Templates.Add(template08);
                }

                var template09 = new Template()
                {
                    TemplateElements = ReadTemplateImageData(sheetId, "Template09")
                };

                if (row.PreviewTemplate9.Contains("https"))
                {
                    template09.PreviewImage = new Image { Source = ImageSource.FromUri(new Uri(row.PreviewTemplate9)) };
                    template.Templates.Add(template09);
                }

                var template10 = new Template()
                {
                    TemplateElements = ReadTemplateImageData(sheetId, "Template10")
                };

                if (row.PreviewTemplate10.Contains("https"))
                {
                    template10.PreviewImage = new Image { Source = ImageSource.FromUri(new Uri(row.PreviewTemplate10)) };
                    template.Templates.Add(template10);
                }

                var template11 = new Template()
                {
                    TemplateElements = ReadTemplateImageData(sheetId, "Template11")
                };

                if (row.PreviewTemplate11.Contains("https"))
                {
                    template11.PreviewImage = new Image { Source = ImageSource.FromUri(new Uri(row.PreviewTemplate11)) };
                    template.Templates.Add(template11);
                }

                var template12 = new Template()
                {
                    TemplateElements = ReadTemplateImageData(sheetId, "Template12")
                };

                // This is the last slot, so a kit can hold at most twelve templates. If no preview
                // cell passes the test, the kit has an empty Templates list.
                if (row.PreviewTemplate12.Contains("https"))
                {
                    template12.PreviewImage = new Image { Source = ImageSource.FromUri(new Uri(row.PreviewTemplate12)) };
                    template.Templates.Add(template12);
                }



                // The kit is added even when none of its templates qualified.
                list.Add(template);
            }


            // First() throws InvalidOperationException when no rows were returned. Any kits after
            // the first are built and then discarded.
            return list.First();
        }

    }
}
