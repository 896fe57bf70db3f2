/*
 * Builds, in code, the whole catalogue of collage layouts that this page offers: four kits, each
 * holding a list of templates, and each template an ordered list of positioned elements. Every
 * template starts with one full-canvas element marked IsBackground. After it come rectangles with
 * IsPicture false that all share one placeholder file name. In the Film and Digital kits there are
 * also decorative elements with IsPicture true whose source is a remote address. Across all the
 * templates, each element's Left plus Width and Top plus Height stay within or at the edge of the
 * background's Width and Height.
 */
using System;
using System.Collections.Generic;
using InstaTemplate.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using InstaTemplate.Helpers;

namespace InstaTemplate.Views {
    public partial class TemplatePage : ContentPage {
        /// <summary>
        /// Returns a new list of four kits on every call. Every TemplateKit, Template, Image and
        /// ImageData is created with new inside this method, so two calls never hand out the same
        /// objects, and a caller may change one result without touching another. The returned list
        /// puts Classic, Film, Digital and Grid in that order, which differs from the order the
        /// regions declare them in. No input is taken, and no field of the page is read or written.
        /// A malformed string passed to new Uri here would throw UriFormatException and abort the
        /// whole build, not just one template.
        /// </summary>
        public List<TemplateKit> InitializeTemplates () {
            #region Classic
        // Dotted prefix joined to the file names C01.Background.png and C01.Img1.png. It forms
        // every placeholder and plain-background source in all four kits, not only Classic, so the
        // Grid, Film and Digital regions depend on this local being declared first. The
        // concatenation adds no separator, so the trailing dot here is needed to split the prefix
        // from the file name. No element under this prefix uses any file name other than those
        // two. Moving or renaming those files means changing this one string.
        var folderenc = "InstaTemplate.Templates.Classic.";
        // Classic kit: eleven templates on a 1080 by 1920 canvas. Each is backed by the
        // placeholder background with IsBackground true, IsPicture false and BackgroundColour
        // ffffff, so the background is a plain colour rather than a picture. The remaining
        // elements are slots with the same placeholder source and differ only in Width, Height,
        // Left and Top. The kit and its first template carry separate Image objects built from the
        // same address. Every element sets the text properties to the marker string "-" and zero
        // values, and stores TextAlignment as the int cast of TextAlignment.Start.
        var template_kit_classic = new TemplateKit {
            Name = "Classic",
			            NameBackgroungColor = Color.White,
			IsPaid = false,
            PreviewImage = new Image {
                Source = ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/jbkyfug7ky2mvvx/1copy.png")),
            },
            Templates = new List<Template> {
                new Template {
                    // Slot edges line up with the canvas, which can be checked by adding Left and
                    // Width. In Classic 1 the tall right slot starts at 451 and is 629 wide,
                    // ending at 1080, the canvas width. The two left slots are 370 wide, leaving
                    // an 81-pixel gap before 451. Vertically, the top-left slot runs from 187 to
                    // 187 + 693 = 880, and the slot below it starts at 960, an 80-pixel gap. When
                    // editing a slot in these 1080 by 1920 templates, keep Left plus Width within
                    // 1080 and Top plus Height within 1920.
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/jbkyfug7ky2mvvx/1copy.png")), },
                    Name = "Classic 1",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 370, Height = 693, Left = 0, Top = 187, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 370, Height = 520, Left = 0, Top = 960, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 629, Height = 1546, Left = 451, Top = 187, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com//s/pxxqcegy7micbly/2c.png")), },
                    Name = "Classic 2",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 889, Height = 1026, Left = 95, Top = 534, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/fptquk42oz7v2xf/3c.png")), },
                    Name = "Classic 3",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 1080, Height = 880, Left = 0, Top = 0, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 725, Height = 725, Left = 178, Top = 1040, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/nhwvdos1bkk2852/4c.png")), },
                    Name = "Classic 4",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 533, Height = 613, Left = 96, Top = 94, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 261, Height = 613, Left = 724, Top = 94, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 889, Height = 615, Left = 96, Top = 1212, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/4vb2bs6d2ptbdi2/5c.png")), },
                    Name = "Classic 5",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 902, Height = 879, Left = 0, Top = 0, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 902, Height = 786, Left = 0, Top = 960, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/d582v3r1xrtv2fo/6c.png")), },
                    Name = "Classic 6",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 274, Height = 787, Left = 95, Top = 94, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 534, Height = 787, Left = 451, Top = 94, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 452, Height = 520, Left = 95, Top = 960, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 356, Height = 520, Left = 628, Top = 960, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 889, Height = 267, Left = 95, Top = 1560, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/mpem6qi3wjtvadm/7c.png")), },
                    Name = "Classic 7",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 890, Height = 599, Left = 95, Top = 94, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 890, Height = 506, Left = 95, Top = 707, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 890, Height = 506, Left = 95, Top = 1226, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/u3afp9ogp45jbta/8c.png")), },
                    Name = "Classic 8",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 902, Height = 706, Left = 0, Top = 173, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 902, Height = 707, Left = 178, Top = 1040, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/yhlnysozv2cc466/9c.png")), },
                    Name = "Classic 9",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 902, Height = 1053, Left = 178, Top = 0, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 448, Height = 533, Left = 178, Top = 1213, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/i4eev9nok3742bp/10c.png")), },
                    Name = "Classic 10",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 452, Height = 520, Left = 0, Top = 94, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 452, Height = 506, Left = 0, Top = 707, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 452, Height = 520, Left = 0, Top = 1306, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 438, Height = 1040, Left = 547, Top = 0, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 438, Height = 694, Left = 547, Top = 1133, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/6tk4cfokqjlerma/11c.png")), },
                    Name = "Classic 11",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 889, Height = 439, Left = 96, Top = 94, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 889, Height = 773, Left = 96, Top = 614, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
            },
        };
            #endregion

            #region Grid
        // Grid kit: eleven templates made only of a background and slots, with no picture
        // elements, and it reuses folderenc from the Classic region. Grid 1 alone keeps the 1080
        // by 1920 canvas. Grids 2 to 11 declare a 1600 by 2844 background, so their slot
        // coordinates are on the larger scale and must not be copied unchanged into a 1080-wide
        // template. Element order is not sorted by position: Grid 6 lists its slot at Top 1645
        // after the one at Top 2456, so a slot's index says nothing about where it sits.
        var template_kit_grid = new TemplateKit {
            Name = "Grid",
			            NameBackgroungColor = Color.White,
			IsPaid = false,
            PreviewImage = new Image {
                Source = ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/y4e2jdprvfq1yoy/1.png")),
            },
            Templates = new List<Template> {
                new Template {
                    // Grid 1 uses even margins, worked out from its numbers. Across: 14 + 520 =
                    // 534, a 13-pixel gap to 547, then 547 + 519 = 1066, leaving 14 to reach 1080.
                    // Down the left column: 14 + 810 = 824, a gap to 837, then 837 + 1069 = 1906,
                    // leaving 14 to reach 1920. The right column places its split elsewhere, with
                    // 14 + 1083 = 1097 and 1110 + 796 = 1906, which staggers the two columns. The
                    // 1600-wide Grids that follow use a 20-pixel margin instead: 20 + 771 = 791,
                    // 811 + 769 = 1580, and adding 20 gives 1600.
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/y4e2jdprvfq1yoy/1.png")), },
                    Name = "Grid 1",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 520, Height = 810, Left = 14, Top = 14, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 519, Height = 1083, Left = 547, Top = 14, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 520, Height = 1069, Left = 14, Top = 837, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 519, Height = 796, Left = 547, Top = 1110, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/yyz8kweb7x7zg1w/3.png")), },
                    Name = "Grid 2",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1600, Height = 2844, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 771, Height = 997, Left = 20, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 769, Height = 997, Left = 811, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 1560, Height = 790, Left = 20, Top = 1037, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 771, Height = 977, Left = 20, Top = 1847, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 769, Height = 977, Left = 811, Top = 1847, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    }
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/3nbvhl439zew4bp/4.png")), },
                    Name = "Grid 3",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1600, Height = 2844, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 576, Height = 1807, Left = 25, Top = 23, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 964, Height = 794, Left = 620, Top = 21, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 576, Height = 977, Left = 20, Top = 1847, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 964, Height = 1990, Left = 616, Top = 834, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/iwcdks33u82iodt/5.png")), },
                    Name = "Grid 4",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1600, Height = 2844, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 771, Height = 1402, Left = 20, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 769, Height = 1402, Left = 811, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 771, Height = 1382, Left = 20, Top = 1442, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 769, Height = 1382, Left = 811, Top = 1442, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/fjas1jmoidr1pv6/6.png")), },
                    Name = "Grid 5",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1600, Height = 2844, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 771, Height = 1807, Left = 20, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 771, Height = 1807, Left = 811, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 1560, Height = 977, Left = 20, Top = 1847, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/3vobese6j95xmhl/7.png")), },
                    Name = "Grid 6",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1600, Height = 2844, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 771, Height = 1200, Left = 20, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 769, Height = 794, Left = 811, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 769, Height = 791, Left = 811, Top = 834, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 771, Height = 790, Left = 20, Top = 1240, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 771, Height = 774, Left = 20, Top = 2050, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 769, Height = 368, Left = 811, Top = 2456, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 769, Height = 791, Left = 811, Top = 1645, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/n7uc9kd6s57bcol/8.png")), },
                    Name = "Grid 7",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1600, Height = 2844, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 965, Height = 794, Left = 20, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 575, Height = 1807, Left = 1005, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 965, Height = 993, Left = 20, Top = 834, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 771, Height = 589, Left = 20, Top = 1847, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 771, Height = 368, Left = 20, Top = 2455, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 769, Height = 977, Left = 811, Top = 1847, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/0l5fynjb3o32a3y/9.png")), },
                    Name = "Grid 8",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1600, Height = 2844, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 771, Height = 2010, Left = 20, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 769, Height = 997, Left = 811, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 769, Height = 993, Left = 811, Top = 1037, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 1560, Height = 774, Left = 20, Top = 2050, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/i6tdknt90oi35fm/10.png")), },
                    Name = "Grid 9",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1600, Height = 2844, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 1160, Height = 794, Left = 20, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 380, Height = 1807, Left = 1200, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 576, Height = 993, Left = 20, Top = 834, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 564, Height = 993, Left = 616, Top = 834, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 771, Height = 977, Left = 20, Top = 1847, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 769, Height = 977, Left = 811, Top = 1847, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/qbpsln94y7llzn2/11.png")), },
                    Name = "Grid 10",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1600, Height = 2844, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 1560, Height = 794, Left = 20, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 771, Height = 1399, Left = 20, Top = 834, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 769, Height = 1399, Left = 811, Top = 834, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 1560, Height = 571, Left = 20, Top = 2253, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/kg6kg4g6afbowp8/12.png")), },
                    Name = "Grid 11",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = folderenc + "C01.Background.png", Width = 1600, Height = 2844, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "ffffff", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 576, Height = 997, Left = 20, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 964, Height = 997, Left = 616, Top = 20, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 965, Height = 993, Left = 20, Top = 1037, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 575, Height = 993, Left = 1005, Top = 1037, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 576, Height = 774, Left = 20, Top = 2050, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 964, Height = 774, Left = 616, Top = 2050, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    },
                },
            },
        };
            #endregion

