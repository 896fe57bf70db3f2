// Stand-in for DLToolkit.Forms.Controls.FlowListView: a ListView that shows its FlowItemsSource in
// rows of FlowColumnCount columns, each column made from FlowColumnTemplate with its item as
// BindingContext. Drawing the rows is the device renderer's part.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace DLToolkit.Forms.Controls
{
    public class FlowListView : ListView
    {
        public static readonly BindableProperty FlowItemsSourceProperty =
            BindableProperty.Create(nameof(FlowItemsSource), typeof(IList), typeof(FlowListView), null,
                propertyChanged: (bindable, oldValue, newValue) => ((FlowListView)bindable).OnFlowItemsSourceChanged(oldValue, newValue));

        int flowColumnCount = 1;

        public FlowListView()
        {
            ItemTemplate = new DataTemplate(CreateRow);
        }

        public IList FlowItemsSource
        {
            get => (IList)GetValue(FlowItemsSourceProperty);
            set => SetValue(FlowItemsSourceProperty, value);
        }

        /// <summary>
        /// FlowColumnCount, FlowColumnTemplate and FlowIsLoadingInfiniteEnabled are plain
        /// properties in this stub, so a binding cannot set them, unlike the library, where they
        /// are bindable. FlowIsLoadingInfiniteEnabled is only kept here.
        /// </summary>
        public int FlowColumnCount
        {
            get => flowColumnCount;
            set
            {
                flowColumnCount = value;
                BuildRows();
            }
        }

        public DataTemplate FlowColumnTemplate { get; set; }

        public bool FlowIsLoadingInfiniteEnabled { get; set; }

        void OnFlowItemsSourceChanged(object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= OnFlowItemsChanged;
            if (newValue is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += OnFlowItemsChanged;
            BuildRows();
        }

        void OnFlowItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => BuildRows();

        void BuildRows()
        {
            var items = FlowItemsSource?.Cast<object>().ToList() ?? new List<object>();
            var rows = new List<List<object>>();
            for (int i = 0; i < items.Count; i += flowColumnCount)
                rows.Add(items.Skip(i).Take(flowColumnCount).ToList());
            ItemsSource = rows;
        }

        object CreateRow()
        {
            var row = new Grid { ColumnSpacing = 0 };
            row.BindingContextChanged += (sender, e) => FillRow(row);
            return new ViewCell { View = row };
        }

        void FillRow(Grid row)
        {
            row.Children.Clear();
            row.ColumnDefinitions.Clear();
            for (int column = 0; column < flowColumnCount; column++)
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            if (!(row.BindingContext is IList items) || FlowColumnTemplate == null)
                return;
            for (int column = 0; column < items.Count; column++)
            {
                var view = (View)FlowColumnTemplate.CreateContent();
                view.BindingContext = items[column];
                Grid.SetColumn(view, column);
                row.Children.Add(view);
            }
        }
    }
}
