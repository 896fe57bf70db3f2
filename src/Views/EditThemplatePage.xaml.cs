/*
 * Builds an editable story template on screen from a Template's elements and exports the result as
 * an image. InitializeBitmaps turns each element into a TouchManipulationBitmap scaled to fit the
 * page. InitializeCanvas then gives each one its own SKCanvasView in templateView, and PaintCanvas
 * draws it as a picture, a text, a coloured block or a photo slot. Touches go from
 * OnTouchEffectAction to TouchActionsAsync once per canvas; a press claims one bitmap per touch id
 * in bitmapDictionary, and that bitmap then gets the finger's moves and release. OnDownloadClicked
 * hides editing marks, captures templateView, crops it to the background element and shares or
 * saves it.
 */
using InstaTemplate.Controls;
using InstaTemplate.DependencyService;
using InstaTemplate.Helpers;
using InstaTemplate.Models;
using InstaTemplate.ViewModels;
using Microsoft.AppCenter.Analytics;
using Rg.Plugins.Popup.Services;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Topten.RichTextKit;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using static Xamarin.Essentials.Permissions;

namespace InstaTemplate.Views
{
    [DesignTimeVisible(false)]
    public partial class EditThemplatePage : ContentPage
    {
        /// <summary>
        /// The template being edited; its Name goes into every analytics event this page sends.
        /// </summary>
        Template template;
		EditThemeViewModel editThemplateViewModel;
		Frame currentSelectedFrame;
		/// <summary>
		/// One TouchManipulationBitmap per template element, in template order; the rest of the
		/// page finds an entry by matching both Bitmap and Rect.
		/// </summary>
		List<TouchManipulationBitmap> bitmapCollection = new List<TouchManipulationBitmap>();
		/// <summary>
		/// Touch id to the bitmap that claimed the press, so Moved and Released events for that id
		/// reach it even when they are delivered through another canvas.
		/// </summary>
		Dictionary<long, TouchManipulationBitmap> bitmapDictionary = new Dictionary<long, TouchManipulationBitmap>();
        bool isSelected;
        Frame selectedFrame;
        /// <summary>
        /// Photo slot most recently pressed; the cross button, the picker and the gallery strip all
        /// act on it, and it stays null until a slot is pressed.
        /// </summary>
        TouchManipulationBitmap selectedBitmap;
        /// <summary>
        /// True only while one OnTouchEffectAction call runs, and only when some text was already
        /// in edit mode before that event; it stops the press from also opening the colour popup.
        /// </summary>
        bool isEditTestModeOn = false;
        IMediaService mediaService;

        /// <summary>
        /// The binding context is set before InitializeComponent so XAML bindings resolve against
        /// the view model. InitializeBitmaps must run before InitializeCanvas, which reads
        /// bitmapCollection; both need an element marked as background, because First throws
        /// InvalidOperationException when there is none.
        /// </summary>
        public EditThemplatePage(Template selectedTemplate)
        {
            mediaService = Xamarin.Forms.DependencyService.Get<IMediaService>();
            editThemplateViewModel = new EditThemeViewModel(mediaService)
            {
                EditTemplateScale = 0.9
            };
            BindingContext = editThemplateViewModel;
            InitializeComponent();
            template = selectedTemplate;
            template.Name = "test";
            InitializeBitmaps();
			InitializeCanvas();
        }

        /// <summary>
        /// Empties the selected photo slot. The placeholder goes back in and the pan or zoom matrix
        /// returns to identity, so the slot again counts as unfilled (Bitmap equals DefaultBitmap).
        /// Then every canvas is redrawn, not just the slot's own.
        /// </summary>
        void CrossButtonClicked(object sender, EventArgs e) 
        {
            var index = bitmapCollection.FindIndex(x => x.Bitmap.Equals(selectedBitmap.Bitmap) && x.Rect.Equals(selectedBitmap.Rect));
            Analytics.TrackEvent("CrossButton is clicked", new Dictionary<string, string> { [template.Name] = index.ToString() });
            selectedBitmap.Matrix = SKMatrix.MakeIdentity();
            selectedBitmap.Bitmap = selectedBitmap.DefaultBitmap;
            selectedBitmap.IsHighlited = false;
            bitmapCollection[index] = selectedBitmap;
            crossButtonFrame.IsVisible = false;
			foreach (var canvas in editThemplateViewModel.CanvasList)
			{
                canvas.Value.InvalidateSurface();
			}
		}

