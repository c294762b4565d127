using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The controls share one display and the Dati statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>What a host program does with the controls: shows them, pumps its messages, taps them.</summary>
static class Host
{
    public static Form Show(Control c)
    {
        var f = new Form { ClientSize = new Size(c.Width + 20, c.Height + 20) };
        f.Controls.Add(c);
        f.Show();
        Application.DoEvents();
        return f;
    }

    public static T Find<T>(Control root, string name) where T : Control
    {
        return (T)root.Controls.Find(name, true)[0];
    }

    public static void Pump(double seconds)
    {
        var end = DateTime.Now.AddSeconds(seconds);
        while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
    }

    /// <summary>A tap on a control that has no PerformClick, such as a PictureBox.</summary>
    public static void Tap(Control c)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
    }

    /// <summary>Whether a pixel of the colour lies within one pixel of (x, y).</summary>
    public static bool Has(Image img, int x, int y, Color col)
    {
        var b = (Bitmap)img;
        for (int i = x - 1; i <= x + 1; i++)
            for (int j = y - 1; j <= y + 1; j++)
                if (i >= 0 && j >= 0 && i < b.Width && j < b.Height && b.GetPixel(i, j).ToArgb() == col.ToArgb()) return true;
        return false;
    }
}
