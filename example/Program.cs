// The start: does the phone platform's part through stubs/Platform (starts the app on a
// 1080x1920 screen) and prints what the home page shows.
using System;
using System.Linq;
using InstaTemplate.Models;
using Platform;
using Xamarin.Forms;

var phone = new Phone();
var app = phone.LoadApplication();
// The main page must be a NavigationPage whose current page is a ContentPage, or these casts throw
// InvalidCastException.
var home = (ContentPage)((NavigationPage)app.MainPage).CurrentPage;
var content = (StackLayout)home.Content;
// The casts fix the order of the page's first three children: kit strip, templates list, then
// categories.
var kitStrip = (CollectionView)content.Children[0];
var templatesList = (CollectionView)content.Children[1];
var categories = (CollectionView)content.Children[2];

Console.WriteLine(home.Title);
for (int i = 0; i < categories.ItemsSource.Cast<object>().Count(); i++)
{
    // Realize builds a new view from the item template on every call. The kit strip is realized at
    // the same index, so it needs at least as many items as the categories list, or ElementAt
    // throws.
    var category = (Grid)phone.Realize(categories, i);
    var name = ((Label)((StackLayout)category.Children[0]).Children[0]).Text;
    var templates = ((CollectionView)category.Children[1]).ItemsSource.Cast<Template>();
    var chip = (Frame)((Grid)((StackLayout)phone.Realize(kitStrip, i)).Children[0]).Children[0];
    // A chip counts as highlighted only when its background is exactly LightGray.
    var highlighted = chip.BackgroundColor == Color.LightGray ? " (highlighted)" : "";
    Console.WriteLine($"{name}{highlighted}: {string.Join(", ", templates.Select(x => x.Name))}");
}
Console.WriteLine("Templates shown: " + string.Join(", ", templatesList.ItemsSource.Cast<Template>().Select(x => x.Name)));
