/*
 * Builds the app's root navigation stack around a TemplatePage and starts App Center analytics and
 * crash reporting on start; build errors are reported to Crashes instead of thrown.
 */
using System;
using InstaTemplate.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter.Analytics;

namespace InstaTemplate
{
    public partial class App : Application
    {
        public static float ScreenHeight { get; set; }
        public static float ScreenWidth { get; set; }
        public static float ScreenScale { get; set; }

        public App()
        {
            try
            {
                InitializeComponent();

                // Bar colours set on this navigation page apply to each page pushed onto it.
                MainPage = new CustomNavigationPage(new TemplatePage())
                {
                    Title = "ALSATEC",
                    BarBackgroundColor = Color.FromHex("889479"),
                    BarTextColor = Color.FromHex("F7F2EE")
                };
            }
            catch(Exception e)
            {
                // Reported then swallowed, so the constructor returns normally.
                Crashes.TrackError(e);
            }
        }

        protected override void OnStart()
        {
            // One string holds a key per platform, separated by semicolons.
            AppCenter.Start("ios=<ios-app-secret>;android=<android-app-secret>;",
                             typeof(Analytics), typeof(Crashes));
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
