/*
 * Builds a window with two tabs, a ChartCptu on one and a DT with two buttons on the other, and
 * drives both from one 100 ms timer with a generated reading. Each tick stores the reading in the
 * chart, redraws the chart and shows the reading rounded to two decimals. Once Start has called
 * DTI, the same reading also goes to the DT through SetValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Charts;

// The host program's part: it shows the two controls and feeds them a made-up reading.
static class Program
{
    [STAThread]
    static void Main()
    {
        var form = new Form { Text = "Charts example", ClientSize = new Size(1290, 760) };
        var tabs = new TabControl { Dock = DockStyle.Fill };
        var chartPage = new TabPage("CPTu");
        var dtPage = new TabPage("Dissipation");
        tabs.TabPages.Add(chartPage);
        tabs.TabPages.Add(dtPage);
        form.Controls.Add(tabs);

        var chart = new ChartCptu { Type = "Qc", Unit = "[MPa]", MaxScale = 100, ScaleX = 100, ScaleXInc = 10 };
        chartPage.Controls.Add(chart);

        var dt = new DT { Location = new Point(0, 30) };
        var start = new Button { Text = "Start test", Width = 100 };
        var open = new Button { Text = "Saved tests", Width = 100, Left = 110 };
        dtPage.Controls.AddRange(new Control[] { start, open, dt });
        dt.SetLang(0);
        // The handheld's program hands four of its pages; this example has two.
        dt.SetTabPages(chartPage, dtPage, chartPage, dtPage, tabs);

        bool testing = false;
        int n = 0;
        start.Click += delegate { dt.DTI(true, "Site", "Test", ";", 500, true, 100); testing = true; };
        open.Click += delegate { dt.TestSelect(true, "Site", "Test", ";", true); };

        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            // The sine keeps readings between 10 and 90, inside the 0-100 scale. For example, the
            // first tick gives 50 + 40 * sin(1/30) ≈ 51.33.
            double reading = 50 + 40 * Math.Sin(++n / 30.0);
            chart.MemValChart(reading);
            chart.DrawValChart();
            chart.WNumVal(Math.Round(reading, 2));
            if (testing) dt.SetValue(reading);
        };
        // Init runs only once the form is shown, as in the tests, and the timer starts after it,
        // so no reading reaches the chart before Init.
        form.Shown += delegate { chart.Init(); timer.Start(); };
        Application.Run(form);
    }
}
