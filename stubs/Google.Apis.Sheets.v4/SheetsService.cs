// Stand-in for the Google Sheets v4 client and its server: a spreadsheet is a folder named by its
// id inside the folder that the GOOGLE_SHEETS_FOLDER setting names (default "sheets" in the
// current folder), and each sheet is a JSON file of rows of cells, <sheet name>.json. A values
// request returns the cells inside its A1 range, without trailing empty cells or rows, as the
// server does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Google;
using Google.Apis.Http;
using Google.Apis.Services;
using Google.Apis.Sheets.v4.Data;
using Newtonsoft.Json;

namespace Google.Apis.Sheets.v4
{
    public class SheetsService
    {
        public static class Scope
        {
            public const string SpreadsheetsReadonly = "https://www.googleapis.com/auth/spreadsheets.readonly";
        }

        public SheetsService(BaseClientService.Initializer initializer)
        {
            // The credential is only kept and no request is authorized with it, while the real
            // client sends its requests with it.
            HttpClientInitializer = initializer.HttpClientInitializer;
            Spreadsheets = new SpreadsheetsResource();
        }

        public IConfigurableHttpClientInitializer HttpClientInitializer { get; }

        public SpreadsheetsResource Spreadsheets { get; }
    }

    public class SpreadsheetsResource
    {
        public ValuesResource Values { get; } = new ValuesResource();

        public class ValuesResource
        {
            public GetRequest Get(string spreadsheetId, string range) => new GetRequest(spreadsheetId, range);

            public class GetRequest
            {
                /// <summary>
                /// Only ranges that give both columns and rows, such as Sheet1!A1:C9, are read.
                /// Other A1 forms that the Sheets API accepts, such as a whole-column A:C, make
                /// this stub throw.
                /// </summary>
                static readonly Regex A1Range = new Regex(@"^(?:'?(?<sheet>.+?)'?!)?(?<c1>[A-Z]+)(?<r1>\d+):(?<c2>[A-Z]+)(?<r2>\d+)$");

                readonly string spreadsheetId;
                readonly string range;

                public GetRequest(string spreadsheetId, string range)
                {
                    this.spreadsheetId = spreadsheetId;
                    this.range = range;
                }

                public ValueRange Execute()
                {
                    var match = A1Range.Match(range);
                    var folder = Environment.GetEnvironmentVariable("GOOGLE_SHEETS_FOLDER") ?? "sheets";
                    var file = Path.Combine(folder, spreadsheetId, match.Groups["sheet"].Value + ".json");
                    if (!match.Success || !File.Exists(file))
                        throw new GoogleApiException("Sheets", "Unable to parse range: " + range);

                    int firstColumn = ColumnNumber(match.Groups["c1"].Value), lastColumn = ColumnNumber(match.Groups["c2"].Value);
                    int firstRow = int.Parse(match.Groups["r1"].Value), lastRow = int.Parse(match.Groups["r2"].Value);
                    var sheet = JsonConvert.DeserializeObject<List<List<string>>>(File.ReadAllText(file));

                    var values = new List<IList<object>>();
                    for (int row = firstRow; row <= lastRow && row <= sheet.Count; row++)
                    {
                        var cells = sheet[row - 1].Skip(firstColumn - 1).Take(lastColumn - firstColumn + 1).ToList();
                        while (cells.Count > 0 && string.IsNullOrEmpty(cells[cells.Count - 1]))
                            cells.RemoveAt(cells.Count - 1);
                        values.Add(cells.Cast<object>().ToList());
                    }
                    while (values.Count > 0 && values[values.Count - 1].Count == 0)
                        values.RemoveAt(values.Count - 1);
                    return new ValueRange { Range = range, Values = values.Count > 0 ? values : null };
                }

                static int ColumnNumber(string letters) => letters.Aggregate(0, (number, letter) => number * 26 + letter - 'A' + 1);
            }
        }
    }
}

namespace Google.Apis.Sheets.v4.Data
{
    public class ValueRange
    {
        public string Range { get; set; }

        public IList<IList<object>> Values { get; set; }
    }
}
