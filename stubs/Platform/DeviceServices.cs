// Stand-ins for the phone's device services that the app asks DependencyService for: the
// network, the photo library, the gallery, the renderer's picture of a view and the store's
// purchase verifier. Each folder is a setting; nothing goes to the internet.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using InstaTemplate.DependencyService;
using InstaTemplate.Enums;
using InstaTemplate.Models;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Platform
{
    public class HttpService : IHttpService
    {
        public bool NetworkOn { get; set; } = true;

        /// <summary>
        /// The folder the "internet" is served from: an address gives the bytes of the file named
        /// by its last path segment.
        /// </summary>
        public string Folder { get; set; } = Path.Combine(Path.GetTempPath(), "instatemplate", "web");

        public bool IsNetworkAvailable() => NetworkOn;

        public byte[] GetByteArrayAsync(string url)
        {
            if (!NetworkOn)
                throw new IOException("No network: " + url);
            return File.ReadAllBytes(Path.Combine(Folder, Path.GetFileName(new Uri(url).AbsolutePath)));
        }
    }

    public class MediaLibraryService : IMediaLibraryService
    {
        /// <summary>
        /// The photo library's folder.
        /// </summary>
        public string Folder { get; set; } = Path.Combine(Path.GetTempPath(), "instatemplate", "photos");

        /// <summary>
        /// The file of the photo the user picks next; null when the user cancels the picker.
        /// </summary>
        public string PickedPhoto { get; set; }

        public int PickCount { get; private set; }

        public Task<Stream> PickPhotoAsync()
        {
            PickCount++;
            return Task.FromResult<Stream>(PickedPhoto == null ? null : File.OpenRead(PickedPhoto));
        }

        public Task<bool> SavePhotoAsync(byte[] data, string folder, string filename)
        {
            var album = Path.Combine(Folder, folder);
            Directory.CreateDirectory(album);
            File.WriteAllBytes(Path.Combine(album, filename), data);
            return Task.FromResult(true);
        }

        public byte[] ResizeImage(byte[] imageData, float width, float height)
        {
            using (var bitmap = SKBitmap.Decode(imageData))
            using (var resized = bitmap.Resize(new SKImageInfo((int)width, (int)height), SKFilterQuality.High))
            using (var image = SKImage.FromBitmap(resized))
            using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
                return data.ToArray();
        }
    }

    public class GalleryService : IMediaService
    {
        static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg" };

        /// <summary>
        /// The gallery's folder: its picture files are the assets.
        /// </summary>
        public string Folder { get; set; } = Path.Combine(Path.GetTempPath(), "instatemplate", "gallery");

        public event EventHandler<MediaEventArgs> OnMediaAssetLoaded;

        public bool IsLoading { get; private set; }

        public Task<IList<MediaAsset>> RetrieveMediaAssetsAsync(CancellationToken? token = default)
        {
            IsLoading = true;
            var assets = new List<MediaAsset>();
            var files = Directory.Exists(Folder) ? Directory.GetFiles(Folder).OrderBy(x => x) : Enumerable.Empty<string>();
            foreach (var file in files.Where(x => ImageExtensions.Contains(Path.GetExtension(x).ToLowerInvariant())))
            {
                var asset = new MediaAsset
                {
                    Id = file,
                    Name = Path.GetFileName(file),
                    Type = MediaAssetType.Image,
                    Path = file,
                    PreviewPath = file,
                    IsSelectable = true
                };
                assets.Add(asset);
                OnMediaAssetLoaded?.Invoke(this, new MediaEventArgs(asset));
            }
            IsLoading = false;
            return Task.FromResult<IList<MediaAsset>>(assets);
        }

        public Task<string> StoreProfileImage(string path) => throw new NotSupportedException("This phone keeps no profile image.");

        public Task<string> GetImageWithCamera() => throw new NotSupportedException("This phone has no camera.");
    }

    /// <summary>
    /// The renderer's picture of a view: the last frame of each canvas inside it, drawn where the
    /// layout put it, encoded as PNG.
    /// </summary>
    public class ViewImageRenderer : IViewImageProvider
    {
        public byte[] GetViewImage(View view)
        {
            var density = DeviceDisplay.MainDisplayInfo.Density;
            var info = new SKImageInfo((int)Math.Ceiling(view.Width * density), (int)Math.Ceiling(view.Height * density));
            using (var surface = SKSurface.Create(info))
            {
                surface.Canvas.Clear(SKColors.Transparent);
                Draw(surface.Canvas, view, view, density);
                using (var image = surface.Snapshot())
                using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
                    return data.ToArray();
            }
        }

        static void Draw(SKCanvas canvas, Element element, View root, double density)
        {
            if (element is SKCanvasView canvasView && canvasView.LastFrame != null)
            {
                double x = 0, y = 0;
                for (var e = (VisualElement)canvasView; e != root; e = (VisualElement)e.Parent)
                {
                    x += e.X;
                    y += e.Y;
                }
                canvas.DrawImage(canvasView.LastFrame, (float)(x * density), (float)(y * density));
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Draw(canvas, child, root, density);
        }
    }

    /// <summary>
    /// The store's purchase verifier: no signature is accepted.
    /// </summary>
    public class BillingVerifier : IInAppBillingVerifyPurchase
    {
        public Task<bool> VerifyPurchase(string signedData, string signature) => Task.FromResult(false);
    }
}
