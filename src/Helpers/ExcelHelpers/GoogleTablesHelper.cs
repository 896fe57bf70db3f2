/*
 * Reads rows from a Google Sheet into a list of ImageData layout entries. ReadTemplateImageData
 * opens the sheet through GoogleSheetsHelper and fetches a fixed block of rows keyed by their
 * header row. It then converts each row's text cells to typed fields, treating "-" as an empty
 * cell.
 */
using System;
using System.Collections.Generic;
using InstaTemplate.Models;

namespace InstaTemplate.Helpers.ExcelHelpers
{
    public partial class GoogleTablesHelper
    {
        public List<ImageData> ReadTemplateImageData(string sheetId, string sheetName)
        {
            var result = new List<ImageData>();
            GoogleSheetsHelper googleSheetsHelper = new GoogleSheetsHelper("security-details.json", sheetId);
            // Only columns 1 to 21 and rows 1 to 100 are requested, so cells outside that block
            // are never read.
            GoogleSheetParameters googleSheetParameters = new GoogleSheetParameters
            {
                RangeColumnStart = 1,
                RangeRowStart = 1,
                RangeColumnEnd = 21,
                RangeRowEnd = 100,
                FirstRowIsHeaders = true,
                SheetName = sheetName
            };
            var data = googleSheetsHelper.GetDataFromSheet(googleSheetParameters);
            // Each row is dynamic, so members such as row.Width are resolved at run time rather
            // than checked by the compiler.
            foreach (dynamic row in data)
            {
                ImageData item = new ImageData();
                // A row is kept unless every checked cell is "-". For example, a row with only
                // Width set to 300 passes, and the int.Parse calls below then throw on its
                // remaining "-" cells.
                if (!row.ImageSource.Equals("-") || !row.ImageSource.Equals("-") || !row.Width.Equals("-") || !row.Height.Equals("-") || !row.Left.Equals("-") || !row.Top.Equals("-") || !row.IsBackground.Equals("-") || !row.IsPicture.Equals("-"))
                {
                    item.ImageSource = row.ImageSource;
                    item.ImageSource540x960 = row.ImageSource540x960;
                    item.Width = int.Parse(row.Width);
                    item.Height = int.Parse(row.Height);
                    item.Left = int.Parse(row.Left);
                    item.Top = int.Parse(row.Top);
                    item.IsBackground = bool.Parse(row.IsBackground);
                    item.BackgroundColour = row.BackgroundColour;
                    item.IsPicture = bool.Parse(row.IsPicture);
                    item.Text = row.Text;
                    item.TextColour = row.TextColour;
                    item.TextFontFamily = row.TextFontFamily;
                    // These optional text cells map "-" to a default: 0 for position and size, and
                    // 1 for TextAlignment.
                    item.TextX = (row.TextX.Equals("-") ? 0 : int.Parse(row.TextX));
                    item.TextY = (row.TextY.Equals("-") ? 0 : int.Parse(row.TextY));
                    item.TextSize = (row.TextSize.Equals("-") ? 0 : int.Parse(row.TextSize));
                    item.TextAlignment = ((!row.TextAlignment.Equals("-")) ? int.Parse(row.TextAlignment) : 1);
                    item.ClipPath = row.ClipPath;
                    item.HasHighlit = bool.Parse(row.HasHighlit);
                    item.CrossButtonX = int.Parse(row.CrossButtonX);
                    item.CrossButtonY = int.Parse(row.CrossButtonY);
                    item.Rotate = int.Parse(row.Rotate);
                    result.Add(item);
                }
            }
            // Rows skipped by the check above are simply absent from the result.
            return result;
        }
    }
}
