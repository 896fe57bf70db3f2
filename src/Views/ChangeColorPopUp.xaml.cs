/*
 * Shows a popup of 24 preset color swatches and reports the one the user taps. The constructor
 * fills the view model's Colors before InitializeComponent, so the bindings find them. A tap moves
 * the black border from the previous swatch to the tapped one and sends its hex code through
 * Action.
 */
using InstaTemplate.ViewModels;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace InstaTemplate.Views
{
    [DesignTimeVisible(false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeColorPopUp : PopupPage
    {
        ChangeColorViewModel changeColorViewModel;
        /// <summary>
        /// Holds the last tapped swatch so its border can be cleared on the next tap.
        /// </summary>
        Frame selectedFrame;

        public EventHandler<string> Action;
        public ChangeColorPopUp()
        {
            changeColorViewModel = new ChangeColorViewModel();
            BindingContext = changeColorViewModel;

            var colors = new List<string>
            {
                //Line1
                "e8e1db", "d4d2d3", "b4b7ae", "cad0dc", "928f96", "626471",
                //Line2
                "fbeec2", "f9eae7", "f8dabe", "d49b8a", "ddc1b6", "bda599",
                //Line3
                "ebedfc", "e9d7ed", "cccbeb", "b0a0c5", "8c97cf", "615992",
                //Line4
                "e7fae7", "e1f2fa", "c2dfdb", "c6d6d6", "9daeca", "778c8d"
            };

            foreach (var color in colors)
            {
                // Every swatch starts with a transparent border, so none looks selected.
                changeColorViewModel.Colors.Add(new Models.ChangeColorModel { Color = Color.FromHex(color), BorderColor = Color.Transparent});
            }
            
            InitializeComponent();
        }

        private void OnColorTapped(object sender, EventArgs args)
        {
            // The swatch is taken to be the first child, a Frame, of the tapped StackLayout.
            var frame = ((sender as StackLayout).Children[0] as Frame);

            if(selectedFrame != null)
            {
                selectedFrame.BorderColor = Color.Transparent;
            }

            frame.BorderColor = Color.Black;
            selectedFrame = frame;
            
            var colorCode = frame.BackgroundColor;
            // First throws if no model color equals the frame's background.
            var target = changeColorViewModel.Colors.First(x => x.Color.Equals(colorCode));

            // ToHex adds alpha, so "e8e1db" is sent as "#FFE8E1DB".
            Action?.Invoke(this, colorCode.ToHex());
        }
    }

    
}
