/*
 * Defines a row model for an area list and a list cell that lays out three labels bound to it. The
 * cell binds Mark, Name and Distance to the labels' Text, and every label also binds
 * BackgroundColor and TextColor from the item, so each row can be recoloured on its own. The
 * property setters raise no change events. After changing values, a caller must invoke
 * OnPropertyChanged for a bound cell to refresh.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace WelreTix
{
    /// <summary>
    /// Item type for rows drawn by AreaListCell. Of its members, the cell binds only Mark, Name,
    /// Distance, TextColor and BackgroundColor.
    /// </summary>
    public class AreaListViewModel : INotifyPropertyChanged
    {
        public string Uid { set; get; }
        public string Name { set; get; }
        public double j { set; get; }
        public double w { set; get; }
        public double d { set; get; }
        public string Mark { set; get; }
        public string Distance { set; get; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with an empty property name, which tells bindings that every
        /// property may have changed, so one call refreshes all bound labels.
        /// </summary>
        public void OnPropertyChanged()
        {
            // With no subscribers yet, such as before the item is bound to a cell, the call does
            // nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(""));
            }
        }
        /// <summary>
        /// The defaults give black text on the same light grey (230, 230, 230) that the cell's grid
        /// uses. An item that sets neither colour blends into the row background.
        /// </summary>
        public System.Drawing.Color TextColor { set; get; } = System.Drawing.Color.Black;
        public System.Drawing.Color BackgroundColor { set; get; } = System.Drawing.Color.FromArgb(230, 230, 230);
    }


    public class AreaListCell : ViewCell
    {
        public AreaListCell()
        {
            // Shared label style. Each label's own FontSize is set locally, which takes precedence
            // over the style's 20.
            Style vStyleLabelCell = new Style(typeof(Label))
            {
                Setters = {
                    new Setter { Property = Label.WidthRequestProperty, Value = 260},
                    new Setter { Property = Label.TextColorProperty, Value = Color.Black},
                    new Setter { Property = Label.FontSizeProperty, Value = 20},
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Start},
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center},
                    new Setter { Property = Label.PaddingProperty, Value = new Thickness (0,0,0,0)}
                }
            };
            Grid sg_Grid = new Grid
            {
                BackgroundColor = Color.FromRgb(230, 230, 230),
                Margin = new Thickness(0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0
            };
            // Star widths 1:8:1 split the row into tenths. On a 300-unit-wide row, that gives
            // columns of 30, 240 and 30.
            foreach (var width in new double[] { 1, 8, 1 })
            {
                sg_Grid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(width, GridUnitType.Star)
                });
            }
            sg_Grid.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Star)
            });

            Label viLabelMark = new Label
            {
                Margin = new Thickness(3, 0, 0, 0),
                Style = vStyleLabelCell,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
            };
            viLabelMark.SetBinding(Label.TextProperty, "Mark");
            viLabelMark.SetBinding(Label.BackgroundColorProperty, "BackgroundColor");
            viLabelMark.SetBinding(Label.TextColorProperty, "TextColor");
            // Mark occupies the narrow left column.
            sg_Grid.Children.Add(viLabelMark, 0, 0);

            Label viLabelName = new Label
            {
                Margin = new Thickness(0, 0, 0, 0),
                Style = vStyleLabelCell,
                FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label)),
            };
            viLabelName.SetBinding(Label.TextProperty, "Name");
            viLabelName.SetBinding(Label.BackgroundColorProperty, "BackgroundColor");
            viLabelName.SetBinding(Label.TextColorProperty, "TextColor");
            // The arguments are left, right, top and bottom, with right and bottom exclusive. Name
            // therefore spans columns 1 and 2 of row 0.
            sg_Grid.Children.Add(viLabelName, 1, 3, 0, 1);

            Label viLabelDistance = new Label
            {
                Margin = new Thickness(0, 0, 0, 0),
                Style = vStyleLabelCell,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
            };
            viLabelDistance.SetBinding(Label.TextProperty, "Distance");
            viLabelDistance.SetBinding(Label.BackgroundColorProperty, "BackgroundColor");
            viLabelDistance.SetBinding(Label.TextColorProperty, "TextColor");
            // Distance sits in column 2, which the Name label also spans. Because it is added
            // after Name, it is drawn over Name in that column.
            sg_Grid.Children.Add(viLabelDistance, 2, 0);

            View = sg_Grid;
        }
    }
}
