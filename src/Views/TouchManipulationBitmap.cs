/*
 * Represents one editable template element, either a bitmap that may be clipped by an SVG path or
 * a block of text, along with the SkiaSharp matrix that places it; it paints the element,
 * hit-tests touches and applies drag and pinch gestures. Touches go from ProcessTouchEvent into
 * touchDictionary and then to Manipulate, which gets a delta matrix from TouchManipulationManager
 * and post-concatenates it onto Matrix. The paint methods reset Rect from the canvas clip bounds,
 * and Manipulate and the screen-mapping helpers read Rect, so a paint call should come first.
 * DrawText stores the highlight and cross-button rectangles that HitTest and HitTextHiglight test
 * against.
 */
using InstaTemplate.Helpers;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using Topten.RichTextKit;
using Topten.RichTextKit.Editor;
using Xamarin.Forms;
using TextAlignment = Topten.RichTextKit.TextAlignment;

namespace InstaTemplate.Views
{
    public class TouchManipulationBitmap
    {
        public SKColor BackgroundColor { get; set; } = SKColors.Transparent;

        /// <summary>
        /// Stores the bitmap and creates a manager in ScaleRotate mode, where one-finger drags only
        /// translate (OneFingerManipulate rotates only in ScaleDualRotate) and two fingers scale
        /// uniformly about the element's centre.
        /// </summary>
        public TouchManipulationBitmap(SKBitmap bitmap)
        {
            this.bitmap = bitmap;
            TouchManager = new TouchManipulationManager { Mode = TouchManipulationMode.ScaleRotate };
        }

        public TouchManipulationManager TouchManager { get; set; }

        /// <summary>
        /// Accumulated gesture transform: Manipulate post-concatenates each touch delta onto it,
        /// Paint and DrawText set it as the canvas matrix, and HitTest and HitTextHiglight invert
        /// it to map touch points back into element space.
        /// </summary>
        public SKMatrix Matrix { get; set; }

        public SKRect CloseButtonRect { get; set; }

        /// <summary>
        /// Overwritten with the canvas's device clip bounds by PaintRect, Paint and PaintPicture;
        /// the screen-mapping helpers, PaintHighlight, the plus icon and Manipulate's scale centre
        /// all read whatever the last paint call stored.
        /// </summary>
        public SKRect Rect { get; set; }

        /// <summary>
        /// Only read in this class: HitTest uses it as the default hit area, and IsCrossHit places
        /// the cross button against its top-right corner.
        /// </summary>
        public SKRect RectForDrawing { get; set; }

        public bool IsBackground { get; set; }

        public bool IsPictire { get; set; }

        public SKColor TextColour { get; set; }

        public string TextFontFamily { get; set; }

        public int TextX { get; set; }

        public int TextY { get; set; }

        public string Text { get; set; }

        public int TextSize { get; set; }

        public TextAlignment TextAlignment { get; set; }

        /// <summary>
        /// When set, PaintText(SKCanvas, bool) outlines GetRichStringHiglight with a dashed line.
        /// </summary>
        public bool IsEditTextMode { get; set; }

        public bool IsTextRemoved { get; set; }

        public string DefaultText { get; set; }

        /// <summary>
        /// Paint draws the plus icon when Bitmap equals this bitmap and IsDefaultBitmapDrawable is
        /// set.
        /// </summary>
        public SKBitmap DefaultBitmap { get; set; }

        public bool IsHighlited { get; set; }

        /// <summary>
        /// Multiplies text coordinates and caret and selection geometry, and, through ScalePaint,
        /// text size and stroke width, in DrawText and GetTextHiglight.
        /// </summary>
        public float Scale { get; set; }

        /// <summary>
        /// In degrees; Paint rotates by this value about the canvas origin after applying Matrix,
        /// and skips the rotation when it is 0.
        /// </summary>
        public float Rotate { get; set; }

        public bool IsDefaultBitmapDrawable { get; set; }

        /// <summary>
        /// SVG path data, where null or "-" means no clip; Paint clips the bitmap to it, and
        /// HitTest requires points to fall inside it.
        /// </summary>
        public string ClipPath { get; set; }

        public bool HasHighlit { get; set; }

        /// <summary>
        /// CrossButtonX and CrossButtonY shift IsCrossHit's 30×30 button area along x and y.
        /// </summary>
        public int CrossButtonX { get; set; }

        public int CrossButtonY { get; set; }

        /// <summary>
        /// Область вокруг textPresenter`a на беге
        /// </summary>
        public SKRect RectForTextHiglight { get; set; }

        /// <summary>
        /// Область вокруг textPresenter`a на Canvas
        /// </summary>
        public SKRect RectForTextHiglightDrawing { get; set; }

        /// <summary>
        /// Крестик для TextPresenter'a на беге
        /// </summary>
        public SKRect RectTextCrossButton { get; set; }

        /// <summary>
        /// Крестик для TextPresenter'a на Canvas
        /// </summary>
        public SKRect RectTextCrossButtonDrawing { get; set; }

        /// <summary>
        /// Maps each active touch id to its previous and new points. Manipulate treats one entry as
        /// a drag and two or more as a pinch, so entries must be removed on Released or Cancelled,
        /// or later gestures are misread.
        /// </summary>
        Dictionary<long, TouchManipulationInfo> touchDictionary = new Dictionary<long, TouchManipulationInfo>();

        SKBitmap bitmap;
        float _screenScale;
        SKMatrix currentTransformMatrix = SKMatrix.MakeIdentity();
        SKPath transformedPath = new SKPath();

        public SKBitmap Bitmap
        {
            get { return bitmap; }
            set { bitmap = value; }
        }

        /// <summary>
        /// Builds a new centred RichTextKit string from the text properties on every call; the
        /// highlight helpers use only its MeasuredWidth and MeasuredHeight.
        /// </summary>
        public RichString GetRichString() =>
            new RichString()
            .Alignment(Topten.RichTextKit.TextAlignment.Center)
            .FontFamily(TextFontFamily)
            .MarginBottom(20)
            .TextColor(TextColour)
            .FontSize(TextSize)
            .Add(Text);