		/// <summary>
		/// Creates one transparent SKCanvasView per bitmap in templateView and records the pair in
		/// CanvasList, which the touch and redraw code use from then on.
		/// </summary>
		void InitializeCanvas()
		{
            var background = bitmapCollection.First(x => x.IsBackground);

            editThemplateViewModel.CanvasList = new Dictionary<TouchManipulationBitmap, SKCanvasView>();
            foreach (var bitmap in bitmapCollection)
            {
                var canvasView = new SKCanvasView();
                // The constraints are lambdas, so position and size are re-read from bitmap.Rect
                // on each layout pass rather than fixed here.
                templateView.Children.Add(canvasView,
                    Constraint.RelativeToParent((parent) => bitmap.Rect.Left),
                    Constraint.RelativeToParent((parent) => bitmap.Rect.Top),
                    Constraint.RelativeToParent((parent) => bitmap.Rect.Width),
                    Constraint.RelativeToParent((parent) => bitmap.Rect.Height)
                    );
                canvasView.BackgroundColor = Color.Transparent;
                // A foreach variable is fresh on each iteration, so each handler closes over its
                // own bitmap and every canvas paints only its own element.
                canvasView.PaintSurface += (sender, e) => PaintCanvas(sender, e, bitmap);
                editThemplateViewModel.CanvasList.Add(bitmap, canvasView);
            }
		}


		void EditorCompleted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the entry's new text into the bitmap being edited. A bitmap matches only if it is
        /// in edit mode and its text equals the entry's previous text. For example, an edited
        /// "Sale" becomes "Sale!" when a character is typed, while another "Sale" that is not in
        /// edit mode is left alone.
        /// </summary>
        void EditorTextChanged(object sender, TextChangedEventArgs e)
        {
            string oldText = e.OldTextValue;
            string newText = e.NewTextValue;
            Analytics.TrackEvent("Text is changed", new Dictionary<string, string> { [template.Name] = newText });
            foreach (var bitmap in bitmapCollection)
            {
                if (bitmap.Text != null && bitmap.Text.Equals(oldText) && bitmap.IsEditTextMode)
                {
                    bitmap.Text = newText;
                }
            }
			foreach (var canvas in editThemplateViewModel.CanvasList)
			{
				canvas.Value.InvalidateSurface();
			}
		}

