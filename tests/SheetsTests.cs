/*
 * Checks how GoogleTablesHelper reads a template kit and its element sheets, and that every
 * TemplateCollection carries a sheet id. Each sheet is written as one JSON file holding a list of
 * rows, with the headers first. GOOGLE_SHEETS_FOLDER points at the temp folder that holds the
 * spreadsheet. xUnit builds a new instance for each test, so every test gets fresh files, and
 * Dispose puts back the directory and the variable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using InstaTemplate.Enums;
using InstaTemplate.Enums.Attributes;
using InstaTemplate.Enums.Utils;
using InstaTemplate.Helpers.ExcelHelpers;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xunit;

namespace InstaTemplate.Tests
{
    /// <summary>
    /// The app started, a spreadsheet in the Sheets stand-in's folder and a service account key in
    /// the current folder, for the time of one test.
    /// </summary>
    public class SheetsTests : IDisposable
    {
        /// <summary>
        /// The spreadsheet id given to the helper, and also the name of the subfolder that holds
        /// its sheet files.
        /// </summary>
        const string SheetId = "spring-sheet";
        /// <summary>
        /// The 21 columns of an element sheet; each element row below lists its cells in this
        /// order.
        /// </summary>
        static readonly string[] ElementHeaders =
        {
            "ImageSource", "ImageSource540x960", "Width", "Height", "Left", "Top", "IsBackground", "BackgroundColour", "IsPicture", "Text", "TextColour",
            "TextFontFamily", "TextX", "TextY", "TextSize", "TextAlignment", "ClipPath", "HasHighlit", "CrossButtonX", "CrossButtonY", "Rotate"
        };

        /// <summary>
        /// Kept so Dispose can restore the current directory, which the constructor changes.
        /// </summary>
        readonly string previousFolder = Directory.GetCurrentDirectory();
        readonly string sheets;

        public SheetsTests()
        {
            Support.Start();
            var folder = Support.Folder("sheets");
            sheets = Path.Combine(folder, SheetId);
            Directory.CreateDirectory(sheets);
            Environment.SetEnvironmentVariable("GOOGLE_SHEETS_FOLDER", folder);
            // The key file name below is relative, so the current directory has to be set before
            // it is written.
            Directory.SetCurrentDirectory(folder);
            // A new RSA key for each run, exported as PKCS#8 PEM, fills the private_key field of
            // the service-account file.
            using (var rsa = RSA.Create(2048))
            {
                File.WriteAllText("security-details.json", JsonConvert.SerializeObject(new Dictionary<string, string>
                {
                    ["type"] = "service_account",
                    ["project_id"] = "templates",
                    ["private_key_id"] = "1",
                    ["private_key"] = rsa.ExportPkcs8PrivateKeyPem(),
                    ["client_email"] = "reader@templates.iam.gserviceaccount.com",
                    ["client_id"] = "1",
                    ["token_uri"] = "https://oauth2.googleapis.com/token"
                }));
            }

            // The kit sheet has IsPaid, Name, PreviewImage and twelve PreviewTemplate columns;
            // only previews 1 and 3 get an address, and the other ten are "-".
            var kit = new List<string> { "IsPaid", "Name", "PreviewImage" };
            kit.AddRange(Enumerable.Range(1, 12).Select(x => "PreviewTemplate" + x));
            var previews = Enumerable.Range(1, 12).Select(x => x == 1 || x == 3 ? $"https://www.templates.example/spring-{x}.png" : "-");
            Sheet("TemplateKit", kit, new[] { "False", "Spring", "https://www.templates.example/spring.png" }.Concat(previews));
            // Template01..Template12 are first written with headers only; Sheet replaces the whole
            // file, so Template01 and Template03 are then rewritten with rows.
            for (int i = 1; i <= 12; i++)
                Sheet($"Template{i:D2}", ElementHeaders);
            // Template01 holds a single background row with a white colour.
            Sheet("Template01", ElementHeaders,
                new[] { "https://www.templates.example/bg.png", "-", "1080", "1920", "0", "0", "True", "ffffff", "False", "-", "-", "-", "-", "-", "-", "-", "-", "False", "0", "0", "0" });
            // Template03 holds a picture background row, an all-dash row and a text slot row; the
            // tests expect two elements from it, so the all-dash row yields none.
            Sheet("Template03", ElementHeaders,
                new[] { "https://www.templates.example/bg3.png", "-", "1080", "1920", "0", "0", "True", "-", "True", "-", "-", "-", "-", "-", "-", "-", "-", "False", "0", "0", "0" },
                ElementHeaders.Select(x => "-"),
                new[] { "InstaTemplate.Templates.Classic.C01.Img1.png", "-", "500", "600", "40", "80", "False", "-", "False", "Hi", "000000", "Arial", "12", "34", "20", "0", "M 0 0 L 1 1 Z", "True", "5", "6", "15" });
        }

        /// <summary>
        /// The header row and any data rows are serialized as a JSON array of string arrays into
        /// name.json; with params the data rows are optional.
        /// </summary>
        void Sheet(string name, params IEnumerable<string>[] rows) =>
            File.WriteAllText(Path.Combine(sheets, name + ".json"), JsonConvert.SerializeObject(rows));

        public void Dispose()
        {
            Directory.SetCurrentDirectory(previousFolder);
            Environment.SetEnvironmentVariable("GOOGLE_SHEETS_FOLDER", null);
        }

        [Fact]
        public void AKitIsReadWithTheLayoutsThatHaveAPreview()
        {
            // Only templates whose preview cell is not "-" are read, so previews 1 and 3 give two
            // templates, and the first one takes the single row of Template01.
            var kit = new GoogleTablesHelper().GetTemplatesData(SheetId);

            Assert.Equal("Spring", kit.Name);
            Assert.False(kit.IsPaid);
            Assert.Equal("https://www.templates.example/spring.png", ((UriImageSource)kit.PreviewImage.Source).Uri.ToString());
            Assert.Equal(new[] { "https://www.templates.example/spring-1.png", "https://www.templates.example/spring-3.png" },
                kit.Templates.Select(x => ((UriImageSource)x.PreviewImage.Source).Uri.ToString()));
            Assert.Equal("https://www.templates.example/bg.png", kit.Templates[0].TemplateElements.Single().ImageSource);
            Assert.Equal(2, kit.Templates[1].TemplateElements.Count);
        }

        [Fact]
        public void ElementRowsFollowTheDashRules()
        {
            var elements = new GoogleTablesHelper().ReadTemplateImageData(SheetId, "Template03");

            Assert.Equal(2, elements.Count);
            var picture = elements[0];
            Assert.True(picture.IsPicture);
            // In the picture row, "-" reads as 0 for TextX, TextY and TextSize but as 1 for
            // TextAlignment.
            Assert.Equal((0, 0, 0, 1), (picture.TextX, picture.TextY, picture.TextSize, picture.TextAlignment));
            var slot = elements[1];
            // Width and Height read as integers and Left and Top as floats.
            Assert.Equal((500, 600, 40f, 80f), (slot.Width, slot.Height, slot.Left, slot.Top));
            Assert.Equal(("Hi", 12, 34, 20, 0), (slot.Text, slot.TextX, slot.TextY, slot.TextSize, slot.TextAlignment));
            // HasHighlit "True" reads as true and Rotate as the float 15.
            Assert.Equal(("M 0 0 L 1 1 Z", true, 5, 6, 15f), (slot.ClipPath, slot.HasHighlit, slot.CrossButtonX, slot.CrossButtonY, slot.Rotate));
        }

        [Fact]
        public void EveryCollectionHasItsSheetId()
        {
            var collections = EnumUtils.GetEnumValues<TemplateCollection>();

            // The collections must come back in exactly this order.
            Assert.Equal(new[] { TemplateCollection.Paper, TemplateCollection.Jornal, TemplateCollection.Moodboard, TemplateCollection.FoodBloger,
                TemplateCollection.Classic2, TemplateCollection.Polaroid, TemplateCollection.Film2 }, collections);
            Assert.Equal("YOUR_JORNAL_SHEET_ID", TemplateCollection.Jornal.GetAttribute<SheetId>().CollectionSheetId);
            // Every collection's SheetId attribute must start with "YOUR_", and Jornal's must
            // equal the full string above.
            Assert.All(collections, x => Assert.StartsWith("YOUR_", x.GetAttribute<SheetId>().CollectionSheetId));
        }
    }
}