        /// <summary>
        /// Вычисляем RectForTextHiglight на Canvas
        /// </summary>
        public SKRect GetRichStringHiglightForDrawing()
        {
            // Letterbox-fits Rect into the screen: the smaller of the two ratios is used and the
            // leftover space is split evenly. For a 1080×2340 screen and a 540×960 Rect the scale
            // is min(2, 2.4375) = 2 and the margins are 0 and 210, so TextY 50 maps to y = 210 +
            // 40 × 2 = 290. A zero-size Rect makes these ratios divide by zero.
            var screenDrawingArea = new SKRect(0, 0, App.ScreenWidth, App.ScreenHeight);
            var canvasArea = Rect;
            float scaleCanvasBitmap = Math.Min((float)screenDrawingArea.Width / canvasArea.Width, (float)screenDrawingArea.Height / canvasArea.Height);
            // The left edge is the letterbox margin plus TextX less a 10-unit padding, scaled to
            // the screen like the right edge.
            var x = ((float)screenDrawingArea.Width - canvasArea.Width * scaleCanvasBitmap) / 2 + (TextX - 10) * scaleCanvasBitmap;
            var y = ((float)screenDrawingArea.Height - canvasArea.Height * scaleCanvasBitmap) / 2 + (TextY - 10) * scaleCanvasBitmap;
            // The -10 and +10 cancel, so the right edge is TextX plus MeasuredWidth and the bottom
            // edge is TextY plus MeasuredHeight; only the left and top edges carry the padding.
            var x1 = ((float)screenDrawingArea.Width - canvasArea.Width * scaleCanvasBitmap) / 2 + (TextX - 10 + GetRichString().MeasuredWidth + 10) * scaleCanvasBitmap;
            var y1 = ((float)screenDrawingArea.Height - canvasArea.Height * scaleCanvasBitmap) / 2 + (TextY - 10 + GetRichString().MeasuredHeight + 10) * scaleCanvasBitmap;

            return new SKRect(x, y, x1, y1);
        }

        /// <summary>
        /// Вычисляем RectForTextHiglight на Canvas
        /// </summary>
        public SKRect GetTextHiglightForDrawing(int x, int y, int width, int height)
        {
            // Applies the same letterbox fit as GetRichStringHiglightForDrawing, but to an
            // arbitrary int rect, with each element-space offset also divided by App.ScreenScale.
            // DrawText feeds it RectForTextHiglight and RectTextCrossButton, truncated to ints.
            var screenDrawingArea = new SKRect(0, 0, App.ScreenWidth, App.ScreenHeight);
            var canvasArea = Rect;
            float scaleCanvasBitmap = Math.Min((float)screenDrawingArea.Width / canvasArea.Width, (float)screenDrawingArea.Height / canvasArea.Height);
            // Near and far edges alike are scaled and divided by App.ScreenScale; only the near
            // edges carry the 10-unit padding.
            var xOffset = ((float)screenDrawingArea.Width - canvasArea.Width * scaleCanvasBitmap) / 2 + ((float)x - 10) * scaleCanvasBitmap / App.ScreenScale;
            var yOffset = ((float)screenDrawingArea.Height - canvasArea.Height * scaleCanvasBitmap) / 2 + ((float)y - 10) * scaleCanvasBitmap / App.ScreenScale;
            // Here too the right edge works out to x + width and the bottom to y + height, so
            // before scaling the result is 10 units wider and taller than the input. With margin
            // 0, scale 2 and App.ScreenScale 2, x = 100 and width = 200 give a left edge of 90 and
            // a right edge of 300.
            var x1 = ((float)screenDrawingArea.Width - canvasArea.Width * scaleCanvasBitmap) / 2 + ((float)(x - 10) + width + 10) * scaleCanvasBitmap / App.ScreenScale;
            var y1 = ((float)screenDrawingArea.Height - canvasArea.Height * scaleCanvasBitmap) / 2 + ((float)(y - 10) + height + 10) * scaleCanvasBitmap / App.ScreenScale;
            return new SKRect(xOffset, yOffset, x1, y1);
        }

        /// <summary>
        /// Вычисление RectForTextHiglight по RichTextKit
        /// </summary>
        public SKRect GetRichStringHiglight() =>
            new SKRect((float)(TextX - 10), (float)(TextY - 10), TextX + GetRichString().MeasuredWidth + 10, TextY + GetRichString().MeasuredHeight + 10);

        /// <summary>
        /// Builds a rect at the selection start of a new TextPresenter over this element. Its
        /// height is the font's text size and its extent comes from the last line's measured width,
        /// all multiplied by Scale. Text must not be null.
        /// </summary>
        public SKRect GetTextHiglight(bool multiline)
        {
            var textPresenter = new TextPresenter(this);
            int currentPosition = Math.Min(textPresenter.SelectionStart, textPresenter.SelectionEnd);
            // With multiline off, newlines are stripped first, so the split yields one line unless
            // the text contains U+0001, which is also treated as a separator.
            var text = multiline ? Text : Text.Replace("\n", string.Empty);
            var multilineText = text.Split('\n', '\u0001');

            // GetRealPosition turns a character index into the XOffset, YOffset, Line and Column
            // values used here and in DrawText.
            var highlight = textPresenter.GetRealPosition(text, currentPosition, textPresenter.Foreground);

            var highlightRect = SKRect.Create((TextX + highlight.XOffset) * Scale, (TextY + highlight.YOffset) * Scale,
                -textPresenter.Foreground.MeasureText(multilineText.Last()) * Scale,
                textPresenter.Foreground.TextSize * Scale);

            return highlightRect;
        }

