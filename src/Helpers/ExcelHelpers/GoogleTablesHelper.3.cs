/*
 * Declares the partial GoogleTablesHelper class with a public parameterless constructor that does
 * no work.
 */
using Acr.UserDialogs;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using InstaTemplate.Enums;
using InstaTemplate.Enums.Attributes;
using InstaTemplate.Enums.Utils;
using Microsoft.AppCenter.Analytics;
using Newtonsoft.Json;
using SkiaSharp;
using Topten.RichTextKit;
using Xamarin.Forms;
using PermissionStatus = Xamarin.Essentials.PermissionStatus;

namespace InstaTemplate.Helpers.ExcelHelpers
{
    public partial class GoogleTablesHelper
    {
        /// <summary>
        /// Nothing is set up here, so creating an instance takes no arguments and has no side
        /// effects.
        /// </summary>
        public GoogleTablesHelper()
        {
        }
    }
}
