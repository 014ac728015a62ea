using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ZedGraph;

namespace Jalvivex.A5.Utility
{
    /// <summary>
    /// Plots a set of live values against time (minutes since Start) and keeps a table with one
    /// row per trace: shown, name, latest value, short-term and long-term average. Curves stay in
    /// the pane's CurveList in the order they were added.
    /// </summary>
    public class Traces
    {
        public class TraceData
        {
            public delegate double DataSource();
            public delegate bool Enabled();

            public string Name;
            public DataSource Source;
            public Enabled IsEnabled;
            public PointPairList Points = new PointPairList();
            public LineItem Curve;
            public DataGridViewRow Row;
        }

        private readonly ZedGraphControl zgc;
        private readonly DataGridView table;
        private readonly int historySeconds;
        private readonly List<TraceData> traces = new List<TraceData>();
        private readonly Stopwatch clock = new Stopwatch();

        /// <param name="seconds">how long a point stays on the graph</param>
        public Traces(ZedGraphControl zgc, DataGridView table, string title, string xTitle, string yTitle, int seconds)
        {
            this.zgc = zgc;
            this.table = table;
            historySeconds = seconds;

            GraphPane pane = zgc.GraphPane;
            pane.Title.Text = title;
            pane.XAxis.Title.Text = xTitle;
            pane.YAxis.Title.Text = yTitle;
        }

        public void Add(string name, Color color, float width, DashStyle style, TraceData.DataSource source, TraceData.Enabled enabled)
        {
            var trace = new TraceData { Name = name, Source = source, IsEnabled = enabled };
            trace.Curve = zgc.GraphPane.AddCurve(name, trace.Points, color, SymbolType.None);
            trace.Curve.Line.Width = width;
            trace.Curve.Line.Style = style;
            traces.Add(trace);
        }

        /// <summary>
        /// Builds the table rows and starts the time base.
        /// </summary>
        public void Start()
        {
            table.Rows.Clear();
            foreach (TraceData trace in traces)
            {
                trace.Row = table.Rows[table.Rows.Add()];
                trace.Row.SetValues("false", trace.Name, "", "", "");
            }
            clock.Restart();
            zgc.AxisChange();
            zgc.Invalidate();
        }

        /// <summary>
        /// Samples every enabled trace at the current time. stSpan and ltSpan are the short-term
        /// and long-term averaging spans in minutes; a curve keeps at most maxPoints points.
        /// </summary>
        public void Update(decimal stSpan, decimal ltSpan, int maxPoints)
        {
            double now = clock.Elapsed.TotalMinutes;
            double oldest = now - historySeconds / 60.0;

            foreach (TraceData trace in traces)
            {
                bool on = trace.IsEnabled();
                trace.Curve.IsVisible = on;
                if (!on)
                {
                    trace.Row.SetValues("false", trace.Name, "", "", "");
                    continue;
                }

                double value = trace.Source();
                trace.Points.Add(now, value);

                int drop = 0;
                while (drop < trace.Points.Count && trace.Points[drop].X < oldest)
                    drop++;
                drop = Math.Max(drop, trace.Points.Count - maxPoints);
                if (drop > 0)
                    trace.Points.RemoveRange(0, drop);

                trace.Row.SetValues("true", trace.Name, value.ToString("f2"),
                    Average(trace.Points, now - (double)stSpan).ToString("f2"),
                    Average(trace.Points, now - (double)ltSpan).ToString("f2"));
            }

            zgc.AxisChange();
            zgc.Invalidate();
        }

        /// <summary>
        /// Empties every curve; the time base runs on.
        /// </summary>
        public void Clear()
        {
            foreach (TraceData trace in traces)
                trace.Points.Clear();
            zgc.AxisChange();
            zgc.Invalidate();
        }

        // Mean of the points at or after time 'from' (minutes).
        private static double Average(PointPairList points, double from)
        {
            double sum = 0;
            int n = 0;
            for (int i = points.Count - 1; i >= 0 && points[i].X >= from; i--)
            {
                sum += points[i].Y;
                n++;
            }
            return n == 0 ? 0 : sum / n;
        }
    }
}
