/*
 * Platform contract that retrieves media assets with optional cancellation, exposes an
 * asset-loaded event and a loading flag, stores a profile image from a path, and takes a camera
 * picture.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using InstaTemplate.Models;

namespace InstaTemplate.DependencyService
{
    public interface IMediaService
    {
        event EventHandler<MediaEventArgs> OnMediaAssetLoaded;

        bool IsLoading { get; }

        Task<IList<MediaAsset>> RetrieveMediaAssetsAsync(CancellationToken? token = default);

        Task<string> StoreProfileImage(string path);

        Task<string> GetImageWithCamera();

    }
}
