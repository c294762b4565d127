/*
 * Checks the pixels ChartCptu draws. Each test shows a chart with a 0-100 scale, calls Init, and
 * feeds samples through MemValChart followed by DrawValChart. It then probes colours within a
 * pixel of chosen points of the pbChart image. The expected points follow one mapping: x = value *
 * 240 / ScaleX, and row = pre-hole cm + sample number - 100 * VsbValue. Scrolling is checked
 * through VsbValue and the count of Refreshing events.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Charts;

public class ChartCptuTests
{
    // 240 px across a scale of 100 gives 2.4 px per unit.
    static ChartCptu Chart(out Form f, decimal inc = 10)
    {
        // These are the same settings as the example program, so 50 lands at x 120 and 20 at x 48.
        var c = new ChartCptu { Type = "Qc", Unit = "[MPa]", MaxScale = 100, ScaleX = 100, ScaleXInc = inc };
        f = Host.Show(c);
        c.Init();
        return c;
    }

    static void Feed(ChartCptu c, int count, double v, double v2 = 0)
    {
        // Each sample is stored and then drawn, in the same order as a host's timer tick.
        for (int k = 0; k < count; k++) { c.MemValChart(v, v2); c.DrawValChart(); }
    }

    static Image Plot(ChartCptu c) { return Host.Find<PictureBox>(c, "pbChart").Image; }

    [Fact]
    public void LiveChartDrawsBothSeriesTheWaterLineAndScrollsFiveMetres()
    {
        Form f;
        var c = Chart(out f);
        int refreshing = 0;
        c.Refreshing += delegate { refreshing++; };
        c.DData = true;
        Feed(c, 99, 50, 20);
        // Sample 100 carries -100000 as its second value; it is the row where the light blue water
        // line is expected.
        Feed(c, 1, 50, -100000);
        Feed(c, 100, 50, 20);
        Assert.True(Host.Has(Plot(c), 120, 150, Color.Black));
        // The second series, at 20, is drawn in blue at 20 * 2.4 = 48 px.
        Assert.True(Host.Has(Plot(c), 48, 150, Color.Blue));
        Assert.True(Host.Has(Plot(c), 200, 100, Color.LightBlue));
        // The water line is expected only at the row of its own sample, not on other rows.
        Assert.False(Host.Has(Plot(c), 200, 150, Color.LightBlue));

        // Sample 502 is the first past the bottom of the 0-5 m view.
        Feed(c, 301, 50, 20);
        // After 501 samples the view still starts at 0 m, and no Refreshing has fired.
        Assert.Equal(0, c.VsbValue);
        Assert.Equal(0, refreshing);
        Feed(c, 1, 50, 20);
        // The 502nd sample scrolls the view by a whole 5 m and raises Refreshing once.
        Assert.Equal(5, c.VsbValue);
        Assert.Equal(1, refreshing);
        Assert.True(Host.Has(Plot(c), 120, 2, Color.Black));
        // After the scroll, row 150 of the view is past the last sample, so it stays empty.
        Assert.False(Host.Has(Plot(c), 120, 150, Color.Black));
        // The water line of sample 503 lands at its row in the scrolled view.
        Feed(c, 1, 50, -100000);
        Assert.True(Host.Has(Plot(c), 200, 3, Color.LightBlue));
        f.Close();
    }

    [Fact]
    public void ScaleButtonsStepWithinTheirBoundsAndRedraw()
    {
        Form f;
        var c = Chart(out f, 25);
        Feed(c, 20, 25);
        // With ScaleXInc 25, 25 on a scale of 100 gives 25 * 2.4 = 60 px.
        Assert.True(Host.Has(Plot(c), 60, 10, Color.Black));
        var inc = Host.Find<Button>(c, "btnXInc");
        var dec = Host.Find<Button>(c, "btnXDec");
        inc.PerformClick();
        // The scale is already at MaxScale, so the increase stays at 100.
        Assert.Equal(100, c.ScaleX);
        dec.PerformClick();
        dec.PerformClick();
        Assert.Equal(50, c.ScaleX);
        // Halving the scale doubles the x of the same samples, from 60 to 120, and the chart is
        // redrawn.
        Assert.True(Host.Has(Plot(c), 120, 10, Color.Black));
        Assert.False(Host.Has(Plot(c), 60, 10, Color.Black));
        dec.PerformClick();
        dec.PerformClick();
        // The second decrease from 25 leaves the scale at 25 rather than 0.
        Assert.Equal(25, c.ScaleX);

        // With Negative the zero moves one grid column (24 px) in: 24 + 25 * 240 / (50 + 50 / 9).
        c.Negative = true;
        inc.PerformClick();
        Assert.Equal(50, c.ScaleX);
        Assert.True(Host.Has(Plot(c), 132, 10, Color.Black));
        Assert.False(Host.Has(Plot(c), 120, 10, Color.Black));

        // An increment that does not divide the range stops at the maximum.
        c.ScaleXInc = 30;
        c.ScaleX = 80;
        inc.PerformClick();
        // 80 + 30 would be 110, so the step stops at MaxScale 100.
        Assert.Equal(100, c.ScaleX);
        f.Close();
    }

    [Fact]
    public void ArrowsAndVsbValueScrollByMetresAndPreholeShowsItsMetre()
    {
        Form f;
        var c = Chart(out f);
        int refreshing = 0;
        c.Refreshing += delegate { refreshing++; };
        var up = Host.Find<PictureBox>(c, "pbUp");
        var down = Host.Find<PictureBox>(c, "pbDown");
        // Up at 0 leaves the value unchanged and raises no Refreshing.
        Host.Tap(up);
        Assert.Equal(0, c.VsbValue);
        Host.Tap(down);
        Host.Tap(down);
        Host.Tap(up);
        Assert.Equal(1, c.VsbValue);
        c.VsbValue = 7;
        // Only the three taps that moved the view and the assignment of 7 raised Refreshing, which
        // gives 4.
        Assert.Equal(4, refreshing);
        c.VsbValue = 200;
        Host.Tap(down);
        // Down at 200 leaves the value unchanged.
        Assert.Equal(200, c.VsbValue);

        c.SetPrehole(250);
        // 250 cm of pre-hole opens the view at its metre, 2.
        Assert.Equal(2, c.VsbValue);
        Feed(c, 20, 50);
        // 2.5 m of pre-hole in a view from 2 m puts sample 10 at row 60.
        Assert.True(Host.Has(Plot(c), 120, 60, Color.Black));
        f.Close();
    }

    [Fact]
    public void RedrawKeepsTraceAndWaterLineAtTheirDepthUnderAPrehole()
    {
        Form f;
        var c = Chart(out f);
        c.DData = true;
        c.SetPrehole(250);
        Feed(c, 9, 50, 20);
        Feed(c, 1, 50, -100000);
        Feed(c, 10, 50, 20);
        // The water sample 10 lands at row 250 + 10 - 200 = 60.
        Assert.True(Host.Has(Plot(c), 200, 60, Color.LightBlue));
        c.VsbValue = 3;
        c.VsbValue = 2;
        // After scrolling away and back, the redraw puts sample 20 at 250 + 20 - 200 = 70. This
        // means the redraw keeps the pre-hole offset.
        Assert.True(Host.Has(Plot(c), 120, 70, Color.Black));
        Assert.True(Host.Has(Plot(c), 48, 70, Color.Blue));
        Assert.True(Host.Has(Plot(c), 200, 60, Color.LightBlue));
        // Row 10 is where the water line would fall if the pre-hole were ignored.
        Assert.False(Host.Has(Plot(c), 200, 10, Color.LightBlue));
        f.Close();
    }

    [Fact]
    public void CompactViewShiftsOnceAndLabelsShow()
    {
        Form f;
        var c = Chart(out f);
        var chart = Host.Find<PictureBox>(c, "pbChart");
        var val = Host.Find<TextBox>(c, "LtbVal");
        int width = c.Width, x = chart.Left, valX = val.Left;
        c.Complete = false;
        // A second false must not shift the controls again.
        c.Complete = false;
        Assert.False(Host.Find<PictureBox>(c, "pbYScale").Visible);
        Assert.False(Host.Find<Panel>(c, "pUD").Visible);
        // Compact view hides the scale and the arrows and moves the plot and value box 59 px left,
        // narrowing the control by the same amount.
        Assert.Equal(x - 59, chart.Left);
        Assert.Equal(valX - 59, val.Left);
        Assert.Equal(width - 59, c.Width);
        c.Complete = true;
        Assert.Equal(x, chart.Left);
        Assert.Equal(width, c.Width);

        c.WNumVal(12.5);
        // ColAlert colours both the control and its value box.
        c.ColAlert = Color.Red;
        Assert.Equal("Qc", Host.Find<Label>(c, "lbType").Text);
        Assert.Equal("[MPa]", Host.Find<Label>(c, "lbUnit").Text);
        Assert.Equal("12.5", val.Text);
        Assert.Equal(Color.Red, c.BackColor);
        Assert.Equal(Color.Red, val.BackColor);
        f.Close();
    }
}
