/*
 * Builds a fixed version of the club tile: the same two-row layout with a 1:1.5 height split,
 * always green with white text, and no tap handling. The top label is aligned to its bottom edge
 * and the bottom label to its top edge, so both texts sit close to the boundary between the rows.
 */
using Xamarin.Forms;

namespace WelreTix
{
  public class GridCommon
    {
        /// <summary>
        /// Each call returns a new grid for the caller to place.
        /// </summary>
        public static Grid GridButton(string topText, string bottomText)
        {
            Grid grid = new Grid
            {
                BackgroundColor = Color.FromRgba(230, 230, 230, 0),
                Margin = new Thickness(7, 3),
                Padding = new Thickness(0, 0, 0, 0),
                RowSpacing = 0,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill
            };
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Star)
            });
            grid.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Star)
            });
            grid.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1.5, GridUnitType.Star)
            });

            // One box spans both rows as the tile background, with no inner box for a border.
            BoxView boxView = new BoxView
            {
                BackgroundColor = Color.FromRgb(46, 153, 83),
                CornerRadius = 10
            };

            grid.Children.Add(boxView, 0, 1, 0, 2);
            Label lb = new Label
            {
                Text = topText,
                TextColor = Color.White,
                Padding = new Thickness(0, 0, 0, 0),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.End,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };
            grid.Children.Add(lb, 0, 0);

            Label lb2 = new Label
            {
                Text = bottomText,
                TextColor = Color.White,
                Padding = new Thickness(0, 0, 0, 0),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                FontSize = 1.3 * Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                FontAttributes = FontAttributes.Bold
            };
            grid.Children.Add(lb2, 0, 1);

            return grid;
        }
    }
}
