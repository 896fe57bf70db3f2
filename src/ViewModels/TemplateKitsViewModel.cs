using System.Collections.ObjectModel;
using InstaTemplate.Models;

namespace InstaTemplate.ViewModels
{
    /// <summary>
    /// The kits of the home page and the templates of the selected kit; the pages fill both.
    /// </summary>
    public class TemplateKitsViewModel : BaseViewModel
    {
        public ObservableCollection<Template> Templates { get; } = new ObservableCollection<Template>();

        public ObservableCollection<TemplateKit> TemplateKitsCollection { get; } = new ObservableCollection<TemplateKit>();
    }
}
