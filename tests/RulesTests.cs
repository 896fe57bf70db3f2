/*
 * Checks three drawing rules in isolation, without starting the app.
 * TouchManipulationBitmap.HitTest combines its drawing rect, clip path and matrix.
 * TextPresenter.GetRealPosition turns a caret index into a line, a column and pixel offsets. The
 * DrawBitmap canvas extension places a picture by stretch and alignment.
 */
using InstaTemplate.Helpers;
using InstaTemplate.Views;
using SkiaSharp;
using Xunit;

namespace InstaTemplate.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// Every slot is a 10x10 bitmap drawn into the 200x200 rect from (100,100) to (300,300)
        /// with an identity matrix, so only the clip path differs between cases.
        /// </summary>
        static TouchManipulationBitmap Slot(string clipPath) =>
            new TouchManipulationBitmap(new SKBitmap(10, 10))
            {
                RectForDrawing = new SKRect(100, 100, 300, 300),
                Matrix = SKMatrix.CreateIdentity(),
                ClipPath = clipPath
            };

        [Fact]
        public void HitTestFollowsTheRectTheClipPathAndTheMove()
        {
            // A "-" clip path acts as no clip: (110,110) lies inside the rect and hits, (90,200)
            // lies left of it and misses.
            var plain = Slot("-");
            Assert.True(plain.HitTest(new SKPoint(110, 110)));
            Assert.False(plain.HitTest(new SKPoint(90, 200)));

            // The diamond spans a 100x100 box but is tested in the 200x200 rect, so the centre
            // hits only if the path is fitted to the rect; scaled by 2, (110,110) maps to (5,5),
            // and |5-50|+|5-50| = 90 > 50 puts it outside the diamond.
            var diamond = Slot("M 50 0 L 100 50 L 50 100 L 0 50 Z");
            Assert.True(diamond.HitTest(new SKPoint(200, 200)));
            Assert.False(diamond.HitTest(new SKPoint(110, 110)));

            // Translating by 100 moves the hit area to x 200..400, so 350 hits and 150 misses.
            plain.Matrix = SKMatrix.CreateTranslation(100, 0);
            Assert.True(plain.HitTest(new SKPoint(350, 200)));
            Assert.False(plain.HitTest(new SKPoint(150, 200)));
        }

        [Fact]
        public void RealPositionCountsLinesColumnsAndOffsets()
        {
            // A 1x1 bitmap is enough, since only the text settings feed the presenter's paint.
            var element = new TouchManipulationBitmap(new SKBitmap(1, 1)) { TextSize = 20, TextColour = SKColors.Black, TextFontFamily = "DejaVu Sans" };
            var presenter = new TextPresenter(element);
            var paint = presenter.Foreground;

            var second = presenter.GetRealPosition("ab\ncd\u0001efg", 4, paint);
            Assert.Equal((1, 1), (second.Line, second.Column));
            Assert.Equal(paint.MeasureText("c"), second.XOffset);
            Assert.Equal(20, second.YOffset);

            var end = presenter.GetRealPosition("ab\ncd\u0001efg", 99, paint);
            Assert.Equal((2, 3), (end.Line, end.Column));
            Assert.Equal(paint.MeasureText("efg"), end.XOffset);
            Assert.Equal(40, end.YOffset);

            var start = presenter.GetRealPosition("ab\ncd", 2, paint);
            Assert.Equal((0, 2), (start.Line, start.Column));
        }

        /// <summary>
        /// A 20x10 red picture is drawn over the whole transparent 100x100 target, so the cases
        /// differ only in stretch and alignment.
        /// </summary>
        static SKBitmap Draw(BitmapStretch stretch, BitmapAlignment horizontal, BitmapAlignment vertical)
        {
            var picture = new SKBitmap(20, 10);
            picture.Erase(SKColors.Red);
            var result = new SKBitmap(100, 100);
            using (var canvas = new SKCanvas(result))
            {
                canvas.Clear(SKColors.Transparent);
                canvas.DrawBitmap(picture, new SKRect(0, 0, 20, 10), new SKRect(0, 0, 100, 100), stretch, horizontal, vertical);
            }
            return result;
        }

        [Fact]
        public void DrawBitmapStretchesAndAlignsIntoTheDestination()
        {
            // Fill ignores the aspect ratio, so red reaches y 95 near the bottom.
            var fill = Draw(BitmapStretch.Fill, BitmapAlignment.Start, BitmapAlignment.Start);
            Assert.Equal(SKColors.Red, fill.GetPixel(50, 95));

            // Uniform scales 20x10 by 5 to 100x50 and centres it at y 25..75: rows 20 and 80 stay
            // transparent, row 50 is red.
            var uniform = Draw(BitmapStretch.Uniform, BitmapAlignment.Center, BitmapAlignment.Center);
            Assert.Equal(0, uniform.GetPixel(50, 20).Alpha);
            Assert.Equal(SKColors.Red, uniform.GetPixel(50, 50));
            Assert.Equal(0, uniform.GetPixel(50, 80).Alpha);

            // End alignment moves the 100x50 band to y 50..100, so y 40 is transparent and y 95
            // red.
            var uniformEnd = Draw(BitmapStretch.Uniform, BitmapAlignment.Center, BitmapAlignment.End);
            Assert.Equal(0, uniformEnd.GetPixel(50, 40).Alpha);
            Assert.Equal(SKColors.Red, uniformEnd.GetPixel(50, 95));

            // UniformToFill scales by 10 to 200x100, so the target is covered and both corners are
            // red.
            var toFill = Draw(BitmapStretch.UniformToFill, BitmapAlignment.Center, BitmapAlignment.Center);
            Assert.Equal(SKColors.Red, toFill.GetPixel(2, 2));
            Assert.Equal(SKColors.Red, toFill.GetPixel(97, 97));

            // None keeps the natural 20x10; End puts it at x 80..100 and Start at y 0..10, so
            // (90,5) is red while (70,5) and (90,15) are transparent.
            var none = Draw(BitmapStretch.None, BitmapAlignment.End, BitmapAlignment.Start);
            Assert.Equal(SKColors.Red, none.GetPixel(90, 5));
            Assert.Equal(0, none.GetPixel(70, 5).Alpha);
            Assert.Equal(0, none.GetPixel(90, 15).Alpha);
        }
    }
}
