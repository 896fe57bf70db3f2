using Xamarin.Forms;

namespace InstaTemplate.Helpers
{
    /// <summary>
    /// Holds one canvas per template element, each placed by constraints on the element's rect.
    /// </summary>
    public class TemplateView : RelativeLayout
    {
    }
}