        /// <summary>
        /// Outside editor mode, paints Text as a RichTextKit TextDocument at TextX, TextY; in
        /// either mode, IsEditTextMode then adds a dashed outline.
        /// </summary>
        public void PaintText(SKCanvas canvas, bool isEditor = false)
        {
            // Draw some text
            if (isEditor)
            {
                using (var paint = new SKPaint())
                {
                    paint.Style = SKPaintStyle.Stroke;
                    paint.StrokeWidth = 2;
                    paint.Color = SKColors.Black;
                    canvas.DrawLine(0, 0, 100, 100, paint);
                }
            }
            else
            {
                var doc = new TextDocument
                {
                    Text = Text,
                };
                doc.Paint(canvas, TextX, TextY);
            }

            if (IsEditTextMode)
            {
                using (var paint = new SKPaint())
                {
                    // DstOver paints the outline beneath the pixels already on the canvas, so it
                    // does not cover opaque text. The dash is 10 on and 10 off, and a phase of 20
                    // is one full period, the same as 0.
                    paint.BlendMode = SKBlendMode.DstOver;
                    paint.Style = SKPaintStyle.Stroke;
                    paint.StrokeWidth = 2;
                    paint.Color = SKColors.Black;
                    paint.StrokeCap = SKStrokeCap.Butt;
                    paint.PathEffect = SKPathEffect.CreateDash(new float[] { 10, 10 }, 20);
                    canvas.DrawRect(GetRichStringHiglight(), paint);
                }
            }
        }

        /// <summary>
        /// Returns a clone so the shared presenter paints keep their own sizes; TextSize and
        /// StrokeWidth are multiplied by Scale, so TextSize 40 at Scale 0.5 becomes 20.
        /// </summary>
        SKPaint ScalePaint(SKPaint paint)
        {
            paint = paint.Clone();
            paint.TextSize = paint.TextSize * Scale;
            paint.StrokeWidth = paint.StrokeWidth * Scale;
            return paint;
        }

        /// <summary>
        /// Advances the caret blink, then draws the text from the element's origin through
        /// DrawText.
        /// </summary>
        public void Render(SKCanvas canvas, TextPresenter textPresenter, bool isMultiline)
        {
            if (textPresenter.ShowCaret)
            {
                // While the caret is shown, each call bumps the frame count; every 16th call flips
                // RenderCaret and restarts the count, so the caret toggles every 16 renders.
                textPresenter.CaretFrameCount++;
                if (textPresenter.CaretFrameCount > 15)
                {
                    textPresenter.RenderCaret = !textPresenter.RenderCaret;
                    textPresenter.CaretFrameCount = 0;
                }
            }

            canvas.Save();
            // Single-line mode keeps Text whole, while multiline mode splits on newline and
            // U+0001. The longest line is chosen by character count, and the height allows
            // TextSize per line.
            var multilineText = isMultiline ? Text.Split('\n', '\u0001') : new[] { Text };
            var currentLine = multilineText.OrderByDescending(s => s.Length).First();
            int width = (int)Math.Ceiling(textPresenter.Foreground.MeasureText(currentLine));
            int height = (int)(TextSize * multilineText.Length);

            // Определим размер RectForStrings для поворота и изменения размера TextPresenter
            Rect RectForStrings = new Rect(new Point(), new Size(width, height));

            // RectForStrings sits at the origin, so x is 0 and the baseline y is 2 × TextSize −
            // FontSpacing; for TextSize 40 and FontSpacing 47 that gives 33.
            DrawText(canvas, Text, (float)RectForStrings.Left, (float)(RectForStrings.Top - (textPresenter.Foreground.FontSpacing - TextSize) + TextSize), textPresenter, isMultiline);
            canvas.Restore();
        }

