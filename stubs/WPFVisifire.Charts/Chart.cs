// Stand-in for the Visifire charting library, which no package registry serves: Chart draws its
// titles and its series as lines or columns on a common Y range.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Visifire.Charts
{
    public class Chart : FrameworkElement
    {
        private const double Gap = 10;

        private static readonly Brush[] Palette =
        {
            Brushes.SteelBlue, Brushes.OrangeRed, Brushes.ForestGreen, Brushes.Goldenrod, Brushes.MediumPurple
        };

        public Chart()
        {
            Series = new Collection<DataSeries>();
            Titles = new Collection<Title>();
        }

        public Collection<DataSeries> Series { get; }

        public Collection<Title> Titles { get; }

        protected override Size MeasureOverride(Size availableSize)
        {
            double width = double.IsInfinity(availableSize.Width) ? 400 : availableSize.Width;
            double height = double.IsInfinity(availableSize.Height) ? 300 : availableSize.Height;
            return new Size(width, height);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            double width = ActualWidth;
            double height = ActualHeight;
            double pixelsPerDip = VisualTreeHelper.GetDpi(this).PixelsPerDip;
            Pen axisPen = new Pen(Brushes.Black, 1);

            double top = Gap;
            foreach (Title title in Titles)
            {
                if (string.IsNullOrEmpty(title.Text))
                {
                    continue;
                }
                FormattedText text = MakeText(title.Text, 16, pixelsPerDip);
                drawingContext.DrawText(text, new Point((width - text.Width) / 2, top));
                top += text.Height;
            }

            List<DataPoint> points = Series.SelectMany(s => s.DataPoints).ToList();
            if (points.Count == 0)
            {
                return;
            }
            double min = Math.Min(0, points.Min(p => p.YValue));
            double max = points.Max(p => p.YValue);
            if (max <= min)
            {
                max = min + 1;
            }
            int slots = Series.Max(s => s.DataPoints.Count);

            List<FormattedText> labels = Series[0].DataPoints
                .Select(p => MakeText(p.AxisXLabel ?? string.Empty, 11, pixelsPerDip))
                .ToList();
            double labelHeight = labels.Count == 0 ? 0 : labels.Max(l => l.Height);

            double left = Gap;
            double right = width - Gap;
            double plotTop = top + Gap;
            double bottom = height - Gap - labelHeight;
            if (right <= left || bottom <= plotTop)
            {
                return;
            }
            double slotWidth = (right - left) / slots;
            Func<double, double> toY = v => bottom - (v - min) / (max - min) * (bottom - plotTop);
            double zeroY = toY(0);

            List<DataSeries> columnSeries = Series.Where(s => s.RenderAs == RenderAs.Column).ToList();
            double columnWidth = columnSeries.Count == 0 ? 0 : slotWidth * 0.8 / columnSeries.Count;

            for (int s = 0; s < Series.Count; s++)
            {
                DataSeries series = Series[s];
                Brush brush = Palette[s % Palette.Length];
                if (series.RenderAs == RenderAs.Column)
                {
                    int column = columnSeries.IndexOf(series);
                    for (int i = 0; i < series.DataPoints.Count; i++)
                    {
                        double x = left + i * slotWidth + slotWidth * 0.1 + column * columnWidth;
                        Rect rect = new Rect(new Point(x, toY(series.DataPoints[i].YValue)), new Point(x + columnWidth, zeroY));
                        drawingContext.DrawRectangle(brush, null, rect);
                    }
                }
                else if (series.DataPoints.Count > 1)
                {
                    StreamGeometry geometry = new StreamGeometry();
                    using (StreamGeometryContext context = geometry.Open())
                    {
                        List<Point> linePoints = series.DataPoints
                            .Select((p, i) => new Point(left + (i + 0.5) * slotWidth, toY(p.YValue)))
                            .ToList();
                        context.BeginFigure(linePoints[0], false, false);
                        context.PolyLineTo(linePoints.Skip(1).ToList(), true, false);
                    }
                    drawingContext.DrawGeometry(null, new Pen(brush, 2), geometry);
                }
            }

            // Only the two axis lines are drawn in this stub, with no tick marks, value numbers or
            // grid lines, unlike Visifire, whose Y axis shows its values.
            drawingContext.DrawLine(axisPen, new Point(left, plotTop), new Point(left, bottom));
            drawingContext.DrawLine(axisPen, new Point(left, zeroY), new Point(right, zeroY));

            // Only every step-th label is drawn, so that neighbouring labels do not overlap.
            double labelWidth = labels.Count == 0 ? 0 : labels.Max(l => l.Width) + 4;
            int step = Math.Max(1, (int)Math.Ceiling(labelWidth / slotWidth));
            for (int i = 0; i < labels.Count; i += step)
            {
                double x = left + (i + 0.5) * slotWidth - labels[i].Width / 2;
                drawingContext.DrawText(labels[i], new Point(x, bottom + 2));
            }
        }

        private static FormattedText MakeText(string text, double size, double pixelsPerDip)
        {
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface("Segoe UI"), size, Brushes.Black, pixelsPerDip);
        }
    }
}
