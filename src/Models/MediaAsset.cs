/*
 * Describes one media item: its id, display name, type, preview and full paths, whether it can be
 * selected, and a Xamarin.Forms Frame.
 */
using InstaTemplate.Enums;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace InstaTemplate.Models
{
    public class MediaAsset
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public MediaAssetType Type { get; set; }

        public string PreviewPath { get; set; }

        public string Path { get; set; }

        public bool IsSelectable { get; set; }

        public Frame Frame { get; set; }
    }
}