        /// <summary>
        /// Draws the text with its selection and caret under Matrix and, as a side effect,
        /// recomputes RectForTextHiglight, RectTextCrossButton and their screen-space Drawing
        /// versions, which HitTest and HitTextHiglight read. Text is laid out line by line, and the
        /// selection's start and end lines are split into unselected and selected pieces.
        /// </summary>
        public void DrawText(SKCanvas canvas, string text, float x, float y, TextPresenter textPresenter, bool multiline)
        {
            canvas.Save();
            // Нужно для матриц трансформаций выравнивания (scale, rotate, skew, ...)
            var matrix = this.Matrix;
            // SetMatrix replaces the canvas's current matrix instead of combining with it, so the
            // text is placed by Matrix alone; the Restore at the end brings the previous matrix
            // back.
            canvas.SetMatrix(matrix);

            var showCaret = textPresenter.ShowCaret && textPresenter.RenderCaret;
            // Taking the min and max lets a selection made backwards draw the same as a forward
            // one.
            var startSelectionIndex = Math.Min(textPresenter.SelectionStart, textPresenter.SelectionEnd);
            var endSelectionIndex = Math.Max(textPresenter.SelectionStart, textPresenter.SelectionEnd);
            var multilineText = (multiline ? text : text.Replace("\n", string.Empty)).Split('\n', '\u0001');
            var caretPosition = textPresenter.GetRealPosition(multiline ? text : text.Replace("\n", string.Empty), textPresenter.CaretPosition, textPresenter.Foreground); // Поиск курсора
            var selectionStart = textPresenter.GetRealPosition(multiline ? text : text.Replace("\n", string.Empty), startSelectionIndex, textPresenter.Foreground); // нужное нам положение сдвига (поиск сдвига перед кареткой)
            var selectionEnd = textPresenter.GetRealPosition(multiline ? text : text.Replace("\n", string.Empty), endSelectionIndex, textPresenter.Foreground);
            SKPaint currentForeground;
            SKPaint currentBackground;
            // Black for a plain caret and dark gray while a range is selected; like the text
            // paints, it is scaled through ScalePaint.
            var caretPaint = new SKPaint
            {
                Color = textPresenter.SelectionStart == textPresenter.SelectionEnd ? SKColors.Black
                : SKColors.DarkGray,
                StrokeWidth = 2
            };

            // Counts the '\n' characters in the original text, which is the number of lines minus
            // one; U+0001 separators are not counted. This count sets how far the highlight
            // extends below the first baseline.
            var multilineTextIndexLinesRange = text.Split('\n').Length - 1;
            var multilineTextMaxLenght = multilineText.Select(c => c.Length).Max();
            // The first line with the greatest character count sets the highlight's width. Split
            // always returns at least one element, so Max and First do not throw, even on empty
            // text.
            var topOffsetMultilineText = multilineText.First(t => t.Length.Equals(multilineTextMaxLenght));
            var topRichtStringOffsetForHighlightMultiline = multilineText.ToList().IndexOf(topOffsetMultilineText);
            
            var highlightPositionTextRectX = (x + selectionStart.XOffset) * Scale;
            var highlightPositionTextRectY = (y + selectionStart.YOffset) * Scale;
            var rightOffsetHighlightMultilineRect = textPresenter.Foreground.MeasureText(multilineText[topRichtStringOffsetForHighlightMultiline]) * Scale;
            var scaledTextHeight = textPresenter.Foreground.TextSize * Scale;
            var defaultWidthBetweenTextAndHighlightRect = 10;
            // Left is 10 before the selection start, top is one text height plus 5 above the
            // baseline, right is the longest line's width plus 15 past the start, and bottom is 15
            // below the last line's baseline. With Scale 1, x 0, y 33, offsets 0, TextSize 40 and
            // text "ab\ncd", top = 33 − 40 − 5 = −12 and bottom = 33 + 40 + 15 = 88. The divisions
            // 10/2 and 3×10/2 are integer divisions, which here give exactly 5 and 15.
            this.RectForTextHiglight = new SKRect(
                highlightPositionTextRectX - defaultWidthBetweenTextAndHighlightRect,
                highlightPositionTextRectY - scaledTextHeight - defaultWidthBetweenTextAndHighlightRect / 2,
                highlightPositionTextRectX + rightOffsetHighlightMultilineRect + 3 * defaultWidthBetweenTextAndHighlightRect / 2,
                highlightPositionTextRectY + scaledTextHeight * multilineTextIndexLinesRange + 3 * defaultWidthBetweenTextAndHighlightRect / 2);

            // Область вокруг TextPresenter'a для рисования на Canvas
            this.RectForTextHiglightDrawing = GetTextHiglightForDrawing(
                (int)RectForTextHiglight.Left,
                (int)RectForTextHiglight.Top,
                (int)RectForTextHiglight.Width,
                (int)RectForTextHiglight.Height);

            // The cross button is a 48×48 square centred on the highlight's top-right corner; its
            // screen version is what HitTest checks when isTextCrossButton is set.
            var textDeleteCrossButtonHiglitghtOffset = 24;
            this.RectTextCrossButton = new SKRect(
                RectForTextHiglight.Right - textDeleteCrossButtonHiglitghtOffset,
                RectForTextHiglight.Top - textDeleteCrossButtonHiglitghtOffset,
                RectForTextHiglight.Right + textDeleteCrossButtonHiglitghtOffset,
                RectForTextHiglight.Top + textDeleteCrossButtonHiglitghtOffset);

            // Крестик для TextPresenter'a для рисования на Canvas
            this.RectTextCrossButtonDrawing = GetTextHiglightForDrawing(
                (int)RectTextCrossButton.Left,
                (int)RectTextCrossButton.Top,
                (int)RectTextCrossButton.Width,
                (int)RectTextCrossButton.Height);

            // Caret
            if (showCaret)
            {
                // Рисуем краснку
                canvas.DrawLine(
                    new SKPoint((caretPosition.XOffset + x + 2) * Scale, (caretPosition.YOffset + y + 2) * Scale),
                    new SKPoint((caretPosition.XOffset + x + 2) * Scale, (caretPosition.YOffset + y - textPresenter.Foreground.TextSize - 2) * Scale),
                    ScalePaint(caretPaint));

                // The dashed highlight and the cross are drawn only inside this caret branch, so
                // they blink with the caret. The caret line above runs at the caret's x + 2, from
                // 2 below the baseline to TextSize + 2 above it.
                using (var paint = new SKPaint())
                {
                    // DstOver puts the outline beneath what is already on the canvas; the text
                    // lines themselves are drawn later in this method.
                    paint.BlendMode = SKBlendMode.DstOver;
                    paint.Style = SKPaintStyle.Stroke;
                    paint.StrokeWidth = 2;
                    paint.Color = SKColors.Black;
                    paint.StrokeCap = SKStrokeCap.Butt;
                    paint.PathEffect = SKPathEffect.CreateDash(new float[] { 10, 10 }, 20);
                    canvas.DrawRect(RectForTextHiglight, paint);
                }

                var paintCrossRound = new SKPaint
                {
                    Style = SKPaintStyle.Fill,
                    Color = SKColors.Black,
                    StrokeWidth = 2
                };
                // Draws a black disc of radius 24 on the corner, then two white 5-wide strokes
                // forming an X whose arms reach 4 × 24 / 10 = 9 units (integer division) each way
                // from the corner.
                canvas.DrawCircle(RectForTextHiglight.Right, RectForTextHiglight.Top, textDeleteCrossButtonHiglitghtOffset, paintCrossRound);
                paintCrossRound.Color = SKColors.White;
                paintCrossRound.StrokeWidth = 5;
                canvas.DrawLine(
                new SKPoint(RectForTextHiglight.Right - (4 * textDeleteCrossButtonHiglitghtOffset / 10), RectForTextHiglight.Top + (4 * textDeleteCrossButtonHiglitghtOffset / 10)),
                new SKPoint(RectForTextHiglight.Right + (4 * textDeleteCrossButtonHiglitghtOffset / 10), RectForTextHiglight.Top - (4 * textDeleteCrossButtonHiglitghtOffset / 10)), paintCrossRound);
                canvas.DrawLine(
                new SKPoint(RectForTextHiglight.Right - (4 * textDeleteCrossButtonHiglitghtOffset / 10), RectForTextHiglight.Top - (4 * textDeleteCrossButtonHiglitghtOffset / 10)),
                new SKPoint(RectForTextHiglight.Right + (4 * textDeleteCrossButtonHiglitghtOffset / 10), RectForTextHiglight.Top + (4 * textDeleteCrossButtonHiglitghtOffset / 10)), paintCrossRound);
            }

            // Starts from the normal paints; the loop switches to the selection paints at the
            // start line and back again at the end line.
            currentForeground = textPresenter.Foreground;
            currentBackground = textPresenter.Background;

            var textSelectionStartPart = string.Empty;
            var textSelectionSelectedPart = string.Empty;
            var textSelectionEndPart = string.Empty;

            // True from the selection's start line until its end line, so whole lines in between
            // get the selection background.
            bool isInRange = false;
            for (int line = 0; line < multilineText.Length; line++)
            {
                var currentLine = multilineText[line];

                // On the start line, draws the unselected prefix in the normal paint, then the
                // selected part over a background rect. The selected part runs to the end column
                // if the selection ends on this line, otherwise to the end of the line. The rect
                // has negative height, so it extends upward from the baseline. Substring needs
                // Column to be within the line's length.
                if (selectionStart.Line == line)
                {
                    var end = selectionEnd.Line == line ? selectionEnd.Column : currentLine.Length;
                    textSelectionSelectedPart = currentLine.Substring(selectionStart.Column, end - selectionStart.Column);
                    textSelectionStartPart = currentLine.Substring(0, selectionStart.Column);

                    if (textSelectionStartPart.Length > 0)
                    {
                        canvas.DrawText(textSelectionStartPart, x * Scale, (y + selectionStart.YOffset) * Scale, ScalePaint(currentForeground));
                    }

                    currentForeground = textPresenter.SelectionForeground;
                    currentBackground = textPresenter.SelectionBackground;

                    if (textSelectionSelectedPart.Length > 0)
                    {
                        float width = currentForeground.MeasureText(textSelectionSelectedPart);
                        canvas.DrawRect((x + selectionStart.XOffset) * Scale, (y + selectionStart.YOffset) * Scale, width * Scale, -currentForeground.TextSize * Scale, ScalePaint(currentBackground));
                        // The selected text is drawn with the selection foreground over it.
                        canvas.DrawText(textSelectionSelectedPart, (x + selectionStart.XOffset) * Scale, (y + selectionStart.YOffset) * Scale, ScalePaint(currentForeground));
                    }

                    isInRange = true;
                }

                // On the end line, if the selection began on an earlier line, draws the selected
                // head so it ends at selectionEnd's offset, then switches back and draws the rest.
                // With no selection, start and end coincide, so the caret line is drawn as two
                // pieces split at the caret; for example, "hello" with the caret at 2 draws "he"
                // at x and "llo" at x plus the width of "he".
                if (selectionEnd.Line == line)
                {
                    int start = selectionStart.Line == line ? selectionStart.Column : 0;
                    textSelectionSelectedPart = currentLine.Substring(start, selectionEnd.Column - start);
                    textSelectionEndPart = currentLine.Substring(selectionEnd.Column, currentLine.Length - selectionEnd.Column);

                    if (textSelectionSelectedPart.Length > 0 && selectionStart.Line != line)
                    {
                        float width = currentForeground.MeasureText(textSelectionSelectedPart);
                        canvas.DrawRect((x + selectionEnd.XOffset - width) * Scale, (y + selectionEnd.YOffset) * Scale, width * Scale, -currentForeground.TextSize * Scale, ScalePaint(currentBackground));
                        canvas.DrawText(textSelectionSelectedPart, (x + selectionEnd.XOffset - width) * Scale, (y + selectionEnd.YOffset) * Scale, ScalePaint(currentForeground));
                    }

                    currentForeground = textPresenter.Foreground;
                    currentBackground = textPresenter.Background;

                    if (textSelectionEndPart.Length > 0)
                    {
                        canvas.DrawText(textSelectionEndPart, (x + selectionEnd.XOffset) * Scale, (y + selectionEnd.YOffset) * Scale, ScalePaint(currentForeground));
                    }

                    isInRange = false;
                }
                else if (selectionStart.Line != line && selectionEnd.Line != line)
                {
                    // Lines other than the start and end lines are placed at line × TextSize below
                    // y, while those two lines use GetRealPosition's YOffset.
                    float lineY = line * currentForeground.TextSize;
                    float widthh = currentForeground.MeasureText(currentLine);
                    if (isInRange)
                    {
                        canvas.DrawRect((x) * Scale, (y + lineY) * Scale, widthh * Scale, -currentForeground.TextSize * Scale, ScalePaint(currentBackground));
                    }

                    canvas.DrawText(currentLine, (x) * Scale, (y + lineY) * Scale, ScalePaint(currentForeground));
                }
            }
            canvas.Restore();
        }

