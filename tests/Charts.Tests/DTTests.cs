/*
 * Tests DT against real files under \Storage Card\<site>\<test>-DS or -DT. Each test puts the DT
 * on the fifth page of a five-page tab control and hands it the other four pages. A test is
 * started with DTI and fed through SetValue, while Host.Pump lets the DT's timing run. It is
 * stopped with three taps of cmdStop. Saved tests are reopened through TestSelect. The checks
 * cover the grid's DataTable, file names and contents, pixels and tab state. Each test deletes its
 * site folder in finally, and tests that change Dati statics set them back there.
 */
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Charts;

public class DTTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so every test gets its own tab control.
    /// </summary>
    TabControl tabs = new TabControl { Size = new Size(1300, 760) };

    // The host's tab control: four pages that the test hides, and a fifth that holds the DT.
    DT Show()
    {
        var dt = new DT();
        for (int i = 0; i < 5; i++) tabs.TabPages.Add(new TabPage("p" + i));
        tabs.TabPages[4].Controls.Add(dt);
        Host.Show(tabs);
        tabs.SelectedIndex = 4;
        dt.SetLang(0);
        dt.SetTabPages(tabs.TabPages[0], tabs.TabPages[1], tabs.TabPages[2], tabs.TabPages[3], tabs);
        return dt;
    }

    /// <summary>
    /// The grid rows are read from the DataTable bound as the dgDiss DataSource.
    /// </summary>
    static DataTable Table(DT dt) { return (DataTable)Host.Find<DataGrid>(dt, "dgDiss").DataSource; }

    static string Dir(string site, string folder) { return @"\Storage Card\" + site + @"\" + folder; }

    /// <summary>
    /// A stop takes effect only on the third tap, as the stop test shows.
    /// </summary>
    static void Stop(DT dt)
    {
        var stop = Host.Find<Button>(dt, "cmdStop");
        for (int i = 0; i < 3; i++) stop.PerformClick();
    }

    [Fact]
    public void AcquisitionWritesTheTestFileAndTheGrid()
    {
        var dt = Show();
        try
        {
            dt.DTI(false, "dtAcq", "t5", ";", 500, true, 100);
            dt.SetValue(12.3456);
            // Pumping 2.5 s is expected to produce rows 1 and 2 with the first value rounded to
            // two decimals. The 1.2 s that follows is expected to add row 3 with -3.2.
            Host.Pump(2.5);
            dt.SetValue(-3.2);
            Host.Pump(1.2);
            var rows = Table(dt).Rows.Cast<DataRow>().Select(r => r[0] + ";" + r[1]).ToArray();
            Assert.Equal(new[] { "1;12.35", "2;12.35", "3;-3.2" }, rows.Take(3));
            Stop(dt);

            var file = Directory.GetFiles(Dir("dtAcq", "t5-DS")).Single();
            // The file name is the test name, "_", the depth 500, a time of day with an optional
            // fraction, and "-DS.CSV".
            Assert.Matches(@"^t5_500-\d\d-\d\d-\d\d(\.\d+)?-DS\.CSV$", Path.GetFileName(file));
            var lines = File.ReadAllLines(file);
            Assert.Equal("Depth:;500", lines[0]);
            // After the "Depth:;500" header, the file holds exactly the grid rows in the same
            // "number;value" form.
            Assert.Equal(rows, lines.Skip(1));

            // With the sixth argument false, the test goes to the t5-DT folder and the name ends
            // in -DT.
            dt.DTI(false, "dtAcq", "t5", ";", 500, false, 100);
            Host.Pump(1.2);
            Stop(dt);
            Assert.EndsWith("-DT.CSV", Directory.GetFiles(Dir("dtAcq", "t5-DT")).Single());
        }
        finally { Directory.Delete(@"\Storage Card\dtAcq", true); }
    }

    [Fact]
    public void StopCountsThreeTapsThenClosesAndGivesTheTabsBack()
    {
        var dt = Show();
        try
        {
            var stop = Host.Find<Button>(dt, "cmdStop");
            Assert.Equal("Stop (3 click)", stop.Text);
            dt.DTI(false, "dtStop", "t6", ";", 300, true, 100);
            dt.SetValue(1);
            Host.Pump(2.5);
            stop.PerformClick();
            // Each tap before the third counts down the number of taps left in the button text.
            Assert.Equal("Stop (2 click)", stop.Text);
            stop.PerformClick();
            Assert.Equal("Stop (1 click)", stop.Text);
            int count = Table(dt).Rows.Count;
            stop.PerformClick();
            Assert.Equal("Stop (3 click)", stop.Text);
            // The third tap writes the file, one header line plus every grid row, and resets the
            // text.
            Assert.Equal(count + 1, File.ReadAllLines(Directory.GetFiles(Dir("dtStop", "t6-DS")).Single()).Length);
            Assert.True(tabs.TabPages[0].Visible);
            // Closing shows the host's first page again and selects it.
            Assert.Equal(0, tabs.SelectedIndex);
            Host.Pump(1.5);
            // The grid is expected to be empty after 1.5 s more.
            Assert.Empty(Table(dt).Rows);
        }
        finally { Directory.Delete(@"\Storage Card\dtStop", true); }
    }

    [Fact]
    public void ReviewListsOnlyThatTestsFilesAndLoadsTheChosenOne()
    {
        var dir = Dir("dtRev", "t7-DS");
        Directory.CreateDirectory(dir);
        File.WriteAllText(dir + @"\t7_500-10-00-00-DS.CSV", "Depth:;500\n1;10.5\n2;11\n");
        File.WriteAllText(dir + @"\t7_800-11-00-00-DS.CSV", "Depth:;800\n1;20\n");
        File.WriteAllText(dir + @"\t70_500-10-00-00-DS.CSV", "Depth:;500\n1;30\n");
        // The t70_ file and the bare t7.CSV share the prefix "t7" but must not be listed.
        File.WriteAllText(dir + @"\t7.CSV", "Depth:;500\n1;40\n");
        var dt = Show();
        try
        {
            dt.TestSelect(false, "dtRev", "t7", ";", true);
            var list = Host.Find<ComboBox>(dt, "cbDT");
            Assert.Equal(new[] { "t7_500-10-00-00-DS.CSV", "t7_800-11-00-00-DS.CSV" }, list.Items.Cast<string>().OrderBy(s => s));
            for (int i = 0; i < 2; i++)
            {
                list.SelectedIndex = i;
                bool first = ((string)list.SelectedItem).StartsWith("t7_500");
                // Choosing a file shows its Depth header line in the control text and its values
                // in the grid.
                Assert.Equal(first ? "Depth: 500" : "Depth: 800", dt.Text);
                Assert.Equal(first ? new object[] { 10.5, 11.0 } : new object[] { 20.0 }, Table(dt).Rows.Cast<DataRow>().Select(r => r[1]));
            }

            // A test with no files hides the list, the scale selector and both pan buttons.
            dt.TestSelect(false, "dtRev", "none", ";", true);
            foreach (var name in new[] { "cbDT", "cbScale", "btLeft", "btRigth" })
                Assert.False(Host.Find<Control>(dt, name).Visible);
        }
        finally { Directory.Delete(@"\Storage Card\dtRev", true); }
    }

    [Fact]
    public void FileWrittenWithDecimalCommaReadsBackToTheSameValues()
    {
        var dt = Show();
        try
        {
            // FileSett.floating is a shared static, so it is set back to "." in finally.
            Dati.FileSett.floating = ",";
            dt.DTI(false, "dtComma", "t9", ";", 400, false, 100);
            dt.SetValue(21.75);
            Host.Pump(1.5);
            Stop(dt);
            // The saved line uses the comma as its decimal separator.
            Assert.Equal("1;21,75", File.ReadAllLines(Directory.GetFiles(Dir("dtComma", "t9-DT")).Single())[1]);
            // A handheld set to a comma culture reads the saved point or comma the same way.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            dt.TestSelect(false, "dtComma", "t9", ";", false);
            // Under it-IT, the comma value reads back as 21.75.
            Assert.Equal(21.75, Table(dt).Rows[0][1]);
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Dati.FileSett.floating = ".";
            Directory.Delete(@"\Storage Card\dtComma", true);
        }
    }

    // Rows at 10 s and at 100000-900000 s: y = 640 - 30 - 50 * 580 / scale, x = 20 + 1160 / 6 * log10(time).
    [Fact]
    public void ScaleRedrawsPanMovesThreeStepsAndClearAllEmpties()
    {
        var dir = Dir("dtScale", "t8-DS");
        Directory.CreateDirectory(dir);
        File.WriteAllText(dir + @"\t8_500-10-00-00-DS.CSV", "Depth:;500\n10;50\n20;50\n100000;50\n900000;50\n");
        var dt = Show();
        try
        {
            dt.TestSelect(false, "dtScale", "t8", ";", true);
            var plot = Host.Find<PictureBox>(dt, "pbDiss");
            // RightEnd records where the red line ends on row 320 at scale 100, so that a later
            // redraw at the same scale can be compared with it.
            int live = RightEnd(plot.Image, 320);
            Assert.True(Host.Has(plot.Image, 230, 320, Color.Red));
            var scale = Host.Find<ComboBox>(dt, "cbScale");
            scale.SelectedIndex = scale.Items.IndexOf("200");
            // At scale 200 the 50 value moves to y = 610 - 50 * 580 / 200 = 465. The 10 s point
            // sits at x ≈ 213 and the 20 s point at x ≈ 272, so x 230 lies on the segment between
            // them.
            Assert.True(Host.Has(plot.Image, 230, 465, Color.Red));
            Assert.False(Host.Has(plot.Image, 230, 320, Color.Red));
            scale.SelectedIndex = scale.Items.IndexOf("100");
            // Returning to scale 100 must redraw the line to the same right end.
            Assert.Equal(live, RightEnd(plot.Image, 320));

            int x = plot.Left;
            for (int i = 0; i < 4; i++) Host.Find<Button>(dt, "btRigth").PerformClick();
            // Four right clicks move the plot only 300 px, 100 px for each of the first three
            // clicks; the fourth does not move it.
            Assert.Equal(x - 300, plot.Left);
            for (int i = 0; i < 4; i++) Host.Find<Button>(dt, "btLeft").PerformClick();
            Assert.Equal(x, plot.Left);

            dt.ClearAll();
            Assert.Empty(Table(dt).Rows);
            Assert.Empty(Table(dt).Columns);
            // ClearAll also drops both images.
            Assert.Null(plot.Image);
            Assert.Null(Host.Find<PictureBox>(dt, "pbScale").Image);
        }
        finally { Directory.Delete(@"\Storage Card\dtScale", true); }
    }

    /// <summary>
    /// Returns the x of the rightmost exactly red pixel on row y, or -1 when there is none.
    /// </summary>
    static int RightEnd(Image img, int y)
    {
        var b = (Bitmap)img;
        int end = -1;
        for (int x = 0; x < b.Width; x++)
            if (b.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()) end = x;
        return end;
    }
}
