// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting),
// which Mono ships only as an empty skeleton (a ChartArea has no axes). It is unsigned, so Mono
// loads it from the program's folder instead of the framework's. Only the members the program
// calls are here: a chart draws each series of its first area as a line within the axes' ranges,
// over the Y axis's major grid.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { FastLine }

    public enum ChartValueType { Int32 }

    public class Chart : Control
    {
        public readonly Collection<ChartArea> ChartAreas = new Collection<ChartArea>();
        public readonly SeriesCollection Series = new SeriesCollection();

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0 || Width < 2 || Height < 2)
                return;
            Axis x = ChartAreas[0].AxisX, y = ChartAreas[0].AxisY;
            Func<double, double, float> px = (v, w) => (float)((v - x.Minimum) / (x.Maximum - x.Minimum) * w);
            Func<double, float> py = v => (float)((y.Maximum - v) / (y.Maximum - y.Minimum) * (Height - 1));
            if (y.MajorGrid.Enabled && y.MajorGrid.Interval > 0)
                using (Pen grid = new Pen(y.MajorGrid.LineColor))
                    for (double v = y.Minimum; v <= y.Maximum; v += y.MajorGrid.Interval)
                        e.Graphics.DrawLine(grid, 0, py(v), Width, py(v));
            foreach (Series series in Series.Where(s => s.Points.Count > 1))
                using (Pen pen = new Pen(series.Color))
                    e.Graphics.DrawLines(pen, series.Points.Select(p => new PointF(px(p.XValue, Width - 1), py(p.YValues[0]))).ToArray());
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        public Series this[string name]
        {
            get { return this.First(s => s.Name == name); }
        }
    }

    public class ChartArea
    {
        public readonly Axis AxisX = new Axis(), AxisY = new Axis();
    }

    public class Axis
    {
        public readonly Grid MajorGrid = new Grid(), MinorGrid = new Grid();
        public readonly LabelStyle LabelStyle = new LabelStyle();
        public double Minimum, Maximum;
    }

    public class Grid
    {
        public Color LineColor = Color.Black;
        public double Interval;
        public bool Enabled = true;
    }

    public class LabelStyle
    {
        public double Interval;
        public Font Font;
    }

    public class Series
    {
        public string Name;
        public SeriesChartType ChartType;
        public ChartValueType XValueType;
        public Color Color = Color.Black;
        public readonly DataPointCollection Points = new DataPointCollection();
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
        }
    }

    public class DataPoint
    {
        public double XValue;
        public double[] YValues;
    }
}