        /// <summary>
        /// Stores the canvas's device clip bounds in Rect and draws that rect with the given paint.
        /// </summary>
        public void PaintRect(SKCanvas canvas, SKPaint paint = null)
        {
            canvas.Save();

            var screenWidth = canvas.DeviceClipBounds.Left;
            var screenHeight = canvas.DeviceClipBounds.Top;
            var screenCanvasWidth = canvas.DeviceClipBounds.Width;
            var screenCanvasHeight = canvas.DeviceClipBounds.Height;

            // The rect's right and bottom take the bounds' Width and Height, so bounds starting at
            // 0,0 on a 1080×1920 surface give (0, 0, 1080, 1920).
            var rectForDrawing = new SKRect(screenWidth, screenHeight, screenCanvasWidth, screenCanvasHeight);
            this.Rect = rectForDrawing;

            canvas.DrawRect(this.Rect, paint);

            canvas.Restore();
        }

        /// <summary>
        /// Draws Text at the fixed point (30, 30) with the given paint, without setting Matrix and
        /// ignoring TextX and TextY.
        /// </summary>
        public void PaintText(SKCanvas canvas, SKPaint paint = null)
        {
            canvas.Save();

            canvas.DrawText(this.Text, 30, 30, paint);

            canvas.Restore();
        }

