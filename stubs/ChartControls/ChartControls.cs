// Stand-in for the commercial chart controls: only the types and members that ChartAnnotation
// uses. It draws nothing and simulates no mouse zoom; on Windows the real suite replaces it.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows;
using Telerik.Windows.Controls.ChartView;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.ChartView")]

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : RoutedEventArgs
    {
    }

    public delegate void RadRoutedEventHandler(object sender, RadRoutedEventArgs e);
}

namespace Telerik.Windows.Controls
{
    public class RadCartesianChart : Control
    {
        private readonly Collection<CartesianSeries> _series = new Collection<CartesianSeries>();
        private readonly Collection<ChartBehavior> _behaviors = new Collection<ChartBehavior>();

        public RadCartesianChart()
        {
            Zoom = new Size(1, 1);
        }

        public Collection<CartesianSeries> Series
        {
            get { return _series; }
        }

        public Collection<ChartBehavior> Behaviors
        {
            get { return _behaviors; }
        }

        public CartesianAxis HorizontalAxis { get; set; }

        public CartesianAxis VerticalAxis { get; set; }

        /// <summary>
        /// The plot area is the whole laid-out chart, since no axes are drawn.
        /// </summary>
        public Rect PlotAreaClip
        {
            get { return new Rect(0, 0, ActualWidth, ActualHeight); }
        }

        public Size Zoom { get; set; }

        public Point PanOffset { get; set; }
    }

    public class PanZoomBar : Control
    {
        /// <summary>
        /// Nothing in this stub ever raises SelectionChanged, unlike the real bar, which raises it
        /// when the user moves or resizes its selection.
        /// </summary>
        public event RadRoutedEventHandler SelectionChanged;
    }

    public static class ChildrenOfTypeExtensions
    {
        /// <summary>
        /// Every descendant of the element in the visual tree that is a T, depth first.
        /// </summary>
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                T match = child as T;
                if (match != null)
                {
                    yield return match;
                }

                foreach (T descendant in child.ChildrenOfType<T>())
                {
                    yield return descendant;
                }
            }
        }
    }
}

namespace Telerik.Windows.Controls.ChartView
{
    public class CartesianAxis : Control
    {
    }

    public class CategoricalAxis : CartesianAxis
    {
        public int LabelInterval { get; set; }
    }

    public class LinearAxis : CartesianAxis
    {
        public double Minimum { get; set; }

        public double Maximum { get; set; }
    }

    public class ChartBehavior
    {
    }

    public enum ChartPanZoomMode
    {
        None,
        Horizontal
    }

    public class ChartPanAndZoomBehavior : ChartBehavior
    {
        public ChartPanZoomMode ZoomMode { get; set; }

        public ChartPanZoomMode PanMode { get; set; }
    }

    public class PropertyNameDataPointBinding
    {
        public PropertyNameDataPointBinding(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }

    public class CartesianSeries
    {
        public PropertyNameDataPointBinding CategoryBinding { get; set; }

        public IEnumerable ItemsSource { get; set; }
    }

    public class CandlestickSeries : CartesianSeries
    {
        public PropertyNameDataPointBinding OpenBinding { get; set; }

        public PropertyNameDataPointBinding HighBinding { get; set; }

        public PropertyNameDataPointBinding LowBinding { get; set; }

        public PropertyNameDataPointBinding CloseBinding { get; set; }
    }

    public class LineSeries : CartesianSeries
    {
        public Brush Stroke { get; set; }

        public PropertyNameDataPointBinding ValueBinding { get; set; }

        public DataTemplate PointTemplate { get; set; }
    }
}