        /// <summary>
        /// Draws one element on its own canvas. The branches are tried in order and only one runs,
        /// so a text element with a coloured background draws only its text. A text of "-" counts
        /// as no text.
        /// </summary>
        void PaintCanvas(object sender, SKPaintSurfaceEventArgs e, TouchManipulationBitmap _bitmap)
        {
            var canvas = e.Surface.Canvas;
            canvas.Save();
            canvas.Clear();

            // Any element flagged IsPictire takes this branch, whatever IsDefaultBitmapDrawable
            // holds, so pictures stay visible during export.
            if ((_bitmap.IsPictire && _bitmap.IsDefaultBitmapDrawable) || (_bitmap.IsPictire))
            {
                using (var paint = new SKPaint())
                    _bitmap.PaintPicture(canvas, paint);

            }
            else if (_bitmap.Text != null && _bitmap.Text != "-")
            {
                // In edit mode the caret sits after the last character; for "Sale", CaretPosition
                // is 4.
                var tp = new TextPresenter(_bitmap);
                if (_bitmap.IsEditTextMode)
                {
                    tp.ShowCaret = true;
                    tp.RenderCaret = true;
                    tp.CaretPosition = _bitmap.Text.Length;
                    tp.CaretFrameCount = _bitmap.Text.Length-1;
                    tp.SelectionStart = 0;
                    _bitmap.DrawText(canvas, _bitmap.Text, _bitmap.TextX, _bitmap.TextY, tp, true);
                }
                else if (_bitmap.IsTextRemoved)
                {
                    // A removed text is cleared on the first canvas key whose text matches this
                    // one; keys without text never match.
                    editThemplateViewModel.CanvasList.First(x => _bitmap.Text.Equals(x.Key.Text)).Key.Text = string.Empty;
                }
                else
                    _bitmap.DrawText(canvas, _bitmap.Text, _bitmap.TextX, _bitmap.TextY, tp, true);
            }
            else if (_bitmap.IsBackground || (!_bitmap.IsBackground && !_bitmap.BackgroundColor.Equals(SKColors.Transparent)))
            {
                // A background element is filled with its BackgroundColor even when that colour is
                // transparent; any other element reaches this branch only with a non-transparent
                // colour.
                using (var paint = new SKPaint())
                {
                    paint.Color = _bitmap.BackgroundColor;
                    _bitmap.PaintRect(canvas, paint);
                }
            }
            else if (_bitmap.IsDefaultBitmapDrawable)
            {
                // Photo slots end up here; OnDownloadClicked clears IsDefaultBitmapDrawable on
                // slots still showing their placeholder, so those draw nothing in the capture.
                using (var paint = new SKPaint())
                {
                    _bitmap.Paint(canvas, paint);
                    canvas.SaveLayer(paint);
                }
                if (_bitmap.IsHighlited && _bitmap.HasHighlit)
                {
                    // A dashed black outline 5 units wide, 10 units drawn and 10 skipped; the
                    // phase of 20 is one whole dash period. DstOver places it behind what is
                    // already drawn.
                    using (var paint = new SKPaint
                    {
                        BlendMode = SKBlendMode.DstOver,
                        Style = SKPaintStyle.Stroke,
                        StrokeWidth = 5,
                        Color = SKColors.Black,
                        StrokeCap = SKStrokeCap.Butt,
                        PathEffect = SKPathEffect.CreateDash(new float[] { 10, 10 }, 20f)
                    })
                        _bitmap.PaintHighlight(canvas, paint);
                }
            }
        }
        /// <summary>
        /// Offers each event to every canvas, walking CanvasList from its last entry to its first.
        /// Once a bitmap claims the id in bitmapDictionary, the checks run by later canvases skip
        /// that press.
        /// </summary>
        void OnTouchEffectAction(object sender, TouchActionEventArgs args)
        {
            if (editThemplateViewModel.CanvasList.Keys.Any(x => x.IsEditTextMode))
				isEditTestModeOn = true;
            for (int i = editThemplateViewModel.CanvasList.Keys.Count; i > 0; i--)
            {
                TouchActionsAsync(sender, args, editThemplateViewModel.CanvasList.ElementAt(i - 1).Value, editThemplateViewModel.CanvasList.ElementAt(i - 1).Key);
            }
            // Every canvas has seen the lifted finger, so its id is free for the next press.
            if (args.Type == TouchActionType.Released || args.Type == TouchActionType.Cancelled)
                bitmapDictionary.Remove(args.Id);
			bool isHighlight = editThemplateViewModel.CanvasList.Any(x => x.Key.IsHighlited == true);
			isEditTestModeOn = false;
        }

		/// <summary>
		/// Calls Focus again every 100 ms and returns only once the entry reports IsFocused; the
		/// caller starts it without awaiting.
		/// </summary>
		async Task FocusEditorAsync()
		{
			while (!entry.IsFocused)
			{
				entry.Focus();
				await Task.Delay(100);
			}
		}

		async Task UnfocusEditorAsync()
		{
			while (entry.IsFocused)
			{
				entry.Unfocus();
				await Task.Delay(100);
			}
		}

