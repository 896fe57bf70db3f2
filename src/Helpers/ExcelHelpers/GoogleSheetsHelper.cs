using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Sheets.v4;

namespace InstaTemplate.Helpers.ExcelHelpers
{
    /// <summary>
    /// The cells to read: columns and rows are counted from 1, both ends included.
    /// </summary>
    public class GoogleSheetParameters
    {
        public int RangeColumnStart { get; set; }
        public int RangeRowStart { get; set; }
        public int RangeColumnEnd { get; set; }
        public int RangeRowEnd { get; set; }
        public bool FirstRowIsHeaders { get; set; }
        public string SheetName { get; set; }
    }

    /// <summary>
    /// Reads the rows of one spreadsheet through the Sheets API with a service account key.
    /// </summary>
    public class GoogleSheetsHelper
    {
        readonly SheetsService sheetsService;
        readonly string spreadsheetId;

        public GoogleSheetsHelper(string credentialFile, string spreadsheetId)
        {
            var credential = CredentialFactory.FromFile<ServiceAccountCredential>(credentialFile).ToGoogleCredential()
                .CreateScoped(SheetsService.Scope.SpreadsheetsReadonly);
            sheetsService = new SheetsService(new BaseClientService.Initializer { HttpClientInitializer = credential });
            this.spreadsheetId = spreadsheetId;
        }

        /// <summary>
        /// Returns one dynamic row per data row of the range. Its members are named by the header
        /// cells (by the column letters when the range has no header row) and hold the cell text,
        /// an empty string for a cell the sheet leaves empty.
        /// </summary>
        public List<dynamic> GetDataFromSheet(GoogleSheetParameters parameters)
        {
            var range = $"{parameters.SheetName}!{ColumnName(parameters.RangeColumnStart)}{parameters.RangeRowStart}:{ColumnName(parameters.RangeColumnEnd)}{parameters.RangeRowEnd}";
            var values = sheetsService.Spreadsheets.Values.Get(spreadsheetId, range).Execute().Values ?? new List<IList<object>>();

            var headers = parameters.FirstRowIsHeaders
                ? values.FirstOrDefault()?.Select(x => x.ToString()).ToList() ?? new List<string>()
                : Enumerable.Range(parameters.RangeColumnStart, parameters.RangeColumnEnd - parameters.RangeColumnStart + 1).Select(ColumnName).ToList();

            var rows = new List<dynamic>();
            foreach (var cells in values.Skip(parameters.FirstRowIsHeaders ? 1 : 0))
            {
                IDictionary<string, object> row = new ExpandoObject();
                for (int i = 0; i < headers.Count; i++)
                    row[headers[i]] = i < cells.Count ? cells[i].ToString() : string.Empty;
                rows.Add(row);
            }
            return rows;
        }

        static string ColumnName(int column)
        {
            var name = string.Empty;
            for (; column > 0; column = (column - 1) / 26)
                name = (char)('A' + (column - 1) % 26) + name;
            return name;
        }
    }
}
