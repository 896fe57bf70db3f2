using System;
using System.IO;
using System.Reflection;
using SkiaSharp;

namespace InstaTemplate.Helpers
{
    public static class BitmapExtensions
    {
        /// <summary>
        /// Decodes an embedded resource of the type's assembly; the id is the full resource name.
        /// </summary>
        public static SKBitmap LoadBitmapResource(Type type, string resourceID)
        {
            Assembly assembly = type.GetTypeInfo().Assembly;

            using (Stream stream = assembly.GetManifestResourceStream(resourceID))
            {
                return SKBitmap.Decode(stream);
            }
        }

        /// <summary>
        /// Draws the source part of the bitmap into dest: Fill stretches it to dest, None keeps its
        /// size, Uniform fits it inside dest and UniformToFill covers dest; a size that differs
        /// from dest is placed in it by the two alignments.
        /// </summary>
        public static void DrawBitmap(this SKCanvas canvas, SKBitmap bitmap, SKRect source, SKRect dest,
                                      BitmapStretch stretch,
                                      BitmapAlignment horizontal = BitmapAlignment.Center,
                                      BitmapAlignment vertical = BitmapAlignment.Center,
                                      SKPaint paint = null)
        {
            if (stretch == BitmapStretch.Fill)
            {
                canvas.DrawBitmap(bitmap, source, dest, paint);
                return;
            }

            float scale = 1;
            if (stretch == BitmapStretch.Uniform)
                scale = Math.Min(dest.Width / source.Width, dest.Height / source.Height);
            else if (stretch == BitmapStretch.UniformToFill)
                scale = Math.Max(dest.Width / source.Width, dest.Height / source.Height);

            float width = scale * source.Width;
            float height = scale * source.Height;
            float left = Align(dest.Left, dest.Width, width, horizontal);
            float top = Align(dest.Top, dest.Height, height, vertical);
            canvas.DrawBitmap(bitmap, source, new SKRect(left, top, left + width, top + height), paint);
        }

        static float Align(float start, float space, float size, BitmapAlignment alignment)
        {
            switch (alignment)
            {
                case BitmapAlignment.Center:
                    return start + (space - size) / 2;
                case BitmapAlignment.End:
                    return start + space - size;
                default:
                    return start;
            }
        }
    }
}
