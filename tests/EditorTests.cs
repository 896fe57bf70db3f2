/*
 * Drives the template editor through the Phone helper. Each test opens a template from the home
 * page and acts on it with presses, multi-finger touches and taps at canvas-pixel points. It then
 * checks the edited elements, the popup stack, the share requests or the saved files. Most tests
 * start from OpenClassic2, and ChooseSwatch goes from a colour area through the colour popup to a
 * swatch tap. The second argument of Press and Touch is a finger id, so a Pressed, Moved and
 * Released sequence with one id is one finger's path.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DLToolkit.Forms.Controls;
using InstaTemplate.Controls;
using InstaTemplate.Models;
using InstaTemplate.Views;
using Platform;
using Rg.Plugins.Popup.Services;
using SkiaSharp;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace InstaTemplate.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// The colour that the third cell of the colour list's first row is expected to apply;
        /// ChooseSwatch taps that cell.
        /// </summary>
        static readonly SKColor Swatch = SKColor.Parse("b4b7ae");

        /// <summary>
        /// Sets the media library's picked photo to a one-colour picture written to the photos
        /// folder, or to null so the picker comes back empty. It then opens Classic 2 and returns
        /// it with its non-background element, which Single requires to be exactly one.
        /// </summary>
        static async Task<(Phone, EditThemplatePage, TouchManipulationBitmap)> OpenClassic2(SKColor? picked)
        {
            var phone = Support.Start();
            phone.MediaLibrary.PickedPhoto = picked.HasValue ? Support.WritePicture(Support.Folder("photos"), "picked.png", picked.Value) : null;
            var editor = await phone.OpenTemplate("Classic", "Classic 2");
            return (phone, editor, editor.Elements().Single(x => !x.IsBackground));
        }

        /// <summary>
        /// Midpoint of the element's drawing rectangle, in the same canvas pixels that Press and
        /// Touch take.
        /// </summary>
        static SKPoint Center(TouchManipulationBitmap element) => new SKPoint(element.RectForDrawing.MidX, element.RectForDrawing.MidY);

        static Frame CrossButton(EditThemplatePage editor) => editor.FindByName<Frame>("crossButtonFrame");

        [Fact]
        public async Task PressingAnEmptySlotFillsItWithThePickedPhoto()
        {
            var (phone, editor, slot) = await OpenClassic2(SKColors.Red);

            phone.Press(editor, 1, Center(slot));

            Assert.Equal(1, phone.MediaLibrary.PickCount);
            Assert.NotSame(slot.DefaultBitmap, slot.Bitmap);
            // The picked picture is a single colour, so its centre pixel shows which file filled
            // the slot.
            Assert.Equal(SKColors.Red, slot.Bitmap.CenterPixel());
            Assert.True(slot.Matrix.IsIdentity);
            Assert.True(CrossButton(editor).IsVisible);
        }

        [Fact]
        public async Task CancellingThePickerLeavesTheSlotEmpty()
        {
            var (phone, editor, slot) = await OpenClassic2(null);

            phone.Press(editor, 1, Center(slot));

            // The picker is still asked once; with no photo the slot keeps its default bitmap and
            // gets neither a highlight nor a cross.
            Assert.Equal(1, phone.MediaLibrary.PickCount);
            Assert.Same(slot.DefaultBitmap, slot.Bitmap);
            Assert.False(slot.IsHighlited);
            Assert.False(CrossButton(editor).IsVisible);
        }

        [Fact]
        public async Task OneFingerMovesAPhotoAndTwoFingersZoomIt()
        {
            var (phone, editor, slot) = await OpenClassic2(SKColors.Red);
            var center = Center(slot);
            // The first press fills and selects the slot, so the touches below act on its photo.
            phone.Press(editor, 1, center);

            // Finger 2 drags by (30, 15); a one-finger drag is a pure translation, so the matrix
            // ends with TransX 30 and TransY 15.
            phone.Touch(editor, 2, TouchActionType.Pressed, center);
            phone.Touch(editor, 2, TouchActionType.Moved, center + new SKPoint(30, 15));
            phone.Touch(editor, 2, TouchActionType.Released, center + new SKPoint(30, 15));
            Assert.Equal(30, slot.Matrix.TransX, 3);
            Assert.Equal(15, slot.Matrix.TransY, 3);

            // Fingers 3 and 4 start 120 apart. Finger 4 moving from +60 to +120 makes them 180
            // apart, and 180 / 120 gives the 1.5 scale checked below.
            phone.Touch(editor, 3, TouchActionType.Pressed, center - new SKPoint(60, 0));
            phone.Touch(editor, 4, TouchActionType.Pressed, center + new SKPoint(60, 0));
            phone.Touch(editor, 4, TouchActionType.Moved, center + new SKPoint(120, 0));
            Assert.Equal(1.5, slot.Matrix.ScaleX, 3);
            Assert.Equal(1.5, slot.Matrix.ScaleY, 3);
            // The pinch scales about the slot's centre, so what the drag brought there stays.
            var size = editor.Model().CanvasList[slot].CanvasSize;
            // The point (w/2 − 30, h/2 − 15) was carried to the centre by the drag, so mapping it
            // through the final matrix must still land on the centre.
            var kept = slot.Matrix.MapPoint(size.Width / 2 - 30, size.Height / 2 - 15);
            Assert.Equal(size.Width / 2, kept.X, 2);
            Assert.Equal(size.Height / 2, kept.Y, 2);
        }

        [Fact]
        public async Task TheCrossEmptiesTheSlot()
        {
            var (phone, editor, slot) = await OpenClassic2(SKColors.Red);
            phone.Press(editor, 1, Center(slot));

            // The cross is shown only once the slot is filled, so the press above must come first.
            phone.Tap(CrossButton(editor));

            Assert.Same(slot.DefaultBitmap, slot.Bitmap);
            Assert.True(slot.Matrix.IsIdentity);
            Assert.False(CrossButton(editor).IsVisible);
        }

        /// <summary>
        /// Finger 0 presses a colour area, which must leave exactly one popup, the colour picker,
        /// on the static PopupNavigation stack. Realizing the first row of its colorList and
        /// tapping that row's third child picks Swatch.
        /// </summary>
        static void ChooseSwatch(Phone phone, EditThemplatePage editor, SKPoint area)
        {
            phone.Press(editor, 0, area);
            var popup = Assert.IsType<ChangeColorPopUp>(PopupNavigation.Instance.PopupStack.Single());
            var row = (Grid)phone.Realize(popup.FindByName<FlowListView>("colorList"), 0);
            phone.Tap((View)row.Children[2]);
        }

        [Fact]
        public async Task PressingAColourAreaRecoloursItWithTheTappedSwatch()
        {
            var (phone, editor, _) = await OpenClassic2(null);
            var background = editor.Elements().Single(x => x.IsBackground);

            ChooseSwatch(phone, editor, new SKPoint(540, 200));

            Assert.Equal(Swatch, background.BackgroundColor);
            // LastFrame is the canvas's last paint at pixel size, so reading the pressed point
            // checks that the repaint used the new colour, not just the property.
            using (var frame = SKBitmap.FromImage(editor.Model().CanvasList[background].LastFrame))
                Assert.Equal(Swatch, frame.GetPixel(540, 200));
        }

        [Fact]
        public async Task TheFirstFingerPressesAgainAfterAColourArea()
        {
            var phone = Support.Start();
            phone.MediaLibrary.PickedPhoto = Support.WritePicture(Support.Folder("photos"), "picked.png", SKColors.Red);
            var editor = await phone.OpenTemplate("Moodboard", "Moodboard 1");
            // In Moodboard 1 the last element is taken as the photo slot, and (540, 100) is
            // expected to be a colour area.
            var slot = editor.Elements().Last();

            ChooseSwatch(phone, editor, new SKPoint(540, 100));
            // The same finger id 0 that pressed the colour area presses the slot; the press must
            // still reach the slot and ask the picker once.
            phone.Press(editor, 0, Center(slot));

            Assert.Equal(1, phone.MediaLibrary.PickCount);
            Assert.Equal(SKColors.Red, slot.Bitmap.CenterPixel());
        }

        [Fact]
        public async Task TextIsEditedTypedAndRemoved()
        {
            var phone = Support.Start();
            // The photo slot before the text leaves its colours and text empty (null).
            var slot = phone.Home().KitStrip().ItemsSource.Cast<TemplateKit>().Single(x => x.Name == "Journal").Templates[0].TemplateElements[1];
            slot.BackgroundColour = slot.TextColour = slot.Text = null;
            var editor = await phone.OpenTemplate("Journal", "Journal 1");
            // The text element is found by its placeholder text, which the first press clears.
            var text = editor.Elements().Single(x => x.Text == "Your story");
            var entry = editor.FindByName<ExtendedEditor>("entry");

            var box = text.RectForTextHiglightDrawing;
            // A point 40 right of the highlight box's left edge and 5 above its bottom enters edit
            // mode, focuses the entry and empties the placeholder.
            phone.Press(editor, 1, new SKPoint(box.Left + 40, box.Bottom - 5));
            Assert.True(text.IsEditTextMode);
            Assert.True(entry.IsFocused);
            Assert.Equal(string.Empty, text.Text);

            // Typing into the entry is mirrored into the element's Text.
            entry.Text = "Hello";
            Assert.Equal("Hello", text.Text);

            // A press on the box just left of the drawn cross edits the text and keeps it.
            phone.Press(editor, 3, new SKPoint(text.RectTextCrossButton.Left - 20, text.RectForTextHiglight.Top + 5));
            Assert.False(text.IsTextRemoved);
            Assert.Equal("Hello", text.Text);

            var cross = text.RectTextCrossButtonDrawing;
            // A press at the centre of the drawn cross removes the text: IsTextRemoved turns on
            // and Text is emptied.
            phone.Press(editor, 2, new SKPoint(cross.MidX, cross.MidY));
            Assert.True(text.IsTextRemoved);
            Assert.Equal(string.Empty, text.Text);
        }

        [Fact]
        public async Task TappingAGalleryThumbnailFillsTheSelectedSlot()
        {
            var phone = Support.Start();
            // The gallery folder holds one blue picture, so the strip's first item is its
            // thumbnail.
            phone.Gallery.Folder = Support.Folder("gallery");
            Support.WritePicture(phone.Gallery.Folder, "blue.png", SKColors.Blue);
            var editor = await phone.OpenTemplate("Classic", "Classic 2");
            var slot = editor.Elements().Single(x => !x.IsBackground);
            // The strip is the only CollectionView among the editor grid's direct children.
            var strip = ((Grid)editor.Content).Children.OfType<CollectionView>().Single();
            // Before a slot is chosen there is nothing to fill.
            phone.Tap(phone.Realize(strip, 0));
            Assert.Same(slot.DefaultBitmap, slot.Bitmap);
            phone.Press(editor, 1, Center(slot));

            var thumbnail = (StackLayout)phone.Realize(strip, 0);
            // The thumbnail's first child grid holds the selection frame as its second child; the
            // frame's background marks whether the thumbnail is chosen.
            var selection = (Frame)((Grid)thumbnail.Children[0]).Children[1];
            phone.Tap(thumbnail);
            Assert.Equal(SKColors.Blue, slot.Bitmap.CenterPixel());
            Assert.Equal(Color.White, selection.BackgroundColor);

            // A second tap on the same thumbnail clears the mark; only the frame colour is checked
            // here.
            phone.Tap(thumbnail);
            Assert.Equal(Color.Transparent, selection.BackgroundColor);
        }

        [Fact]
        public async Task DownloadWritesTheCroppedPictureAndSharesIt()
        {
            // The slot gets the red photo and the background gets Swatch, so both appear at known
            // points of the exported picture.
            var (phone, editor, slot) = await OpenClassic2(SKColors.Red);
            phone.Press(editor, 1, Center(slot));
            ChooseSwatch(phone, editor, new SKPoint(540, 200));

            ((IMenuItemController)editor.ToolbarItems.Single()).Activate();

            // Share.Requests is static and RequestAsync only appends, so a count of 1 is reached
            // only if the list is empty when the test starts. Activate returns nothing to await,
            // so the test polls.
            await Support.Until(() => Share.Requests.Count == 1);
            var file = Share.Requests[0].File.FullPath;
            Assert.Equal(Path.Combine(phone.AppFolder, "Documents", "ALSATEC"), Path.GetDirectoryName(file));
            Assert.EndsWith(".jpeg", file);
            // JPEG is lossy, so the colours below are compared with Support.Near rather than
            // exactly.
            using (var picture = SKBitmap.Decode(file))
            {
                Assert.Equal(1080, picture.Width);
                // Pixels are read at the same coordinates used for the presses, so this also
                // checks that the export keeps the canvas's positions.
                Assert.True(Support.Near(SKColors.Red, picture.GetPixel((int)Center(slot).X, (int)Center(slot).Y)));
                Assert.True(Support.Near(Swatch, picture.GetPixel(540, 200)));
            }
        }

        [Fact]
        public async Task DownloadOutsideTheCaptureSavesToThePhotoLibrary()
        {
            var phone = Support.Start();
            phone.MediaLibrary.Folder = Support.Folder("library");
            // With a screen height of 2400 the download is expected to save a PNG into the
            // library's ALSATEC folder and show an alert instead of sharing.
            App.ScreenHeight = 2400;
            var editor = await phone.OpenTemplate("Classic", "Classic 2");

            ((IMenuItemController)editor.ToolbarItems.Single()).Activate();

            await Support.Until(() => phone.Alerts.Count == 1);
            Assert.Equal("Image saved", phone.Alerts[0].Key);
            Assert.Single(Directory.GetFiles(Path.Combine(phone.MediaLibrary.Folder, "ALSATEC"), "*.png"));
            Assert.Empty(Share.Requests);
        }
    }
}