            #region Film
        // Film kit: twelve templates whose background element is a remote picture rather than the
        // plain placeholder, so IsPicture is true and BackgroundColour is the marker "-". Each
        // background also sets ImageSource540x960 to a second address. The slots keep the
        // folderenc placeholder and leave ImageSource540x960 unset. Slots may run to the canvas
        // edge. In Film 12 the third slot spans 901 + 179 = 1080. In Film 3 the three stacked
        // slots cover 0 to 471, 532 to 1389 and 1445 to 1919 of the 1920-pixel height.
        var template_kit_film = new TemplateKit {
            Name = "Film",
			            NameBackgroungColor = Color.White,
			IsPaid = false,
            PreviewImage = new Image {
                Source = ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/98kw8ulea5eu9zo/2.png")),
            },
            Templates = new List<Template> {
                new Template {
                    // Film 1 has a single slot. Across, it spans 237 to 237 + 586 = 823; down, it
                    // spans 509 to 509 + 870 = 1379 on the 1920 canvas. The template's preview
                    // uses the same address as the kit's own preview, but it is a separate Image
                    // object. The background here is a remote picture, so where the slot falls
                    // relative to the artwork depends on that picture, and this method does not
                    // check it. Changing a slot's numbers without the artwork in view can leave
                    // the slot misplaced against the printed frame.
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/98kw8ulea5eu9zo/2.png")), },
                    Name = "Film 1",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/tdy1vq781qt80su/2e.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/jz3jjv0bf6h4m99/2e-540x960.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 586, Height = 870, Left = 237, Top = 509, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    }
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/fq377tcsdmhv9n8/1.png")), },
                    Name = "Film 2",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/18pjqaxy77j2dqf/1e.png?dl=0", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/1yv3t2efuzsmpfp/1e-540x960.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 785, Height = 969, Left = 165, Top = 446, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    }
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/bfmumerka9krllu/3.png")), },
                    Name = "Film 3",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/xl1qjknp3s6gwd9/3e.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/2e04mv5g7b5572g/3e-540x960.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 629, Height = 471, Left = 224, Top = 0, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 629, Height = 857, Left = 224, Top = 532, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 629, Height = 474, Left = 224, Top = 1445, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    }
                },
                new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/nmto42j9mh26cvc/4.png")), },
                    Name = "Film 4",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/qrmbq4vpgqwi6z0/4e.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/v2arst9h15rp79p/4e-540x960.png?dl=0", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 423, Height = 538, Left = 104, Top = 409, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 423, Height = 538, Left = 552, Top = 409, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 423, Height = 537, Left = 104, Top = 973, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 423, Height = 537, Left = 552, Top = 973, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    }
                },
                 new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/iu4a4xh1jauaapg/5.png")), },
                    Name = "Film 5",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/eusxisjh63td656/5e.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/vlop7e0s5hvy85x/5e-540x960.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 417, Height = 767, Left = 0, Top = 532, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 650, Height = 767, Left = 431, Top = 532, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    }
                },
                 new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/cgx15ijuxb4pfvu/6.png")), },
                    Name = "Film 6",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/m5x2q38wyrd03fj/6e.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/0u9tx5f3z886f1i/6e-540x960.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 899, Height = 490, Left = 91, Top = 399, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 899, Height = 489, Left = 91, Top = 1038, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    }
                },
                 new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/k06ohl61bfun1c4/7.png")), },
                    Name = "Film 7",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/acpevd5hicwzy4p/7e.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/srvjrdv0peuof8l/7e-540x960.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 442, Height = 655, Left = 83, Top = 229, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 441, Height = 655, Left = 556, Top = 339, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 442, Height = 655, Left = 83, Top = 929, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 442, Height = 655, Left = 556, Top = 1038, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    }
                },
                 new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/fnnrcx7rwklbm8e/8.png")), },
                    Name = "Film 8",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/c5ss8s0rpxf8g1z/8e.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/2t8dad49wuuswtv/8e-540x960.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 458, Height = 771, Left = 54, Top = 120, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 458, Height = 771, Left = 571, Top = 120, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 458, Height = 771, Left = 54, Top = 968, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 458, Height = 771, Left = 571, Top = 968, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    }
                },
                 new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/sdcvli37quqtc4k/9.png")), },
                    Name = "Film 9",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/ictaedoed0olicy/9e.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/uxa9yd01pfwooy4/9e-540x960.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 791, Height = 813, Left = 145, Top = 118, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 791, Height = 813, Left = 145, Top = 984, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    }
                },
                 new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/xvqly2g0qi9hvmb/10.png")), },
                    Name = "Film 10",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/lqh50p9joofn41v/10e.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/xb81wul18ugd71a/10e-540x960.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 712, Height = 480, Left = 189, Top = 609, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    }
                },
                 new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/oie9xovx8yub6i3/11.png")), },
                    Name = "Film 11",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/v6sbzjnq4myw642/11e.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/5qoqn5oh1f0n8be/11e-540x960.png?dl=0", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 794, Height = 766, Left = 143, Top = 573, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    }
                },
                 new Template {
                    PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/a8rs7duf52h0j9b/12.png")), },
                    Name = "Film 12",
                    TemplateElements = new List<ImageData> {
                        new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/0569wdjrjvo2uvc/12e.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/3fafw3mh5x2gg5m/12e-540x960.png?dl=0", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 389, Height = 479, Left = 54, Top = 482, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 389, Height = 479, Left = 478, Top = 482, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 179, Height = 479, Left = 901, Top = 482, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 299, Height = 479, Left = 0, Top = 1090, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                    }
                },
            },
        };
            #endregion

            #region Digital
            // Digital kit: thirteen templates. In several of them, picture elements are
            // interleaved with slots on top of the remote background. In Digital 1, 7, 8 and 10,
            // each slot is preceded in the list by a picture element a few pixels larger that
            // encloses it. Each pair therefore belongs together, and moving one means moving both
            // by the same amount. In Digital 7, two pictures with different sources, offset from
            // each other by 20 pixels, come before each slot. Only the backgrounds and the Digital
            // 1 and Digital 13 pictures set ImageSource540x960; the pictures in Digital 7, 8 and
            // 10 leave it unset.
            var template_kit_digital = new TemplateKit {
                Name = "Digital",
				NameBackgroungColor = Color.White,
				IsPaid = false,
                PreviewImage = new Image {
                    Source = ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/3ebxpqtu7la74uv/10.png")),
                },
                Templates = new List<Template> {
                    new Template {
                        // Digital 1 trace: the first picture sits at Left 75, Top 205 and is 710
                        // by 1246, so it covers 75 to 785 across and 205 to 1451 down. The slot
                        // after it, at Left 78, Top 254 and 704 by 1194, covers 78 to 782 and 254
                        // to 1448, inside the picture. The next two pairs repeat the same sizes,
                        // shifted 110 across each time and 142 then 120 down (205, 347, 467). All
                        // three pairs keep the same inner offset of 3 across and 49 down. The same
                        // address serves as both ImageSource and ImageSource540x960 here.
                        PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/3ebxpqtu7la74uv/10.png")), },
                        Name = "Digital 1",
                        TemplateElements = new List<ImageData> {
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/ad14ewj2li0mzd5/10f.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/ad14ewj2li0mzd5/10f.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/6s1nw4ts57giws5/10e.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/6s1nw4ts57giws5/10e.png", Width = 710, Height = 1246, Left = 75, Top = 205, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 704, Height = 1194, Left = 78, Top = 254, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/6s1nw4ts57giws5/10e.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/6s1nw4ts57giws5/10e.png", Width = 710, Height = 1246, Left = 185, Top = 347, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 704, Height = 1194, Left = 188, Top = 396, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/6s1nw4ts57giws5/10e.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/6s1nw4ts57giws5/10e.png", Width = 710, Height = 1246, Left = 295, Top = 467, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 704, Height = 1194, Left = 298, Top = 516, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        }
                    },
                    new Template {
                        PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/uk2hhsbqpwyhdev/1.png")), },
                        Name = "Digital 2",
                        TemplateElements = new List<ImageData> {
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/6gls1zx3nvnymyc/1.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/ccv5e6qebu5mw6z/1.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 455, Height = 558, Left = 63, Top = 350, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 455, Height = 558, Left = 564, Top = 350, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 455, Height = 558, Left = 63, Top = 1004, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 455, Height = 558, Left = 564, Top = 1004, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        }
                    },
                    new Template {
                        PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/katzwbbitustqj4/2.png")), },
                        Name = "Digital 3",
                        TemplateElements = new List<ImageData> {
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/ufct2v89f8oqmnf/2.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/ursw1k8ce9z1rq2/2.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 935, Height = 1006, Left = 63, Top = 491, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },

                        }
                    },
                    new Template {
                        PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/cqa4j2nny4qbyn3/4.png")), },
                        Name = "Digital 4",
                        TemplateElements = new List<ImageData> {
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/2ging5ty2vyjxv2/4.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/ahxabfpu5n1ulpj/4.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 469, Height = 470, Left = 47, Top = 437, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 469, Height = 470, Left = 533, Top = 437, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 469, Height = 470, Left = 47, Top = 922, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 469, Height = 470, Left = 533, Top = 922, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 469, Height = 234, Left = 47, Top = 1407, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 469, Height = 234, Left = 533, Top = 1407, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        }
                    },
                     new Template {
                        PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/1wjzndjurhlg0dk/6.png")), },
                        Name = "Digital 5",
                        TemplateElements = new List<ImageData> {
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/shs0fpzwy26l973/6.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/2mlsr19i805yxgp/6.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 753, Height = 636, Left = 155, Top = 290, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 753, Height = 636, Left = 155, Top = 1041, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        }
                    },
                     new Template {
                        PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/9whvqulupi0komc/14.png")), },
                        Name = "Digital 6",
                        TemplateElements = new List<ImageData> {
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/iuqblj6lu6gh7jk/14.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/8mejuqzfjndp60g/14.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 932, Height = 1056, Left = 76, Top = 431, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        }
                    },
                     new Template {
                        PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/yafufjmnqmgdi0u/7.png")), },
                        Name = "Digital 7",
                        TemplateElements = new List<ImageData> {
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/q790ox0zd0do7cd/7.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/q790ox0zd0do7cd/7.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/j6svc1vt47iddru/7ee.png", Width = 739, Height = 945, Left = 300, Top = 831, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/j65vjl1nd58nmz8/7e.png", Width = 739, Height = 945, Left = 280, Top = 811, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 732, Height = 893, Left = 283, Top = 860, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/j6svc1vt47iddru/7ee.png", Width = 739, Height = 945, Left = 64, Top = 167, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/j65vjl1nd58nmz8/7e.png", Width = 739, Height = 945, Left = 44, Top = 147, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 732, Height = 893, Left = 47, Top = 197, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        }
                    },
                     new Template {
                        PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/ha2udhuustpz9do/9.png")), },
                        Name = "Digital 8",
                        TemplateElements = new List<ImageData> {
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/8pym511qstakv8k/9.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/8pym511qstakv8k/9.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/bkat1z6sfeyz3r2/9e4.png", Width = 626, Height = 727, Left = 30, Top = 1090, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 622, Height = 683, Left = 32, Top = 1132, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/g33wa8qu18n8nrj/9e3.png", Width = 855, Height = 587, Left = 28, Top = 395, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 847, Height = 542, Left = 32, Top = 438, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/bkat1z6sfeyz3r2/9e4.png", Width = 626, Height = 727, Left = 395, Top = 123, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 622, Height = 683, Left = 397, Top = 165, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/klwisgjdd5nwqms/9e1.png", Width = 453, Height = 427, Left = 588, Top = 1296, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 448, Height = 381, Left = 591, Top = 1340, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        }
                    },
                     new Template {
                        PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/24rirel9iv8bnmk/5.png")), },
                        Name = "Digital 9",
                        TemplateElements = new List<ImageData> {
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/2s3eqb6zv9gmd4r/5.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/yvdryqg8e8x0rv8/5.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 812, Height = 1742, Left = 85, Top = 142, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        }
                    },
                     new Template {
                        PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/94fvojmwiea68en/15.png")), },
                        Name = "Digital 10",
                        TemplateElements = new List<ImageData> {
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/gyziu933k9wcgjw/15.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/gyziu933k9wcgjw/15.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/xagkoi1k2r2i2nr/15e.png", Width = 604, Height = 591, Left = 109, Top = 221, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 601, Height = 538, Left = 111, Top = 273, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/xagkoi1k2r2i2nr/15e.png", Width = 604, Height = 591, Left = 383, Top = 731, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 601, Height = 538, Left = 385, Top = 782, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/xagkoi1k2r2i2nr/15e.png", Width = 604, Height = 591, Left = 109, Top = 1229, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 601, Height = 538, Left = 111, Top = 1280, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        }
                    },
                    new Template {
                        PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/5ab76d4viip23o1/16.png")), },
                        Name = "Digital 11",
                        TemplateElements = new List<ImageData> {
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/tuv27wxh7vfiym0/16.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/cu5pl1g8kzhk14z/16.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 407, Height = 500, Left = 94, Top = 155, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 407, Height = 500, Left = 568, Top = 155, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 407, Height = 500, Left = 94, Top = 745, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 407, Height = 500, Left = 568, Top = 745, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 409, Height = 500, Left = 96, Top = 1339, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 407, Height = 500, Left = 570, Top = 1339, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        }
                    },
                    new Template {
                        PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/8quq6u4j172x8dx/12.png")), },
                        Name = "Digital 12",
                        TemplateElements = new List<ImageData> {
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/29oz2e1qeo109r8/12.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/2tjakkle47rdpmc/12.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 877, Height = 1369, Left = 102, Top = 303, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        }
                    },
                    new Template {
                        PreviewImage = new Image { Source=ImageSource.FromUri(new Uri("https://dl.dropboxusercontent.com/s/3sous2wzthauhxs/13.png")), },
                        Name = "Digital 13",
                        TemplateElements = new List<ImageData> {
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/b5hqmhiiygsrjoc/13.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/bvpmqavnr5vrtfu/13.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = true, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = folderenc + "C01.Img1.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = false, BackgroundColour = "-", IsPicture = false, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                            new ImageData { ImageSource = "https://dl.dropboxusercontent.com/s/b5hqmhiiygsrjoc/13.png", ImageSource540x960 = "https://dl.dropboxusercontent.com/s/bvpmqavnr5vrtfu/13.png", Width = 1080, Height = 1920, Left = 0, Top = 0, IsBackground = false, BackgroundColour = "-", IsPicture = true, Text = "-", TextColour = "-", TextFontFamily = "-", TextX = 0, TextY = 0, TextSize = 0, TextAlignment = (int)TextAlignment.Start },
                        }
                    },
                },
            };
            #endregion
            // The list puts Classic first, then Film, Digital and Grid, so a caller that shows
            // kits by index gets that order, not the order of the regions above. Each kit is a new
            // object created during this call and held only by locals, so once the method returns
            // the list is the only holder of these kits. Adding a kit needs both a region that
            // builds it and an entry here. A kit built above but left out of this initializer is
            // simply discarded when the method returns.
            return new List<TemplateKit> { template_kit_classic, template_kit_film, template_kit_digital, template_kit_grid };
        }
    }
}