		/// <summary>
		/// Handles one touch event for one canvas and its bitmap. On Pressed, three independent
		/// checks decide whether the press fills or drags a photo slot, edits or removes a text, or
		/// recolours a block. Claiming the id stops the later checks, in this call and in the
		/// following canvases, from taking the same press.
		/// </summary>
		void TouchActionsAsync(object sender, TouchActionEventArgs args, SKCanvasView canvasView, TouchManipulationBitmap bitmap)
        {
            Point pt = args.Location;
            // Scales the touch location from view units to canvas pixels by this canvas's own
            // ratio: on a canvas 360 units wide backed by 1080 pixels, x = 100 becomes 300. The
            // point is not shifted by the canvas's position.
            SKPoint point = new SKPoint((float)(canvasView.CanvasSize.Width * pt.X / canvasView.Width),
                               (float)(canvasView.CanvasSize.Height * pt.Y / canvasView.Height));

            switch (args.Type)
            {
                case TouchActionType.Pressed:
                    bitmap.IsHighlited = false;

                    if (bitmap.HitTest(point) && bitmap.BackgroundColor.Equals(SKColors.Transparent) && !bitmap.IsPictire && !bitmap.IsBackground)
                    {
                        if (bitmap.RectForDrawing.Contains(point) && !bitmapDictionary.Keys.Any(x => x.Equals(args.Id)))
                        {
                            if ((bitmap.Text== null || bitmap.Text == "-") 
                               )
                            {
                                var bitmapIndex = bitmapCollection.FindIndex(x => x.Bitmap.Equals(bitmap.Bitmap) && x.Rect.Equals(bitmap.Rect));
                                Analytics.TrackEvent("Bitmap is pressed", new Dictionary<string, string> { [template.Name] = bitmapIndex.ToString() });
                                bitmap.IsHighlited = !bitmap.IsHighlited;

                                selectedBitmap = bitmap;
                                // A Bitmap that is still the same object as DefaultBitmap marks an
                                // unfilled slot. Such a press opens the photo picker, which runs
                                // on without being awaited.
                                if (bitmap.DefaultBitmap.Equals(bitmap.Bitmap))
                                {
                                    OnImageSelected();
                                }

                                if (currentSelectedFrame != null)
                                    currentSelectedFrame.BackgroundColor = Color.Transparent;

                                bitmapDictionary.Add(args.Id, bitmap);

                                if (!bitmap.DefaultBitmap.Equals(bitmap.Bitmap))
                                {
                                    bitmap.ProcessTouchEvent(args.Id, args.Type, point);
                                    // Margins are in device-independent units, so pixel values are
                                    // divided by the density. On a display 1080 pixels wide at
                                    // density 3, a slot 900 wide starting at 90 gives a right
                                    // margin of (1080 - 900 - 90) / 3 = 30 plus CrossButtonX. A
                                    // top of 300 gives 100 plus CrossButtonY.
                                    crossButtonFrame.Margin = new Thickness(0, bitmap.RectForDrawing.Top / DeviceDisplay.MainDisplayInfo.Density + bitmap.CrossButtonY,
                                                    (DeviceDisplay.MainDisplayInfo.Width - bitmap.RectForDrawing.Width - bitmap.RectForDrawing.Left) / DeviceDisplay.MainDisplayInfo.Density + bitmap.CrossButtonX, 0);
                                    crossButtonFrame.IsVisible = true;
                                }
                            }
                        }
                    }

                    // Text elements. HitTest with (false, true) selects removal and with (true,
                    // false) selects editing; any other hit on the element turns its edit mode
                    // off.
                    if (bitmap.HitTest(point) && bitmap.Text != null && bitmap.Text != "-" && !bitmapDictionary.Keys.Any(x => x.Equals(args.Id)) && !bitmap.IsPictire && !bitmap.IsBackground )
                    {
                        if (bitmap.HitTest(point, false, true))
                        {
                            bitmap.IsTextRemoved = true;
                            bitmap.IsEditTextMode = false;
                            bitmap.Text = string.Empty;
                        }
                        else if (bitmap.HitTest(point, true, false))
                        {
                            var bitmapIndex = bitmapCollection.FindIndex(x => x.Bitmap.Equals(bitmap.Bitmap) && x.Rect.Equals(bitmap.Rect));
                            Analytics.TrackEvent("Text is pressed", new Dictionary<string, string> { [template.Name] = bitmap.Text });
                            if (!bitmapDictionary.Keys.Any(x => x.Equals(args.Id)))
                            {
                                bitmapDictionary.Add(args.Id, bitmap);
                                bitmap.ProcessTouchEvent(args.Id, args.Type, point);
                            }
                            editThemplateViewModel.CanvasList.ForEach(x => x.Key.IsEditTextMode = false);
                            bitmap.IsEditTextMode = true;
                            FocusEditorAsync();
                            // A text still equal to its template default is cleared so typing
                            // starts empty; a text the user already changed is loaded into the
                            // entry as it is.
                            if (bitmap.Text.Equals(bitmap.DefaultText))
                                bitmap.Text = string.Empty;
                            entry.Text = bitmap.Text;
                        }
                        else
                            bitmap.IsEditTextMode = false;
                    }

                    // Coloured blocks: a hit on a non-picture element with a non-transparent
                    // colour and no text opens the colour popup. The background element qualifies
                    // when it has a colour.
                    if (bitmap.HitTest(point))
                    {
                        if (!bitmap.BackgroundColor.Equals(SKColors.Transparent) && !bitmap.IsPictire)
                        {
                            if (bitmap.RectForDrawing.Contains(point) && !bitmapDictionary.Keys.Any(x => x.Equals(args.Id)))
                            {
                                if (bitmap.Text == null || bitmap.Text == "-")
                                {
                                    if (!isEditTestModeOn)
                                    {
                                        var bitmapIndex = bitmapCollection.FindIndex(x => x.Bitmap.Equals(bitmap.Bitmap) && x.Rect.Equals(bitmap.Rect));
                                        Analytics.TrackEvent("Background is pressed to change a color", new Dictionary<string, string> { [template.Name] = bitmapIndex.ToString() });
                                        string param = string.Empty;
                                        ChangeColorPopUp page = new ChangeColorPopUp();
                                        bitmapDictionary.Add(args.Id, bitmap);
                                        // The popup reports a colour string; SKColor.Parse turns
                                        // it into the block's new BackgroundColor, and then only
                                        // this block's canvas is redrawn.
                                        page.Action += (sender1, stringParameter) =>
                                        {
                                            param = stringParameter;
                                            var color = SKColor.Parse(stringParameter);
                                            editThemplateViewModel.CanvasList.Keys.First(x => x.Equals(bitmap)).BackgroundColor = color;
                                            canvasView.InvalidateSurface();
                                        };
                                        PopupNavigation.Instance.PushAsync(page);
                                    }
                                }
                            }
                        }
                    }
                    canvasView.InvalidateSurface();
                    break;

                // The bitmap that claimed the id is looked up in bitmapDictionary rather than
                // taken from this canvas. The move is forwarded when that bitmap holds a user
                // photo, or when this canvas's own bitmap is in text-edit mode.
                case TouchActionType.Moved:
                    if (bitmapDictionary.ContainsKey(args.Id))
                    {
                        var bitmapForChange = bitmapDictionary[args.Id];
                        if (!bitmapForChange.DefaultBitmap.Equals(bitmapForChange.Bitmap) || bitmap.IsEditTextMode)
                        {
                            bitmapForChange.ProcessTouchEvent(args.Id, args.Type, point);
                            canvasView.InvalidateSurface();
                        }
                    };
                    break;
                
                // Uses the same test as Moved. When the test fails the id stays claimed here, but
                // OnTouchEffectAction frees it once every canvas has seen the event.
                case TouchActionType.Released:
                case TouchActionType.Cancelled:
                    if (bitmapDictionary.ContainsKey(args.Id))
                    {
                        var bitmapForChange = bitmapDictionary[args.Id];
                        if (!bitmapForChange.DefaultBitmap.Equals(bitmapForChange.Bitmap) || bitmap.IsEditTextMode)
                        {
                            bitmapForChange.ProcessTouchEvent(args.Id, args.Type, point);
                            bitmapDictionary.Remove(args.Id);
                            canvasView.InvalidateSurface();
                        }
                    };
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The background element's width and height give the design size. Each element is scaled
        /// by one fit factor and centred twice: against the page for Rect, which places the canvas
        /// views, and against the screen for RectForDrawing, which hit tests, the cross button and
        /// the export crop use.
        /// </summary>
        void InitializeBitmaps()
        {
			int topCroptBarHeight = 0;

			SKRect area = new SKRect(0, topCroptBarHeight, (float)Application.Current.MainPage.Width, (float)Application.Current.MainPage.Height - topCroptBarHeight);
			SKRect previewArea = new SKRect(0, topCroptBarHeight, (float)App.ScreenWidth, (float)App.ScreenHeight - topCroptBarHeight);

			var bitmapFromJson = template.TemplateElements.First(x => x.IsBackground);
			var my = new SKRect(0, 0, bitmapFromJson.Width, bitmapFromJson.Height);

			foreach (var tItem in template.TemplateElements)
			{
				// Taking the smaller ratio keeps the aspect ratio: for an area of 400 by 800 and a
				// design of 1080 by 1920, the ratios are 0.370 and 0.417, so 0.370 is used.
				var ratio = (float)(Math.Min(area.Width / my.Width, area.Height / my.Height));
				var viewScale = ratio;

				SKBitmap img;
				// Sources containing "https" are downloaded through IHttpService and decoded from
				// the returned bytes; any other source is loaded as a resource looked up through
				// the FillRectanglePage type.
				if (tItem.ImageSource.Contains("https"))
				{
					string path = tItem.ImageSource;
					using (var web = new MemoryStream(Xamarin.Forms.DependencyService.Get<IHttpService>().GetByteArrayAsync(path)))
					{
						web.Seek(0, SeekOrigin.Begin);
						img = SKBitmap.Decode(web);
						web.Close(); web.Dispose();
					}
				}
				else
				{
					img = BitmapExtensions.LoadBitmapResource(typeof(FillRectanglePage), tItem.ImageSource);
				}

				// Letterbox offset plus scaled position. In the example, the scaled height is 1920
				// × 0.370 ≈ 711, leaving (800 − 711) / 2 ≈ 44 above, so an element at Top 100
				// lands at 44 + 37 = 81. Left gets no offset because the width fills the area.
				var left = (((float)area.Width - (my.Width * ratio)) / 2) + (tItem.Left * ratio);
				var top = (((float)area.Height - (my.Height * ratio)) / 2) + (tItem.Top * ratio);
				var right = (((float)area.Width - (my.Width * ratio)) / 2) + ((tItem.Left + tItem.Width) * ratio);
				var bottom = (((float)area.Height - (my.Height * ratio)) / 2) + ((tItem.Top + tItem.Height) * ratio);
				var rect = new SKRect(left, top, right, bottom);
				var matrix = SKMatrix.MakeIdentity();

				var previewRatio = (float)(Math.Min(previewArea.Width / my.Width, previewArea.Height / my.Height));
				var previewLeft = (((float)previewArea.Width - (my.Width * previewRatio)) / 2) + (tItem.Left * previewRatio);
				var previewTop = (((float)previewArea.Height - (my.Height * previewRatio)) / 2) + (tItem.Top * previewRatio);
				var previewRight = (((float)previewArea.Width - (my.Width * previewRatio)) / 2) + ((tItem.Left + tItem.Width) * previewRatio);
				var previewBottom = (((float)previewArea.Height - (my.Height * previewRatio)) / 2) + ((tItem.Top + tItem.Height) * previewRatio);
				var previewRect = new SKRect(previewLeft, previewTop, previewRight, previewBottom);

				// Bitmap and DefaultBitmap start as the same object, and the page treats that
				// equality as "slot not filled". Colours that are empty or "-" become transparent.
				// Text position and size are multiplied by half the density, so a size of 40
				// becomes 60 at density 3.
				var bm = new TouchManipulationBitmap(img)
				{
					Matrix = matrix,
					Rect = rect,
					RectForDrawing = previewRect,
					Bitmap = img,
					DefaultBitmap = img,
					Scale = (float)viewScale,
					IsBackground = tItem.IsBackground,
					BackgroundColor =
					(string.IsNullOrEmpty(tItem.BackgroundColour) || tItem.BackgroundColour.Equals("-")) ?
					SKColors.Transparent : SKColor.Parse(tItem.BackgroundColour),
					IsPictire = tItem.IsPicture,
					IsDefaultBitmapDrawable = true,
					Rotate = tItem.Rotate,
					ClipPath = tItem.ClipPath,
					HasHighlit = tItem.HasHighlit,
					CrossButtonX = tItem.CrossButtonX,
					CrossButtonY = tItem.CrossButtonY,
					Text = tItem.Text,
					DefaultText = tItem.Text,
					TextColour =
					(string.IsNullOrEmpty(tItem.TextColour) || tItem.TextColour.Equals("-")) ?
					SKColors.Transparent : SKColor.Parse(tItem.TextColour),
					TextFontFamily = tItem.TextFontFamily,
					TextX = (int)(tItem.TextX * DeviceDisplay.MainDisplayInfo.Density / 2),
					TextY = (int)(tItem.TextY * DeviceDisplay.MainDisplayInfo.Density / 2),
					TextSize = (int)(tItem.TextSize * DeviceDisplay.MainDisplayInfo.Density / 2),
					TextAlignment = (tItem.TextAlignment == 1) ? Topten.RichTextKit.TextAlignment.Center : Topten.RichTextKit.TextAlignment.Center
				};
				bitmapCollection.Add(bm);
			}
		}

		/// <summary>
		/// A picked photo replaces selectedBitmap's image with a reset matrix and shows the cross
		/// button. A cancelled pick (null stream) only removes the highlight. The slot is then
		/// written back at the index found before the picker opened, and every canvas is redrawn.
		/// </summary>
		async Task OnImageSelected()
		{
			var index = bitmapCollection.FindIndex(x => x.Bitmap.Equals(selectedBitmap.Bitmap) && x.Rect.Equals(selectedBitmap.Rect));
			Analytics.TrackEvent("Image is selected", new Dictionary<string, string> { [template.Name] = index.ToString() });
			using (var stream = await Xamarin.Forms.DependencyService.Get<IMediaLibraryService>().PickPhotoAsync())
			{
				if (stream != null)
				{
					crossButtonFrame.Margin = new Thickness(0, selectedBitmap.RectForDrawing.Top / DeviceDisplay.MainDisplayInfo.Density + selectedBitmap.CrossButtonY,
														(DeviceDisplay.MainDisplayInfo.Width - selectedBitmap.RectForDrawing.Width - selectedBitmap.RectForDrawing.Left) / DeviceDisplay.MainDisplayInfo.Density + selectedBitmap.CrossButtonX, 0);
					crossButtonFrame.IsVisible = true;
					selectedBitmap.Bitmap = SKBitmap.Decode(stream);
					selectedBitmap.Matrix = SKMatrix.MakeIdentity();
				}
				else
				{
					selectedBitmap.IsHighlited = false;
				}
				stream?.Close(); stream?.Dispose();
			}
			bitmapCollection[index] = selectedBitmap;
			foreach (var canvas in editThemplateViewModel.CanvasList)
			{
				canvas.Value.InvalidateSurface();
			}
		}


		/// <summary>
		/// A tap on a gallery item moves or toggles the white highlight among the item frames, then
		/// decodes the tapped file into the selected photo slot with its matrix reset.
		/// </summary>
		void ImageTapped(object sender, EventArgs e)
        {
            var stack = (StackLayout)sender;
            var grid = (Grid)stack.Children[0];
            
            selectedFrame = (Frame)grid.Children[1];
            var path = (MediaAsset)((TappedEventArgs)e).Parameter;

            // A tap on a different frame takes the highlight from the current one. Tapping the
            // current frame again flips it between white and transparent, and the very first tap
            // just highlights.
            if (currentSelectedFrame != null)
            {
                if (selectedFrame != currentSelectedFrame)
                {
                    selectedFrame.BackgroundColor = Color.White;

                    currentSelectedFrame.BackgroundColor = Color.Transparent;
                    currentSelectedFrame = selectedFrame;
                    isSelected = true;
                }
                else
                {
                    if (selectedFrame.BackgroundColor == Color.White)
                    {
                        selectedFrame.BackgroundColor = Color.Transparent;
                        currentSelectedFrame = selectedFrame;
                        isSelected = false;
                    }
                    else
                    {
                        selectedFrame.BackgroundColor = Color.White;
                        isSelected = true;
                    }
                }
            }
            else
            {
                selectedFrame.BackgroundColor = Color.White;
                currentSelectedFrame = selectedFrame;
                isSelected = true;
            }
            
			// Until a slot has been pressed there is no slot to fill.
			if (selectedBitmap == null)
				return;
			var index = bitmapCollection.FindIndex(x => x.Bitmap.Equals(selectedBitmap.Bitmap) && x.Rect.Equals(selectedBitmap.Rect));
			using (var stream = new SKFileStream(path.Path))
            {
                selectedBitmap.Bitmap = SKBitmap.Decode(stream);
                selectedBitmap.Matrix = SKMatrix.MakeIdentity();

                stream.Dispose();
            }
			bitmapCollection[index] = selectedBitmap;
			foreach (var canvas in editThemplateViewModel.CanvasList)
			{
				canvas.Value.InvalidateSurface();
			}
		}

		/// <summary>
		/// Strips editing marks, captures templateView, crops it to the background element, writes
		/// it as a JPEG and opens the share sheet. When no crop can be made, the uncropped capture
		/// is saved to the photo library instead. Afterwards placeholders are drawn again, but
		/// highlights and edit mode stay cleared.
		/// </summary>
		public async void OnDownloadClicked(object sender, EventArgs e)
        {
			List<TouchManipulationBitmap> bitmaps = new List<TouchManipulationBitmap>();
			Analytics.TrackEvent("Download story", new Dictionary<string, string> { ["Template"] = template.Name });


			// Unfilled slots stop drawing their placeholder so they come out empty, and texts
			// leave edit mode so no caret is captured.
			foreach (var bitmap in editThemplateViewModel.CanvasList)
			{
				if (bitmap.Key.DefaultBitmap.Equals(bitmap.Key.Bitmap))
				{
					bitmap.Key.IsDefaultBitmapDrawable = false;
				}
				if (bitmap.Key.IsHighlited)
				{
					bitmap.Key.IsHighlited = false;
				}
				bitmap.Key.IsEditTextMode = false;
				bitmap.Value.InvalidateSurface();
				bitmaps.Add(bitmap.Key);
			}
			crossButtonFrame.IsVisible = false;

            
            var photo = Xamarin.Forms.DependencyService.Get<IViewImageProvider>().GetViewImage(templateView);

            string filePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            var now = DateTime.Now;
            var result = $"{now.Year:D4}{now.Month:D2}{now.Day:D2}-{now.Hour:D2}{now.Minute:D2}{now.Second:D2}{now.Millisecond:D3}";
            filePath = filePath + result;

			SKBitmap screenshot;
			
            using (var web = new MemoryStream(photo))
            {
                web.Seek(0, SeekOrigin.Begin);
                screenshot = SKBitmap.Decode(web);
                web.Close(); web.Dispose();
            }
			SKImage image = SKImage.FromBitmap(screenshot);
			
			var backgroundItem = bitmapCollection.First(y => y.IsBackground);
			var rect = backgroundItem.RectForDrawing;
			SKRectI outRect = new SKRectI((int)rect.Left, (int)rect.Top, (int)rect.Right, (int)rect.Bottom);

			// When Subset returns null, no part of the capture can be cropped, so the full capture
			// is saved as a PNG.
			SKImage image1 = image.Subset(outRect);
			if (image1 == null)
			{
				await Xamarin.Forms.DependencyService.Get<IMediaLibraryService>().SavePhotoAsync(photo, "ALSATEC", result + ".png");
				await Application.Current.MainPage.DisplayAlert("Image saved",
					"Your image has been saved to your photos.", "Ok");
			}
			else
			{
				using (var stream = new MemoryStream(photo))
				{
					var bitmap1 = SKBitmap.Decode(stream);
					var image3 = SKImage.FromBitmap(bitmap1);
					var image2 = image3.Subset(outRect);
					using (var data = image2.Encode(SKEncodedImageFormat.Jpeg, 100))
					{
						var pictures = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ALSATEC");
						Directory.CreateDirectory(pictures);
						filePath = pictures + "/" + result + ".jpeg";
						using (var strm = File.OpenWrite(filePath))
						{
							data.SaveTo(strm);
							strm.Close(); strm.Dispose();
						}
						data.Dispose();
					}
					stream.Close(); stream.Dispose();
				}
				// The share sheet is requested on the main thread, and the handler goes on to
				// restore placeholders without waiting for it.
				Device.BeginInvokeOnMainThread(async () =>
				{
					await Xamarin.Essentials.Share.RequestAsync(new ShareFileRequest()
					{
						File = new ShareFile(filePath)
					});
				});
			}
			foreach (var bitmap in editThemplateViewModel.CanvasList)
			{
				bitmap.Key.IsDefaultBitmapDrawable = true;
				bitmap.Value.InvalidateSurface();
			}
        }
    }
}