        /// <summary>
        /// Draws the bitmap to fill Rect, clipped to ClipPath when there is one, then transformed
        /// by Matrix and Rotate, and adds the plus icon while the default bitmap is shown.
        /// </summary>
        public void Paint(SKCanvas canvas, SKPaint paint = null)
        {
            canvas.Save();

            var screenWidth = canvas.DeviceClipBounds.Left;
            var screenHeight = canvas.DeviceClipBounds.Top;
            var screenCanvasWidth = canvas.DeviceClipBounds.Width;
            var screenCanvasHeight = canvas.DeviceClipBounds.Height;

            var rectForDrawing = new SKRect(screenWidth, screenHeight, screenCanvasWidth, screenCanvasHeight);
            this.Rect = rectForDrawing;

            var matrix = this.Matrix;

            // Bitmap must not be null; the whole bitmap is used as the source.
            var imagePartRectForDrow = new SKRect(0, 0, this.Bitmap.Width, this.Bitmap.Height);
            if (this.ClipPath != null && this.ClipPath != "-")
            {
                var clipPath = SKPath.ParseSvgPathData(this.ClipPath);
                clipPath.GetTightBounds(out var clipPathBounds);
                // The path's tight bounds are scaled by the larger ratio and centred on Rect, so
                // the clip covers the whole rect; a 100×100 path on a 1080×1920 rect gets s =
                // max(10.8, 19.2) = 19.2.
                canvas.Translate(rectForDrawing.Width / 2f, rectForDrawing.Height / 2f);
                var s = Math.Max(rectForDrawing.Width / clipPathBounds.Width, rectForDrawing.Height / clipPathBounds.Height);
                canvas.Scale(s);
                canvas.Translate(-clipPathBounds.MidX, -clipPathBounds.MidY);
                canvas.ClipPath(clipPath);
              
                // Skia keeps the clip in device space once it is set, so resetting the matrix
                // drops only the centring transform; the clip stays fixed while Matrix and Rotate
                // move the bitmap underneath it.
                canvas.ResetMatrix();  // Для исправления появления ClipPath в неправильном месте
            }

            canvas.SetMatrix(matrix);

            // Нужно для поворота картинки 
            if (this.Rotate != 0)
            {
                canvas.RotateDegrees((float)this.Rotate);
            }

            // Рисуем картинку
            Helpers.BitmapExtensions.DrawBitmap(canvas, this.Bitmap, imagePartRectForDrow, rectForDrawing, BitmapStretch.UniformToFill, BitmapAlignment.Center, BitmapAlignment.Center, paint);

            // Рисуем плюс для темплейтов
            if (this.Bitmap.Equals(this.DefaultBitmap) && this.IsDefaultBitmapDrawable)
            {
                // The 60×60 icon is centred in Rect and drawn under Matrix and Rotate; the
                // embedded resource is loaded and disposed on every paint.
                using (var plusBitmap = Helpers.BitmapExtensions.LoadBitmapResource(typeof(FillRectanglePage), $"InstaTemplate.Templates.add.png"))
                    canvas.DrawBitmap(plusBitmap, new SKRect(this.Rect.Left + this.Rect.Width / 2 - 30, this.Rect.Top + this.Rect.Height / 2 - 30,
                        this.Rect.Left + this.Rect.Width / 2 + 30, this.Rect.Top + this.Rect.Height / 2 + 30));
            }

            canvas.Restore();
        }

        /// <summary>
        /// Draws the whole bitmap into Rect with Uniform stretch and no Matrix, clip or rotation,
        /// unlike Paint, which uses UniformToFill.
        /// </summary>
        public void PaintPicture(SKCanvas canvas, SKPaint paint = null)
        {
            canvas.Save();
            var screenWidth = canvas.DeviceClipBounds.Left;
            var screenHeight = canvas.DeviceClipBounds.Top;
            var screenCanvasWidth = canvas.DeviceClipBounds.Width;
            var screenCanvasHeight = canvas.DeviceClipBounds.Height;

            var rectForDrawing = new SKRect(screenWidth, screenHeight, screenCanvasWidth, screenCanvasHeight);
            this.Rect = rectForDrawing;

            var imagePartRectForDrow = new SKRect(0, 0, this.Bitmap.Width, this.Bitmap.Height);

            // Рисуем картинку.

            Helpers.BitmapExtensions.DrawBitmap(canvas, this.Bitmap, imagePartRectForDrow, rectForDrawing, BitmapStretch.Uniform, BitmapAlignment.Center, BitmapAlignment.Center, paint);

            canvas.Restore();
        }

        /// <summary>
        /// Draws a copy of the last stored Rect with the given paint, under whatever matrix the
        /// canvas already has.
        /// </summary>
        public void PaintHighlight(SKCanvas canvas, SKPaint paint = null)
        {
            canvas.Save();
            canvas.DrawRect(new SKRect(this.Rect.Left, this.Rect.Top, this.Rect.Right, this.Rect.Bottom), paint);
            canvas.Restore();
        }

        /// <summary>
        /// Tests the raw location, not mapped through Matrix, against a 30×30 square lying 40–70 in
        /// from RectForDrawing's right edge and 40–70 below its top, shifted by CrossButtonX and
        /// CrossButtonY. With Right 500, Top 100 and zero offsets, the square is (430, 140)–(460,
        /// 170).
        /// </summary>
        public bool IsCrossHit(SKPoint location)
        {
            var crossButtonRect = new SKRect(
                this.RectForDrawing.Right - 70 + this.CrossButtonX,
                this.RectForDrawing.Top + 40 + this.CrossButtonY,
                this.RectForDrawing.Right - 40 + this.CrossButtonX,
                this.RectForDrawing.Top + 70 + this.CrossButtonY);
            return crossButtonRect.Contains(location);
        }

