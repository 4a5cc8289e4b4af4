/*
 * Fills 30 random candlesticks and shows them with two marker series for buy and sell signals.
 * After load and on every pan-zoom bar selection change, it refits the view to the visible
 * categories. All triangle markers share one ScaleTransform that is bound to a Scaling instance,
 * so one Rescale call resizes every marker at once. Rescale also sets the vertical axis to the
 * visible Low and High and thins the category labels as more items come into view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;
using ChartAnnotation.Classes;

namespace ChartAnnotation
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public  partial class MainWindow : Window
    {
        List<ViewModel> datafeed = new List<ViewModel>();
        /// <summary>
        /// Added to every marker's TransformGroup; its scale comes only through the bindings set up
        /// in the constructor.
        /// </summary>
        private ScaleTransform _st = new ScaleTransform();
        private Scaling _scaling = new Scaling();

        public MainWindow()
        {
            InitializeComponent();

            // Binds the transform's scales to the Scaling properties. Both start at 0, so markers
            // have zero size until Rescale first assigns a value.
            Binding bx = new Binding("ScaleX");
            bx.Source = _scaling;
            Binding by = new Binding("ScaleY");
            by.Source = _scaling;

            BindingOperations.SetBinding(_st, ScaleTransform.ScaleXProperty, bx);
            BindingOperations.SetBinding(_st, ScaleTransform.ScaleYProperty, by);

            Random random = new Random();
            for (int i = 0; i < 30; i++)
            {
                ViewModel item = new ViewModel();
                // Ranges shift up with i, so prices trend upward and stay ordered. For i=5, High
                // is 13–14, Low is 7–8, and Open and Close are 9–12, because the upper bound of
                // Next is exclusive.
                item.High = random.Next(8 + i, 10+i);
                item.Low = random.Next(2 + i, 4+i);
                item.Close = random.Next(4 + i, 8+i);
                item.Open = random.Next(4 + i, 8+i);

                // ran is 1–9. Values 1–2 give a buy, 8–9 give a sell, and 3–7 leave Direction and
                // Signal at 0, so the item appears in neither signal series.
                int ran = random.Next(1, 10);
                if (ran < 3)
                {
                    item.Direction = 1;
                    item.Signal = item.Low;
                }
                else if (ran > 7)
                {
                    item.Direction = -1;
                    item.Signal = item.High;
                }

                item.Category = i;
                datafeed.Add(item);
            }

            CandlestickSeries candleStick = new CandlestickSeries();
            candleStick.OpenBinding = new PropertyNameDataPointBinding("Open");
            candleStick.HighBinding = new PropertyNameDataPointBinding("High");
            candleStick.CloseBinding = new PropertyNameDataPointBinding("Close");
            candleStick.LowBinding = new PropertyNameDataPointBinding("Low");
            candleStick.CategoryBinding = new PropertyNameDataPointBinding("Category");

            chart.Series.Add(candleStick);

            candleStick.ItemsSource = datafeed;

            LineSeries sellSignals = new LineSeries();
            // A transparent stroke hides the connecting line, so only the point markers are drawn.
            sellSignals.Stroke = Brushes.Transparent;
            sellSignals.ValueBinding = new PropertyNameDataPointBinding("Signal");
            sellSignals.CategoryBinding = new PropertyNameDataPointBinding("Category");
            sellSignals.PointTemplate = new DataTemplate() { VisualTree = CreateMarkerFactory(-1) };
            sellSignals.ItemsSource = datafeed.Where(x => x.Direction < 0);
            chart.Series.Add(sellSignals);

            LineSeries buySignals = new LineSeries();
            buySignals.Stroke = Brushes.Transparent;
            buySignals.ValueBinding = new PropertyNameDataPointBinding("Signal");
            buySignals.CategoryBinding = new PropertyNameDataPointBinding("Category");
            buySignals.PointTemplate = new DataTemplate() { VisualTree = CreateMarkerFactory(1) };
            buySignals.ItemsSource = datafeed.Where(x => x.Direction > 0);
            chart.Series.Add(buySignals);
        }

        private void chart_Loaded(object sender, RoutedEventArgs e)
        {
            // Looks up the pan-zoom bar among the axis's visual children. If none is found, the
            // view is only refitted once, at load.
            PanZoomBar horizontalZoomBar = chart.HorizontalAxis.ChildrenOfType<PanZoomBar>().FirstOrDefault();

            if (horizontalZoomBar != null)
            {
                horizontalZoomBar.SelectionChanged += new RadRoutedEventHandler(horizontalZoomBar_SelectionChanged);
            }

            Rescale();
        }

        void horizontalZoomBar_SelectionChanged(object sender, RadRoutedEventArgs e)
        {
            Rescale();
        }

        private void Rescale()
        {
            // width is the on-screen width of one category at the current zoom. For example, with
            // a 600 px plot, zoom 2 and 30 items, width is 40. A PanOffset.X of -200 then gives
            // minIndex 5, maxIndex 20 and take 15, so items 5 to 20 are used.
            var width = chart.PlotAreaClip.Width * chart.Zoom.Width / datafeed.Count();
            var minIndex = (int)(-chart.PanOffset.X / width);
            var maxIndex = minIndex + (int)(chart.PlotAreaClip.Width / width);
            var take =  Math.Max(maxIndex - minIndex , 1);
            var visibleDatafeed = datafeed.Skip(minIndex).Take(take+1);

            // The vertical range fits exactly the lowest Low and the highest High among the
            // visible items.
            double min = visibleDatafeed.Select(x => x.Low).Min();
            double max = visibleDatafeed.Select(x => x.High).Max();

            verticalAxis.Minimum = min;
            verticalAxis.Maximum = max;

            // labels interval
            if (take > 10)
            {
                // With take 25, LabelInterval 2 shows every second label. When 10 or fewer
                // categories are visible, the existing interval is kept.
                CategoricalAxis horizontalAxis = chart.HorizontalAxis as CategoricalAxis;
                horizontalAxis.LabelInterval = take / 10;
            }

            // mark size

            int r = (int)(chart.Zoom.Width * 4 + 10 );
            // r grows with zoom: zoom 1 gives 14 and zoom 1.3 gives 15 after truncation. The
            // change reaches _st through the bindings.
            _scaling.ScaleX = r;
            _scaling.ScaleY = r;
        }

        FrameworkElementFactory CreateMarkerFactory(int direction)
        {
            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(System.Windows.Shapes.Path));

            Brush brush = Brushes.Yellow;
            TransformGroup tg = new TransformGroup();
            // A unit triangle pointing up, with its apex at (0.5,0). The shared transform sizes
            // it.
            string path = "M0,1 L1,1 0.5,0Z";


            if (direction > 0)
            {
                brush = Brushes.ForestGreen;
            }
            else if (direction < 0)
            {
                brush = Brushes.Firebrick;
                // Turns sell markers to point down. The rotation comes before the shared scale in
                // the group.
                RotateTransform rt = new RotateTransform(180);
                tg.Children.Add(rt);
            }

            tg.Children.Add(_st);

            factory.SetValue(System.Windows.Shapes.Path.DataProperty, Geometry.Parse(path));
            factory.SetValue(Shape.FillProperty, brush);
            factory.SetValue(RenderTransformProperty, tg);
            // The origin (0.5,0) is the top centre, so the rotation and scaling happen about that
            // point.
            factory.SetValue(RenderTransformOriginProperty, new Point(0.5, 0));

            return factory;
        }


    }

}
