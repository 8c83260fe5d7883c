/*
 * Builds the hidden course-map area of PageCanvas: a grid whose top row holds a SkiaSharp canvas
 * painted by OnCanvasViewPaintSurface, with a touch effect on the grid that feeds
 * OnTouchEffectAction, and a bar below with a tappable fairway label and an image button. Tapping
 * the label copies the page's current distances, hole indices and court name into the
 * hole-selection dialog, shows it, then clears every touch-tracking field so a half-recorded
 * gesture is forgotten. The grid is returned invisible; SetGridCanvasVisible shows it later.
 */
using System;
using System.IO.Compression;
using System.Reflection;
using System.Timers;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Plugin.Geolocator;
using Rg.Plugins.Popup.Extensions;
using ZXing.Net.Mobile.Forms;

using SQLite;
using Newtonsoft.Json;

using SkiaSharp;
using SkiaSharp.Views.Forms;


namespace WelreTix
{
    public partial class PageCanvas : ContentPage, DlgShowInfo.IDlgCallback
    {

        #region 创建视图
        private Grid GridCanvas()
        {
            // Height of the bottom grid row: 20 on iOS and 0 elsewhere, so that row only takes
            // space on iOS.
            int ios_iPhoneX_barHeightBegin = 0;
            if (Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
            {
                ios_iPhoneX_barHeightBegin = 20;
            }

            Grid gridCanvas = new Grid
            {
                BackgroundColor = Color.FromRgb(215, 215, 215),
                Margin = new Thickness(0),
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Three rows: the canvas takes whatever is left above the 40-unit bar and the
            // platform-dependent bottom row.
            gridCanvas.RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                new RowDefinition { Height = new GridLength(40, GridUnitType.Absolute) },
                new RowDefinition { Height = new GridLength(ios_iPhoneX_barHeightBegin, GridUnitType.Absolute) }
            };
            // Five columns: 15-unit margins on both sides, two equal star columns, and a 45-unit
            // middle column that later holds the image button.
            gridCanvas.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition{ Width = new GridLength(15,GridUnitType.Absolute) },
                new ColumnDefinition{ Width = new GridLength(1,GridUnitType.Star) },
                new ColumnDefinition{ Width = new GridLength(45,GridUnitType.Absolute) },
                new ColumnDefinition{ Width = new GridLength(1,GridUnitType.Star) },
                new ColumnDefinition{ Width = new GridLength(15,GridUnitType.Absolute) }
            };

            //球场画布
            mCanvasView = new SKCanvasView
            {
                BackgroundColor = Color.FromRgb(46, 153, 85)
            };
            // Removing before adding keeps exactly one subscription even if this handler had been
            // attached already.
            mCanvasView.PaintSurface -= OnCanvasViewPaintSurface;
            mCanvasView.PaintSurface += OnCanvasViewPaintSurface;

            //Canvas用手势
            TouchTracking.TouchEffect touchEffect = new TouchTracking.TouchEffect
            {
                Capture = true
            };
            // The effect sits on the grid, not the canvas, so touches anywhere in the grid reach
            // OnTouchEffectAction; clearing first leaves it as the grid's only effect.
            touchEffect.TouchAction += OnTouchEffectAction;
            gridCanvas.Effects.Clear();
            gridCanvas.Effects.Add(touchEffect);

            // Left 0, right 5, top 0, bottom 1: the canvas spans all five columns of the first row
            // only.
            gridCanvas.Children.Add(mCanvasView, 0, 5, 0, 1);

            mLabelFairwayName = new Label
            {
                Text = "A1",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 22,
                HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                WidthRequest = 300,
                TextColor = Color.Blue,
                BackgroundColor = Color.FromRgb(215, 215, 215)
            };
            // Column 1, row 1: left of the button in the bar.
            gridCanvas.Children.Add(mLabelFairwayName, 1, 1);

            //选择洞 Pop页面
            TapGestureRecognizer tapGestureRoman = new TapGestureRecognizer();
            tapGestureRoman.Tapped += (s, e) =>
            {
                ShowDlg_SelectHole();

            };
            mLabelFairwayName.GestureRecognizers.Add(tapGestureRoman);

            ImageButton ib = new ImageButton()
            {
                Source = ImageSource.FromResource("briratec.Media.main.seek.png", GetType().GetTypeInfo().Assembly),
                Style = new Style(typeof(ImageButton))
                {
                    Setters = {
						new Setter {
                            Property = ImageButton.HorizontalOptionsProperty,
                            Value = LayoutOptions.Center
                        },
						new Setter {
                            Property = ImageButton.VerticalOptionsProperty,
                            Value = LayoutOptions.Center
                        },
                        new Setter {
                            Property = ImageButton.BackgroundColorProperty,
                            Value = Color.FromRgb(215,215,215)
                        },
                        new Setter {
                            Property = ImageButton.CornerRadiusProperty,
                            Value = 20
                        }
				    }
                }
            };
            gridCanvas.Children.Add(ib, 2, 1);

            // Starts hidden; the navigation methods hide it again before every page push.
            gridCanvas.IsVisible = false;

            return gridCanvas;
        }

        private void ShowDlg_SelectHole()
        {
            mDlgSelectHole.mPageCanvas = this;

            // Math.Round rounds halves to even by default, so 12.5 becomes 12 and 13.5 becomes 14
            // before the cast.
            mDlgSelectHole.mDistanceBall2GreenBack = (int)Math.Round(mDistanceBall2GreenBack);
            mDlgSelectHole.mDistanceBall2Hole = (int)Math.Round(mDistanceBall2Hole);
            mDlgSelectHole.mDistanceBall2GreenFront = (int)Math.Round(mDistanceBall2GreenFront);
            mDlgSelectHole.mNumFairway = mNumFairway;
            mDlgSelectHole.mIndexHole = mIndexHole;
            mDlgSelectHole.mIndexLetterSelect = mIndexLetterSelect;
            mDlgSelectHole.mIndexNumSelect = mIndexNumSelect;
            mDlgSelectHole.mCourtName = mCourtName;

            // The hole index is 1-based here: for mIndexHole 3 the hole is read from mvFairway[4];
            // 0 or less sends empty date and coordinate strings without touching the list.
            if (mIndexHole > 0)
            {
                CordHole hole = mvFairway[(mIndexHole - 1) * 2].m_Hole;
                mDlgSelectHole.m_sHoleDate = hole.sDateHole;
                mDlgSelectHole.m_sHoleXY = hole.sHole;

            }
            else
            {
                mDlgSelectHole.m_sHoleDate = "";
                mDlgSelectHole.m_sHoleXY = "";
            }

            mDlgSelectHole.BeginShow();

            // Reset after the dialog opens, so a gesture that was in progress does not resume when
            // the user returns.
            InitTouch();
        }

        private void InitTouch()
        {

            // -1 marks a finger slot as empty; this clears both fingers and all mode flags, unlike
            // TouchReleased, which clears only the slot of the finger lifted.
            mPoint0.X = -1;
            mPoint0.Y = -1;

            mPoint1.X = -1;
            mPoint1.Y = -1;

            mbIsZooming = false;
            mbIsMoving = false;
            mbIsMovingMid = false;
            mbIsMovingBall = false;
            mbIsMovingMidSide = false;

            mPoint0Begin.X = -1;
            mPoint0Begin.Y = -1;

            mIdFirst = -1;
        }
        #endregion 创建视图
    }
}