        /// <summary>
        /// Maps the location through the inverse of Matrix and tests it against the chosen rect,
        /// and also against ClipPath when there is one. If Matrix cannot be inverted, as with a
        /// zero scale, every hit fails.
        /// </summary>
        public bool HitTest(SKPoint location, bool isRichStringHiglight = false, bool isTextCrossButton = false)
        {
            if (this.Matrix.TryInvert(out SKMatrix inverted))
            {
                SKPoint transformedPoint = inverted.MapPoint(location);
                var rectForDrawing = isRichStringHiglight ? this.RectForTextHiglightDrawing : RectForDrawing;
                // The cross-button rect overrides the highlight flag when both are set.
                if (isTextCrossButton) 
                { 
                    rectForDrawing = this.RectTextCrossButtonDrawing; 
                }
                if (this.ClipPath != null && this.ClipPath != "-")
                {
                    // The path is parsed afresh on each call, so the in-place transforms below
                    // alter only this local copy.
                    var originalPath = SKPath.ParseSvgPathData(this.ClipPath);

                    var currentBounds = originalPath.Bounds;
                    var transformedPath = originalPath;
                    // The path is scaled uniformly by the Max scale and centred on the rect, as
                    // Paint draws it.
                    var s = Math.Max(rectForDrawing.Width / currentBounds.Width, rectForDrawing.Height / currentBounds.Height);
                    transformedPath.Transform(SKMatrix.MakeScale(s, s));
                    // Bounds is read again after scaling, so the translation moves the scaled
                    // path's centre onto the rect's centre.
                    transformedPath.Transform(SKMatrix.MakeTranslation(rectForDrawing.MidX - transformedPath.Bounds.MidX, rectForDrawing.MidY - transformedPath.Bounds.MidY));

                    return rectForDrawing.Contains(transformedPoint) && transformedPath.Contains(transformedPoint.X, transformedPoint.Y);
                }
                else
                {
                    return rectForDrawing.Contains(transformedPoint);
                }
            }
            return false;
        }

        /// <summary>
        /// Halves the touch coordinates before mapping them through the inverse of Matrix and
        /// testing them against RectForTextHiglight, so callers pass locations at twice that rect's
        /// scale; under an identity Matrix, a touch at (400, 300) tests (200, 150).
        /// </summary>
        public bool HitTextHiglight(SKPoint location, bool multiline = true)
        {
            if (this.Matrix.TryInvert(out SKMatrix inverted))
            {
                SKPoint transformedPoint = inverted.MapPoint(new SKPoint(location.X / 2, location.Y / 2));
                return RectForTextHiglight.Contains(transformedPoint);
            }
            return false;
        }

        public void ProcessTouchEvent(long id, TouchActionType type, SKPoint location)
        {
            switch (type)
            {
                // Dictionary.Add throws if the id is already present, as when a second Pressed
                // arrives for the same id before its Released or Cancelled.
                case TouchActionType.Pressed:
                    // Every element records presses, including backgrounds, but Moved and Released
                    // do not move backgrounds. Released and Cancelled remove every element's entry.
                    this.touchDictionary.Add(id, new TouchManipulationInfo
                    {
                        PreviousPoint = location,
                        NewPoint = location
                    });
                    break;

                case TouchActionType.Moved:
                    if (!IsBackground && this.touchDictionary.ContainsKey(id))
                    {
                        // TouchManipulationInfo is a class, so changing info updates the
                        // dictionary entry. NewPoint must be set before Manipulate and
                        // PreviousPoint advanced after it, so each move applies only the change
                        // since the previous one.
                        var info = this.touchDictionary[id];
                        info.NewPoint = location;
                        this.Manipulate();
                        info.PreviousPoint = info.NewPoint;
                    }
                    break;

                // Applies the final position without advancing PreviousPoint, since the entry is
                // removed right after; Remove on an id that is not present just returns false.
                case TouchActionType.Released:
                    if (!IsBackground && this.touchDictionary.ContainsKey(id))
                    {
                        this.touchDictionary[id].NewPoint = location;
                        this.Manipulate();
                    }
                    this.touchDictionary.Remove(id);
                    break;

                // Cancelling drops the touch without a last Manipulate, so Matrix keeps the
                // changes from earlier moves.
                case TouchActionType.Cancelled:
                    if (this.touchDictionary.ContainsKey(id))
                    {
                        this.touchDictionary.Remove(id);
                    }
                    break;
            }
        }

