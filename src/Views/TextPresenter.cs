using System;
using SkiaSharp;

namespace InstaTemplate.Views
{
    /// <summary>
    /// The caret, selection and paints with which a text element is drawn.
    /// </summary>
    public class TextPresenter
    {
        public TextPresenter(TouchManipulationBitmap bitmap)
        {
            Foreground = CreatePaint(bitmap, bitmap.TextColour);
            Background = CreatePaint(bitmap, SKColors.Transparent);
            SelectionForeground = CreatePaint(bitmap, bitmap.TextColour);
            SelectionBackground = CreatePaint(bitmap, bitmap.TextColour.WithAlpha(0x60));
        }

        public bool ShowCaret { get; set; }

        public bool RenderCaret { get; set; }

        public int CaretPosition { get; set; }

        public int CaretFrameCount { get; set; }

        public int SelectionStart { get; set; }

        public int SelectionEnd { get; set; }

        public SKPaint Foreground { get; }

        public SKPaint Background { get; }

        public SKPaint SelectionForeground { get; }

        public SKPaint SelectionBackground { get; }

        /// <summary>
        /// Finds the line and column of a character index in text split at '\n' and '\u0001' (each
        /// separator counts as one index), with the offsets at which it is drawn: XOffset is the
        /// measured width of the line before it, YOffset one text size per line. An index past the
        /// end stands at the end of the last line.
        /// </summary>
        public TextPosition GetRealPosition(string text, int index, SKPaint paint)
        {
            var lines = text.Split('\n', '\u0001');
            var rest = Math.Max(index, 0);
            var line = 0;
            while (line < lines.Length - 1 && rest > lines[line].Length)
            {
                rest -= lines[line].Length + 1;
                line++;
            }
            var column = Math.Min(rest, lines[line].Length);

            return new TextPosition
            {
                Line = line,
                Column = column,
                XOffset = paint.MeasureText(lines[line].Substring(0, column)),
                YOffset = line * paint.TextSize
            };
        }

        static SKPaint CreatePaint(TouchManipulationBitmap bitmap, SKColor color) =>
            new SKPaint
            {
                Color = color,
                TextSize = bitmap.TextSize,
                Typeface = SKTypeface.FromFamilyName(bitmap.TextFontFamily),
                IsAntialias = true
            };
    }
}
