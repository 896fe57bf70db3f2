/*
 * Helpers the tests call to start the app on a Phone of a given pixel size, to reach pages and
 * views by their place in the layout, and to tap, touch and wait. Others make temp folders and
 * pictures. TapKit and OpenTemplate go through Home and its CollectionViews, TapText goes through
 * Descendants, and asynchronous steps are awaited with Until, which polls a condition. The
 * assembly attribute turns off parallel tests, because tests share state across the process such
 * as the current directory, environment variables, the popup stack and the billing record.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using InstaTemplate;
using InstaTemplate.Models;
using InstaTemplate.ViewModels;
using InstaTemplate.Views;
using Platform;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InstaTemplate.Tests
{
    /// <summary>
    /// What a user does on the phone stand-in, in a few words.
    /// </summary>
    static class Support
    {
        /// <summary>
        /// LoadApplication has to run before any helper reads phone.App.
        /// </summary>
        public static Phone Start(int widthPixels = 1080, int heightPixels = 1920)
        {
            var phone = new Phone(widthPixels, heightPixels);
            phone.LoadApplication();
            return phone;
        }

        /// <summary>
        /// The cast throws unless MainPage is a NavigationPage.
        /// </summary>
        public static NavigationPage Navigation(this Phone phone) => (NavigationPage)phone.App.MainPage;

        public static TemplatePage Home(this Phone phone) => (TemplatePage)phone.Navigation().RootPage;

        /// <summary>
        /// The three CollectionViews are found by position in the home StackLayout: kits at 0,
        /// templates at 1, categories at 2, so reordering that layout breaks these helpers.
        /// </summary>
        public static CollectionView KitStrip(this TemplatePage home) => (CollectionView)((StackLayout)home.Content).Children[0];

        public static CollectionView TemplatesList(this TemplatePage home) => (CollectionView)((StackLayout)home.Content).Children[1];

        public static CollectionView Categories(this TemplatePage home) => (CollectionView)((StackLayout)home.Content).Children[2];

        /// <summary>
        /// The items are copied to a list, and the result is -1 when nothing matches.
        /// </summary>
        public static int IndexOf(this ItemsView view, Func<object, bool> match) => view.ItemsSource.Cast<object>().ToList().FindIndex(x => match(x));

        public static void TapKit(this Phone phone, string name)
        {
            var strip = phone.Home().KitStrip();
            phone.Tap(phone.Realize(strip, strip.IndexOf(x => ((TemplateKit)x).Name == name)));
        }

        public static async Task<EditThemplatePage> OpenTemplate(this Phone phone, string kit, string template)
        {
            phone.TapKit(kit);
            var list = phone.Home().TemplatesList();
            phone.Tap(phone.Realize(list, list.IndexOf(x => ((Template)x).Name == template)));
            // Waits until the editor is current and every canvas in CanvasList has a LastFrame, so
            // callers can read rendered bitmaps right away.
            await Until(() => phone.Navigation().CurrentPage is EditThemplatePage editor && editor.Model().CanvasList.Values.All(x => x.LastFrame != null));
            return (EditThemplatePage)phone.Navigation().CurrentPage;
        }

        /// <summary>
        /// The condition is checked before any delay, so a condition that already holds returns at
        /// once; otherwise it polls every 10 ms and throws after 10 seconds.
        /// </summary>
        public static async Task Until(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(10))
                    throw new TimeoutException("The app did not get there.");
                await Task.Delay(10);
            }
        }

        /// <summary>
        /// Pre-order: each logical child comes before its own descendants.
        /// </summary>
        public static IEnumerable<Element> Descendants(this Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(x => new[] { x }.Concat(x.Descendants()));

        /// <summary>
        /// Taps the nearest view, from the label with the text up, that takes taps.
        /// </summary>
        public static void TapText(this Phone phone, Element root, string text)
        {
            // The first label whose text matches exactly; then Parent is followed until a View
            // with gesture recognizers is reached.
            Element element = root.Descendants().OfType<Label>().First(x => x.Text == text);
            while (!(element is View view && view.GestureRecognizers.Count > 0))
                element = element.Parent;
            phone.Tap((View)element);
        }

        public static EditThemeViewModel Model(this EditThemplatePage editor) => (EditThemeViewModel)editor.BindingContext;

        public static List<TouchManipulationBitmap> Elements(this EditThemplatePage editor) => editor.Model().CanvasList.Keys.ToList();

        /// <summary>
        /// A finger on the editor's grid at a point in screen pixels, as the platform sends it.
        /// </summary>
        public static void Touch(this Phone phone, EditThemplatePage editor, long id, TouchActionType type, SKPoint pixels) =>
            phone.Touch((VisualElement)editor.Content, id, type, new Point(pixels.X / phone.Density, pixels.Y / phone.Density));

        /// <summary>
        /// Press sends Pressed then Released with the same id and point; Touch divides screen
        /// pixels by Density, so 540 px at density 2 becomes 270 units.
        /// </summary>
        public static void Press(this Phone phone, EditThemplatePage editor, long id, SKPoint pixels)
        {
            phone.Touch(editor, id, TouchActionType.Pressed, pixels);
            phone.Touch(editor, id, TouchActionType.Released, pixels);
        }

        public static string Folder(string name)
        {
            // A GUID suffix gives each call its own folder under the temp path, so tests never
            // share files.
            var folder = Path.Combine(Path.GetTempPath(), "instatemplate-tests", name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string WritePicture(string folder, string name, SKColor color)
        {
            // A 40x60 PNG filled with one colour, written under the given name; the full path is
            // returned.
            using (var bitmap = new SKBitmap(40, 60))
            {
                bitmap.Erase(color);
                using (var data = bitmap.Encode(SKEncodedImageFormat.Png, 100))
                    File.WriteAllBytes(Path.Combine(folder, name), data.ToArray());
            }
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// Integer halves, so a 40x60 bitmap is sampled at (20,30).
        /// </summary>
        public static SKColor CenterPixel(this SKBitmap bitmap) => bitmap.GetPixel(bitmap.Width / 2, bitmap.Height / 2);

        /// <summary>
        /// Each colour channel may differ by up to 7, and alpha is not compared.
        /// </summary>
        public static bool Near(SKColor expected, SKColor actual) =>
            Math.Abs(expected.Red - actual.Red) < 8 && Math.Abs(expected.Green - actual.Green) < 8 && Math.Abs(expected.Blue - actual.Blue) < 8;
    }
}
