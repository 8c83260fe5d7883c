/*
 * A selectable club tile made of two rounded boxes and two labels. A tap flips its selection and
 * tells the owning DlgSelectPole, which recounts and locks or unlocks every tile, and then the
 * tile recolors itself. The owner reads bSelected, sType, topText and bottomText when saving, and
 * it sets bCanSelected when the count reaches or leaves 14.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace WelreTix
{
    public class GridButton
    {
        /// <summary>
        /// Must be set before the first tap, because the tap handler calls back into it.
        /// </summary>
        public DlgSelectPole mParent;

        /// <summary>
        /// Replaced by Begin, so callers add it to a layout only after Begin.
        /// </summary>
        public Grid grid = new Grid();
        public bool bSelected = false;
        /// <summary>
        /// Set by the owner. When false it blocks turning this tile on, but a selected tile can
        /// still be turned off.
        /// </summary>
        public bool bCanSelected = true;
        /// <summary>
        /// Fixed by Begin, and when false the tile ignores every tap.
        /// </summary>
        public bool bCanChange = true;
        public string sType;
        public string topText;
        public string bottomText;

        BoxView a;
        BoxView a2;
        Label lb;
        Label lb2;

        /// <summary>
        /// Stores the texts and flags and builds the tile. When unselected, a grey outer box and a
        /// light inner box inset by one unit form a border; when selected, both boxes are green.
        /// </summary>
        public void Begin(string sTypeIn, string topTextIn, string bottomTextIn,bool bSelectedIn=false,bool bCanChangeIn=true)
        {
            sType = sTypeIn;
            topText = topTextIn;
            bottomText = bottomTextIn;
            bSelected = bSelectedIn;
            bCanChange = bCanChangeIn;
            grid = new Grid
            {
                BackgroundColor = Color.FromRgba(230, 230, 230,0),
                Margin=new Thickness(6,3),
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

            a = new BoxView
            {
                BackgroundColor = bSelected ? Color.FromRgb(46, 153, 83) : Color.FromRgb(150, 150, 150),
                CornerRadius = 10
            };
            grid.Children.Add(a, 0, 1, 0, 2);
            a2 = new BoxView
            {
                BackgroundColor = bSelected ? Color.FromRgb(46, 153, 83) : Color.FromRgb(230, 230, 230),
                CornerRadius = 9,
                Margin = new Thickness(1, 1, 1, 1)
            };
            grid.Children.Add(a2, 0, 1, 0, 2);

            lb = new Label
            {
                Text = topText,
                TextColor = bSelected ? Color.White : Color.FromRgb(150, 150, 150),
                Padding = new Thickness(0, 0, 0, 0),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };
            grid.Children.Add(lb, 0, 0);
            lb2 = new Label
            {
                Text = bottomText,
                TextColor = bSelected ? Color.White : Color.FromRgb(150, 150, 150),
                Padding = new Thickness(0, 0, 0, 0),
            HorizontalTextAlignment= TextAlignment.Center,
            VerticalTextAlignment= TextAlignment.Center,
                FontSize = 1.3 * Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                FontAttributes = FontAttributes.Bold
            };
            // With an empty top text the bottom label spans both rows, so it is centered in the
            // whole tile.
            if (topText != "")
            {
                grid.Children.Add(lb2, 0, 1);
            }
            else
            {
                grid.Children.Add(lb2, 0, 1, 0,2);
            }

            TapGestureRecognizer tgr = new TapGestureRecognizer();
            tgr.Tapped += (s, e) =>
            {
                if (bCanChange == false)
                {
                    return;
                }
                if (bCanSelected == false && bSelected == false)
                {
                    return;
                }
                // The flag flips at once. The owner is told first and the recolor follows, both on
                // the main thread and both reading the flipped flag.
                bSelected = !bSelected;
                Device.BeginInvokeOnMainThread(() =>
                {
                    mParent.GridButtonPressed(bSelected);
                    if (bSelected)
                    {
                        a.BackgroundColor = Color.FromRgb(46, 153, 83);
                        a2.BackgroundColor = Color.FromRgb(46, 153, 83);
                        lb.TextColor = Color.White;
                        lb2.TextColor = Color.White;
                    }
                    else
                    {
                        a.BackgroundColor = Color.FromRgb(150, 150, 150);
                        a2.BackgroundColor = Color.FromRgb(230, 230, 230);
                        lb.TextColor = Color.FromRgb(150, 150, 150);
                        lb2.TextColor = Color.FromRgb(150, 150, 150);
                    }
                });
            };
            grid.GestureRecognizers.Add(tgr);
        }


    }
}
