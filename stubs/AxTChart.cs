// Stand-in for the ActiveX chart control (AxTeeChart.AxTChart and its TeeChart enums), a
// component that cannot be had here. It offers only the members SelectDevice.CurveBind calls,
// keeps the series data and the axis ranges, and paints plainly: the panel colour, the header,
// the legend titles and each series as a line scaled to the axes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TeeChart
{
    public enum ESeriesClass { scFastLine }

    public enum EDateTimeStep { dtOneSecond }
}

namespace AxTeeChart
{
    public class AxTChart : Control, ISupportInitialize
    {
        private static readonly Color[] colors = { Color.Red, Color.Blue };
        private readonly List<ChartSeries> series = new List<ChartSeries>();

        public AxTChart()
        {
            Header = new ChartHeader();
            Legend = new ChartLegend();
            Panel = new ChartPanel();
            Aspect = new ChartAspect();
            Axis = new ChartAxes();
            DoubleBuffered = true;
        }

        public ChartHeader Header { get; private set; }
        public ChartLegend Legend { get; private set; }
        public ChartPanel Panel { get; private set; }
        public ChartAspect Aspect { get; private set; }
        public ChartAxes Axis { get; private set; }

        public void BeginInit() { }

        public void EndInit() { }

        public int AddSeries(TeeChart.ESeriesClass seriesClass)
        {
            series.Add(new ChartSeries());
            return series.Count - 1;
        }

        public ChartSeries Series(int index)
        {
            return series[index];
        }

        public void RemoveSeries(int index)
        {
            series.RemoveAt(index);
        }

        /// <summary>
        /// In this stub the step argument is ignored and one second is always returned as a
        /// fraction of a day. In TeeChart the value depends on the step asked for, and for
        /// dtOneSecond it is this same value.
        /// </summary>
        public double GetDateTimeStep(TeeChart.EDateTimeStep step)
        {
            return 1.0 / 86400;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(ColorTranslator.FromOle(Panel.Color));
            if (Header.Visible) g.DrawString(Header.Text.Text, Font, Brushes.Black, Width / 2 - 40, 5);
            Rectangle plot = new Rectangle(Width * Panel.MarginLeft / 100 + 10, 30, Width * 80 / 100, Height - 60);
            g.FillRectangle(Brushes.White, plot);
            g.DrawRectangle(Pens.Black, plot);
            for (int s = 0; s < series.Count; s++)
            {
                Color color = colors[s % colors.Length];
                if (Legend.Visible)
                {
                    g.DrawLine(new Pen(color, 2), plot.Right + 10, 40 + s * 20, plot.Right + 30, 40 + s * 20);
                    g.DrawString(series[s].Title, Font, Brushes.Black, plot.Right + 35, 33 + s * 20);
                }
                List<PointF> points = new List<PointF>();
                for (int i = 0; i < series[s].Count; i++)
                {
                    points.Add(new PointF(Scale(series[s].X[i], Axis.Bottom, plot.Left, plot.Right),
                        Scale(series[s].Y[i], Axis.Left, plot.Bottom, plot.Top)));
                }
                if (points.Count > 1) g.DrawLines(new Pen(color, 2), points.ToArray());
            }
        }

        private static float Scale(double value, ChartAxis axis, int from, int to)
        {
            if (axis.Maximum == axis.Minimum) return from;
            return (float)(from + (to - from) * (value - axis.Minimum) / (axis.Maximum - axis.Minimum));
        }
    }

    public class ChartSeries
    {
        public ChartSeries()
        {
            XValues = new ChartValueList();
        }

        public string Title { get; set; }
        public ChartValueList XValues { get; private set; }
        public int Count { get; private set; }
        public double[] Y { get; private set; }
        public double[] X { get; private set; }

        public void AddArray(int count, double[] y, double[] x)
        {
            Count = count;
            Y = y;
            X = x;
        }
    }

    public class ChartValueList
    {
        public bool DateTime { get; set; }
    }

    public class ChartHeader
    {
        public ChartHeader()
        {
            Text = new ChartStrings();
        }

        public bool Visible { get; set; }
        public ChartStrings Text { get; private set; }
    }

    public class ChartStrings
    {
        public string Text { get; private set; }

        /// <summary>
        /// In this stub the index is ignored and only the last string is kept, whereas TeeChart's
        /// string list sets the line at that index.
        /// </summary>
        public void set_ControlDefault(int index, string value)
        {
            Text = value;
        }
    }

    public class ChartLegend
    {
        public bool CheckBoxes { get; set; }
        public bool Visible { get; set; }
    }

    public class ChartPanel
    {
        public int MarginLeft { get; set; }
        public int Color { get; set; }
    }

    public class ChartAspect
    {
        public bool View3D { get; set; }
    }

    public class ChartAxes
    {
        public ChartAxes()
        {
            Bottom = new ChartAxis();
            Left = new ChartAxis();
        }

        public ChartAxis Bottom { get; private set; }
        public ChartAxis Left { get; private set; }
    }

    public class ChartAxis
    {
        public ChartAxis()
        {
            Labels = new ChartAxisLabels();
        }

        public ChartAxisLabels Labels { get; private set; }
        public double Increment { get; set; }
        public double Minimum { get; private set; }
        public double Maximum { get; private set; }

        public void SetMinMax(double min, double max)
        {
            Minimum = min;
            Maximum = max;
        }
    }

    public class ChartAxisLabels
    {
        public string DateTimeFormat { get; set; }
        public bool Multiline { get; set; }
    }
}