        /// <summary>
        /// Turns the current touches into a single delta matrix and appends it to Matrix; with no
        /// touches the delta is identity and Matrix is unchanged.
        /// </summary>
        public void Manipulate()
        {
            var infoArray = new TouchManipulationInfo[this.touchDictionary.Count];
            this.touchDictionary.Values.CopyTo(infoArray, 0);

            var newMatrix = SKMatrix.MakeIdentity();
            if (infoArray.Length == 1)  // one-finger manipulation
            {
                SKPoint prevPoint = infoArray[0].PreviousPoint;
                SKPoint newPoint = infoArray[0].NewPoint;
                // The pivot is the bitmap centre mapped through Matrix, using integer halves of
                // the bitmap size. It matters only in ScaleDualRotate; in ScaleRotate the result
                // is a pure translation by the finger's movement.
                SKPoint pivotPoint = this.Matrix.MapPoint(this.bitmap.Width / 2, this.bitmap.Height / 2);
                newMatrix = this.TouchManager.OneFingerManipulate(prevPoint, newPoint, pivotPoint);
            }
            else if (infoArray.Length >= 2)    //two-finger manipulation
            {
                // Only the first two touches count. A finger whose NewPoint still equals its
                // PreviousPoint is taken as the still one: if infoArray[0] has not moved,
                // infoArray[1] is the moving finger, otherwise infoArray[0] is. In
                // TwoFingerManipulate's terms, the moving finger's old and new points become
                // prevPoint and newPoint, and the still finger's current point becomes the pivot.
                int index = infoArray[0].NewPoint == infoArray[0].PreviousPoint ? 0 : 1;
                SKPoint prevPoint = infoArray[index].NewPoint;
                SKPoint newPoint = infoArray[1 - index].NewPoint;
                SKPoint pivotPoint = infoArray[1 - index].PreviousPoint;
                // The scale centre is the centre of the element's own canvas, in which Paint
                // applies Matrix.
                SKPoint centrePoint = new SKPoint((this.Rect.Right - this.Rect.Left) / 2, (this.Rect.Bottom - this.Rect.Top) / 2);

                // With the still finger at (100, 100) and the other moving from (200, 100) to
                // (250, 100), the spread grows from 100 to 150, so the delta scales by 1.5 about
                // centrePoint.
                newMatrix = this.TouchManager.TwoFingerManipulate(pivotPoint, newPoint, prevPoint, centrePoint);

            }

            SKMatrix resultMatrix = this.Matrix;
            // PostConcat applies the delta after the existing transform, so gesture deltas act in
            // canvas coordinates rather than in the element's own.
            SKMatrix.PostConcat(ref resultMatrix, newMatrix);
            this.Matrix = resultMatrix;
        }
    }

    /// <summary>
    /// Previous and new positions of one touch; it is a reference type, so updates made through a
    /// dictionary lookup stick.
    /// </summary>
    class TouchManipulationInfo
    {
        public TouchManipulationInfo()
        {
        }


        public SKPoint PreviousPoint { get; set; }

        public SKPoint NewPoint { get; set; }
    }

    /// <summary>
    /// Turns finger movement into a delta matrix according to Mode.
    /// </summary>
    public class TouchManipulationManager
    {

        public TouchManipulationMode Mode { get; set; }

        /// <summary>
        /// Returns identity in None mode and otherwise a translation by the finger's movement; only
        /// ScaleDualRotate adds a rotation about the pivot.
        /// </summary>
        public SKMatrix OneFingerManipulate(SKPoint prevPoint, SKPoint newPoint, SKPoint pivotPoint)
        {
            if (Mode == TouchManipulationMode.None)
                return SKMatrix.MakeIdentity();

            SKMatrix matrix = SKMatrix.MakeIdentity();
            SKPoint delta = newPoint - prevPoint;

            if (this.Mode == TouchManipulationMode.ScaleDualRotate)
            {
                SKPoint prevVector = prevPoint - pivotPoint;
                SKPoint newVector = newPoint - pivotPoint;
                // Rotation applies only when both points are more than 25 units from the pivot,
                // since close to the pivot small moves would swing the angle sharply.
                if (this.Magnitude(newVector) > 25 && this.Magnitude(prevVector) > 25)
                {
                    var prevAngle = (float)Math.Atan2(prevVector.Y, prevVector.X);
                    float angle = (float)Math.Atan2(newVector.Y, newVector.X) - prevAngle;
                    matrix = SKMatrix.MakeRotation(angle, pivotPoint.X, pivotPoint.Y);
                    // The old vector is rescaled to its own length along the new direction, so
                    // delta keeps only the change in distance from the pivot. With pivot (0, 0),
                    // prev (100, 0) and new (0, 120), the element turns 90° and moves by (0, 20).
                    var v = this.Magnitude(prevVector) / this.Magnitude(newVector);
                    prevVector.X = v * newVector.X;
                    prevVector.Y = v * newVector.Y;
                    delta = newVector - prevVector;
                }
            }
            SKMatrix.PostConcat(ref matrix, SKMatrix.MakeTranslation(delta.X, delta.Y));
            return matrix;
        }


        /// <summary>
        /// Scales uniformly about centrePoint by the moving finger's new distance from the pivot
        /// finger divided by its old distance. AnisotropicScale and any other mode keep a scale of
        /// 1, and no mode adds rotation here.
        /// </summary>
        public SKMatrix TwoFingerManipulate(SKPoint prevPoint, SKPoint newPoint, SKPoint pivotPoint, SKPoint centrePoint)
        {
            SKMatrix matrix = SKMatrix.MakeIdentity();
            SKPoint prevVector = prevPoint - pivotPoint;
            SKPoint newVector = newPoint - pivotPoint;

            // Perform scaling in IsotropicScale, ScaleRotate and ScaleDualRotate
            float scaleX = 1, scaleY = 1;
            if (this.Mode != TouchManipulationMode.AnisotropicScale)
            {
                if (this.Mode == TouchManipulationMode.IsotropicScale || this.Mode == TouchManipulationMode.ScaleRotate || this.Mode == TouchManipulationMode.ScaleDualRotate)
                    scaleX = scaleY = this.Magnitude(newVector) / this.Magnitude(prevVector);
            }

            // If the old distance is zero, the ratio is infinite or NaN, so the scale is skipped
            // and identity is returned.
            if (!(float.IsNaN(scaleX) || float.IsInfinity(scaleX) || float.IsNaN(scaleY) || float.IsInfinity(scaleY)))
            {
                // Return transformation matrix
                SKMatrix.PostConcat(ref matrix, SKMatrix.MakeScale(scaleX, scaleY, centrePoint.X, centrePoint.Y));
            }
            return matrix;
        }

        /// <summary>
        /// Euclidean length, computed in double and cast to float.
        /// </summary>
        private float Magnitude(SKPoint point)
        {
            return (float)Math.Sqrt(Math.Pow((float)point.X, 2) + Math.Pow((float)point.Y, 2));
        }
    }
}
