/*
 * Draws a scrolling depth chart of one or two sampled series inside a user control, with value
 * across and depth down at one pixel row per sample and 100 rows per metre. Init must run first:
 * it resets the sample lists, builds the three bitmaps and their Graphics objects, and paints the
 * scales and grid. Callers then add samples with MemValChart and paint only the newest segment
 * with DrawValChart. The zoom buttons, the up/down pictures and the scale and prehole setters
 * redraw through the change handlers of the numeric box and the scroll bar, and Complete hides or
 * shows the depth scale by shifting the layout.
 */
#pragma warning disable 1591

#region using

using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace Charts
{
    public partial class ChartCptu : UserControl
    {
        #region Variabili
        /// <summary>
        /// Starts true to match the designer layout, where the depth scale and the up/down panel
        /// are visible; ResChart compares against it, so it must always hold the current state.
        /// </summary>
        private bool mComplete = true;
        /// <summary>
        /// Held as 0 or 1 rather than as a bool so it can be multiplied straight into the X offset
        /// and scale formulas.
        /// </summary>
        private int mNegative;
        /// <summary>
        /// Row offset in pixels added to every sample's row; SetPrehole sets it.
        /// </summary>
        private int mPreHole;
        private bool mDData = false;

        private string mType = "Type";
        private string mUnit = "[Unit]";
        private int mMaxScale = 100;        

        /// <summary>
        /// One boxed double per sample in each list. After Init each list starts with a single
        /// zero, and every MemValChart adds one entry to both, so both counts equal index and index
        /// - 1 is the newest sample.
        /// </summary>
        private ArrayList Data = new ArrayList(0);
        private ArrayList Data2 = new ArrayList(0);

        private Pen GridPen = new Pen(Color.Gray);
        private Pen GridPenMeter = new Pen(Color.Red, 2);
        private Pen GridPenWater = new Pen(Color.LightBlue, 5);
        private Pen ChartPen = new Pen(Color.Black, 2);
        private Pen ChartPen2 = new Pen(Color.Blue, 2);
        Font font = new Font("Verdana", 8, FontStyle.Regular);
        SolidBrush brush = new SolidBrush(Color.Red);
        
        private Bitmap bmpX;
        private Bitmap bmpY;
        private Bitmap bmpChart;
        private Graphics g;
        private Graphics gx;
        private Graphics gy;

        /// <summary>
        /// Pixels per X unit. For example, with a 240 px chart and a scale of 60 it is 4, or 3.6
        /// when Negative widens the range by 60 / 9.
        /// </summary>
        private double passoX;
        /// <summary>
        /// stepY is the Y tick spacing in pixels; DrawYScale tests i % (100 / stepY), so it should
        /// divide 100 evenly.
        /// </summary>
        private int index, stepY = 20;

        /// <summary>
        /// Copied from the scroll bar value in its change handler; each unit moves the drawing up
        /// by 100 rows.
        /// </summary>
        private int minDepth; // Minima Profondità Scalimetro
        Color colore = Color.White;
        #endregion

        #region Eventi
        /// <summary>
        /// Raised only after the scroll bar handler has redrawn the control.
        /// </summary>
        public event EventHandler Refreshing;
        #endregion

        #region Costruttori
        public ChartCptu()
        {
            InitializeComponent();
        }
        #endregion

        #region Metodi
        #region Init
        public void Init()
        {
            // The single zero sample gives the first DrawValChart a previous point to draw from.
            index = 1;
            Data.Clear();
            Data.Add((double)0);
            Data2.Clear();
            Data2.Add((double)0);
            LtbVal.Text = "0";

            // Removing the handler first keeps one handler when Init is called again.
            numXScale.ValueChanged -= new System.EventHandler(numXScale_ValueChanged);
            numXScale.ValueChanged += new System.EventHandler(numXScale_ValueChanged);

            // The bitmaps take their size from the picture boxes, so Init must run after layout
            // and before any drawing method. Until then g, gx and gy are null; on a later call the
            // previous ones are released first.
            if (g != null)
            {
                g.Dispose(); gx.Dispose(); gy.Dispose();
                bmpX.Dispose(); bmpY.Dispose(); bmpChart.Dispose();
            }
            bmpX = new Bitmap(pbXScale.Width, pbXScale.Height);
            bmpY = new Bitmap(pbYScale.Width, pbYScale.Height);            
            bmpChart = new Bitmap(pbChart.Width, pbChart.Height);

            // Same formula as DrawChart. With Negative set and a scale of 60, the range is 60 +
            // 6.67 = 66.67 units, so 240 / 66.67 = 3.6 px per unit.
            passoX = (bmpChart.Width) / (Convert.ToDouble(numXScale.Value + (mNegative * (numXScale.Value / 9))));

            g = Graphics.FromImage(bmpChart);    
            gx = Graphics.FromImage(bmpX);
            gy = Graphics.FromImage(bmpY);

            pbChart.Image = bmpChart;
            pbXScale.Image = bmpX;          
            pbYScale.Image = bmpY;
            
            // DrawGrid clears the chart bitmap, so nothing plotted survives Init.
            DrawYScale();
            DrawGrid();
            DrawXScale();
        }

        public void DrawXScale()
        {
            int numero = 10;
            // Ten equal columns, for example 240 / 10 = 24 px each, to match the ten columns of
            // DrawGrid.
            double intervallo = ((double)bmpX.Width/ (double)numero);

            gx.Clear(colore);
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Far;

            gx.DrawLine(GridPen, 0, 0, 0, pbXScale.Height);
            gx.DrawLine(GridPen, pbXScale.Width, 0, pbXScale.Width, pbXScale.Height);
            gx.DrawLine(GridPen, 0, 0, pbXScale.Width, 0);

            for (int i = 1; i < numero; i++)
            {
                // Tick marks run from y = 30 to the bottom, which leaves the upper band free for
                // labels.
                gx.DrawLine(GridPen, ((int)(intervallo * (i))), 30, (int)(intervallo * (i)), pbXScale.Height);
            }
            #region X NEGATIVO
            // In negative mode, label k reads (k - 1) * Scale / 9, so zero sits on the first tick.
            // With 60 the labels are -6.7, 0, 6.7 and so on up to 60 at the right edge, where 60 *
            // 3.6 + 24 = 240 px.
            if (mNegative == 1)
            {
                // Labels alternate between y = 1 and y = 15 so neighbours don't overlap, and with
                // Far alignment the x given is the right edge of the text.
                gx.DrawString(Convert.ToString(Math.Round(((0 * (numXScale.Value / 9)) - (numXScale.Value / 9)),1)),font,brush, (float)((int)(intervallo * (0)) + 32), 1,drawFormat);
                gx.DrawString(Convert.ToString(0), font, brush, (float)((int)(intervallo * (1)) + 5), 15, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round(((2 * (numXScale.Value / 9)) - (numXScale.Value / 9)), 1)), font, brush, (float)((int)(intervallo * (2)) + 15), 1, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round(((3 * (numXScale.Value / 9)) - (numXScale.Value / 9)), 1)), font, brush, (float)((int)(intervallo * (3)) + 15), 15, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round(((4 * (numXScale.Value / 9)) - (numXScale.Value / 9)), 1)), font, brush, (float)((int)(intervallo * (4)) + 15), 1, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round(((5 * (numXScale.Value / 9)) - (numXScale.Value / 9)), 1)), font, brush, (float)((int)(intervallo * (5)) + 15), 15, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round(((6 * (numXScale.Value / 9)) - (numXScale.Value / 9)), 1)), font, brush, (float)((int)(intervallo * (6)) + 15), 1, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round(((7 * (numXScale.Value / 9)) - (numXScale.Value / 9)), 1)), font, brush, (float)((int)(intervallo * (7)) + 15), 15, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round(((8 * (numXScale.Value / 9)) - (numXScale.Value / 9)), 1)), font, brush, (float)((int)(intervallo * (8)) + 15), 1, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round(((9 * (numXScale.Value / 9)) - (numXScale.Value / 9)), 1)), font, brush, (float)((int)(intervallo * (9)) + 15), 15, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round(((10 * (numXScale.Value / 9)) - (numXScale.Value / 9)), 0)), font, brush, (float)((int)(intervallo * (10)) - 2), 1, drawFormat);
            }
            #endregion
            #region X POSITIVO
            else
            {
                // In positive mode, label k reads k * Scale / 10; a scale of 60 gives 0, 6, 12 and
                // so on up to 60.
                gx.DrawString(Convert.ToString(0), font, brush, (float)((int)(intervallo * (0)) + 10), 1, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round((1 * (numXScale.Value / numero)),1)), font, brush, (float)((int)(intervallo * (1)) + 10), 15, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round((2 * (numXScale.Value / numero)), 1)), font, brush, (float)((int)(intervallo * (2)) + 10), 1, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round((3 * (numXScale.Value / numero)), 1)), font, brush, (float)((int)(intervallo * (3)) + 10), 15, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round((4 * (numXScale.Value / numero)), 1)), font, brush, (float)((int)(intervallo * (4)) + 10), 1, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round((5 * (numXScale.Value / numero)), 1)), font, brush, (float)((int)(intervallo * (5)) + 10), 15, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round((6 * (numXScale.Value / numero)), 1)), font, brush, (float)((int)(intervallo * (6)) + 10), 1, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round((7 * (numXScale.Value / numero)), 1)), font, brush, (float)((int)(intervallo * (7)) + 10), 15, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round((8 * (numXScale.Value / numero)), 1)), font, brush, (float)((int)(intervallo * (8)) + 10), 1, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round((9 * (numXScale.Value / numero)), 1)), font, brush, (float)((int)(intervallo * (9)) + 10), 15, drawFormat);
                gx.DrawString(Convert.ToString(Math.Round((10 * (numXScale.Value / numero)),0)), font, brush, (float)((int)(intervallo * (10)) -2), 1, drawFormat);
            }
            #endregion
            
            pbXScale.Refresh();
        }

        public void DrawYScale()
        {
            gy.Clear(colore);
            gy.DrawLine(GridPen, 0, 0, pbYScale.Width, 0);
            gy.DrawLine(GridPen, 0, 0, 0, pbYScale.Height);
            gy.DrawLine(GridPen, 0, pbYScale.Height-1, pbYScale.Width, pbYScale.Height-1);

            // Ticks run strictly between the edges: with a height of 502, 502 / 20 = 25 gives i
            // from 1 to 24.
            for (int i = 1, numero = (int)(pbYScale.Height / stepY); i < numero; i++)
            {
                // 100 / 20 = 5, so every fifth tick (every 100 px, one metre) uses the metre pen.
                if (i % (100 / stepY) == 0)
                {
                    gy.DrawLine(GridPenMeter, 30, (i * stepY), pbYScale.Width, (i * stepY));
                }
                else
                {
                    gy.DrawLine(GridPen, 30, (i * stepY), pbYScale.Width, (i * stepY));                    
                }
                // The label is depth in metres: i * 20 / 100 + minDepth, so with minDepth 2 the
                // tick at i = 5 reads 3.
                gy.DrawString(Convert.ToString((Convert.ToDouble(i*stepY)/100)+minDepth), font, brush, 5, (i * stepY)-5);
            }
            pbYScale.Refresh();
        }

        public void DrawGrid()
        {
            int numero = 10;
            double intervallo = ((double)bmpChart.Width/ (double)numero);
            g.Clear(colore);
            for (int i = 0; i <= numero; i++)
            {
                // Because the loop runs while i <= 10, it draws 11 lines, both edges included.
                g.DrawLine(GridPen, ((int)(intervallo * (i))), 0, ((int)(intervallo * (i))), pbChart.Height);
            }

            // Horizontal lines every stepY px line up with the Y scale, and every 100 px (one
            // metre) uses the metre pen.
            for (int i = 0; i < pbChart.Height; i += stepY)
            {
                if ((i % 100 == 0))
                {
                    g.DrawLine(GridPenMeter, 0, i, pbChart.Width, i);
                }
                else
                { 
                    g.DrawLine(GridPen, 0, i, pbChart.Width, i);                    
                }
            }
        }

        public void Redraw()
        {
            // The Y scale is repainted only while it is visible. DrawGrid wipes the plotted data,
            // so DrawChart must follow it.
            if (Complete) DrawYScale();
            DrawGrid();
            DrawChart();
        }
        #endregion

        #region MemValChart-DrawValChart-DrawChart-VelAvanz
        /// <summary>
        /// Stores the sample only; DrawValChart or DrawChart must be called to show it.
        /// </summary>
        public void MemValChart(double Value, double Value2 = 0)
        {
            Data.Add(Value);
            Data2.Add(Value2);
            index++;
        }

        public void DrawValChart()
        {
            // When the new row passes the bottom of the 500-row window, the view jumps down 5
            // metres. Setting Value raises vsbYScale_ValueChanged, which updates minDepth and
            // redraws everything before this segment is drawn. For example, with prehole 0 and
            // scroll 0, index 503 gives row 501 > 500.
            if (index - 2 + mPreHole > ((vsbYScale.Value + 5) * 100))
                vsbYScale.Value = vsbYScale.Value + 5;

            // Needs at least one MemValChart since Init so that Data[index - 2] exists. The line
            // runs from the previous sample's row to the newest one, with x = value * passoX + the
            // negative-mode offset.
            g.DrawLine(ChartPen,/*X(Val)**passoX  + X0*/Convert.ToInt32(((double)Data[index - 2]*passoX) + (mNegative * Convert.ToDouble(numXScale.Value / 9) * passoX)), /*=Y0*/index - 2 + mPreHole - minDepth * 100, Convert.ToInt32(((double)Data[index - 1] * passoX) + (mNegative * Convert.ToDouble(numXScale.Value / 9) * passoX)), index - 1 + mPreHole - minDepth * 100);
            if (mDData)
            {
                // A Data2 value of -100000 is drawn as a full-width band at that row instead of a
                // point, and no connecting segment is drawn from such a marker.
                if ((double)Data2[index - 1] == -100000)
                {
                    g.DrawLine(GridPenWater, 0, index - 1 + mPreHole - minDepth * 100, pbChart.Width, index - 1 + mPreHole - minDepth * 100);
                }
                else if ((double)Data2[index - 2] != -100000)
                {
                    g.DrawLine(ChartPen2,/*X(Val)**passoX  + X0*/Convert.ToInt32(((double)Data2[index - 2] * passoX) + (mNegative * Convert.ToDouble(numXScale.Value / 9) * passoX)), /*=Y0*/index - 2 + mPreHole - minDepth * 100, Convert.ToInt32(((double)Data2[index - 1] * passoX) + (mNegative * Convert.ToDouble(numXScale.Value / 9) * passoX)), index - 1 + mPreHole - minDepth * 100);
                }
            }
            pbChart.Refresh();
        }

        public void DrawChart()
        {
            // Recomputed here because the scale or Negative may have changed since Init.
            passoX = ((bmpChart.Width) / (Convert.ToDouble(numXScale.Value + (mNegative * (numXScale.Value / 9)))));
            double X0 = mNegative * Convert.ToDouble(numXScale.Value / 9) * passoX;
            int Y0 = mPreHole - minDepth * 100;
            int Y02 = Y0 - 1;
            // This is the first sample in view. With scroll 2 and prehole 0 the loop covers
            // samples 201 to 699, and sample 201 lands on row 1.
            int stratoInizio = vsbYScale.Value * 100 + 1 - mPreHole;
            int stratoFine = stratoInizio + 499;
            // The start is clamped to 1 so that Data[i - 1] exists, and the end to index so that
            // Data[i] never passes the newest sample. For example, prehole 250 at scroll 2 gives a
            // start of -49, which becomes 1.
            if (stratoInizio < 1)
                stratoInizio = 1;
            if (stratoFine > index)
                stratoFine = index;

            for (int i = stratoInizio; i < stratoFine; i++)
            {
                // Sample i goes to row Y0 + i, the same row DrawValChart used for it, so
                // incremental and full redraws match.
                g.DrawLine(ChartPen,
                    /*X(Val)**passoX  + X0*/ Convert.ToInt32(((double)Data[i - 1] * passoX) + X0), /*=Y0*/Y02 + i,
                    Convert.ToInt32(((double)Data[i] * passoX) + X0), Y0 + i);
                if (mDData)
                {
                    if ((double)Data2[i] == -100000)
                    {
                        g.DrawLine(GridPenWater, 0, Y0 + i, pbChart.Width, Y0 + i);
                    }
                    else if ((double)Data2[i - 1] != -100000)
                    {
                        g.DrawLine(ChartPen2,
                            /*X(Val)**passoX  + X0*/Convert.ToInt32(((double)Data2[i - 1] * passoX) + X0), /*=Y0*/ Y02 + i, Convert.ToInt32(((double)Data2[i] * passoX) + X0), Y0 + i);
                    }
                }
            }
            pbChart.Refresh();
        }
        #endregion
        
        /// <summary>
        /// Shows the value as plain text in the read-only box; it has no effect on the chart.
        /// </summary>
        public void WNumVal(double Val)
        {
           LtbVal.Text = Convert.ToString(Val);
        }
        #endregion

        #region Eventi

        private void pbChart_Click(object sender, EventArgs e)
        {
            pbChart.Focus();
        }

        protected virtual void OnRefreshing(EventArgs e)
        {
            if (Refreshing != null)
                Refreshing(this, e);
        }

        /// <summary>
        /// Init attaches this handler, so it fires only once the bitmaps exist. The Y scale does
        /// not depend on the X scale and is left alone.
        /// </summary>
        private void numXScale_ValueChanged(object sender, EventArgs e)
        {
            DrawXScale();
            DrawGrid();
            DrawChart();
        }

        private void vsbYScale_ValueChanged(object sender, EventArgs e)
        {
            // minDepth must be updated before Redraw, because every row and Y label is offset by
            // it.
            minDepth = vsbYScale.Value;
            Redraw();
            OnRefreshing(new EventArgs());
        }

        private void btnXInc_Click(object sender, EventArgs e)
        {
            // This caps the scale at MaxScale; a step that would pass the control's own Maximum
            // stops at it.
            if (numXScale.Value < MaxScale) numXScale.Value = Math.Min(numXScale.Value + numXScale.Increment, numXScale.Maximum);
        }

        private void btnXDec_Click(object sender, EventArgs e)
        {
            // Steps down only while the value is greater than one increment; for example, with
            // Increment 10 a value of 10 stays unchanged.
            if (numXScale.Value > numXScale.Increment) numXScale.Value -= numXScale.Increment;
        }
        private void pbDown_Click(object sender, EventArgs e)
        {
            // Each step scrolls one metre and redraws through vsbYScale_ValueChanged.
            if (vsbYScale.Value < vsbYScale.Maximum) vsbYScale.Value++;
        }

        private void pbUp_Click(object sender, EventArgs e)
        {
            if (vsbYScale.Value > vsbYScale.Minimum) vsbYScale.Value--;
        }
        #endregion

        public bool Complete
        {
            get { return mComplete; }
            set
            {
                // ResChart runs before the field is stored because it compares the old mComplete
                // with the new value; setting the current value moves nothing.
                ResChart(value); mComplete = value;
            }
        }

        public bool DData
        {
            get
            { return mDData; }
            set
            {
                // Only the flag changes; the second series appears at the next draw call.
                mDData = value;
            }
        }

        #region Proprietà

        public int VsbValue
        {
            get { return vsbYScale.Value; }
            // Scrolls the chart through the change handler, which redraws it and raises
            // Refreshing.
            set { vsbYScale.Value = value; }
        }

        public string Type
        {
            get { return mType; }
            set
            {
                mType = value;
                lbType.Text = mType;
            }
        }

        public string Unit
        {
            get { return mUnit; }
            set 
            { 
                mUnit = value;
                lbUnit.Text = mUnit;
            }
        }

        public bool Negative
        {
            get { return Convert.ToBoolean(mNegative); }
            // Does not redraw anything; passoX and the offsets take the new value at the next Init
            // or DrawChart, and the labels at the next DrawXScale.
            set { mNegative = Convert.ToInt32(value); }
        }

        public int MaxScale
        {
            get { return mMaxScale; }
            // Also bounds the numeric box, so btnXInc_Click and ScaleX cannot go past it.
            set { mMaxScale = value; numXScale.Maximum = value; }
        }

        public decimal ScaleX        
        {
            get { return numXScale.Value; }
            // Redraws through numXScale_ValueChanged once Init has attached it.
            set { numXScale.Value = value; }
        }
        public decimal ScaleXInc
        {
            get { return numXScale.Increment; }
            set { numXScale.Increment = value; }
        }
        #endregion        

        public Color ColAlert
        {
            get { return BackColor; }
            set
            {
                // The value box is coloured too, so the whole control shows the colour.
                BackColor = value;
                LtbVal.BackColor = value;
            }
        }

        private void ResChart(bool Vis)
        {
            // The width of the Y scale is also that of the up/down panel. Hiding them shifts every
            // other control left by that much and shrinks the control, and showing them reverses
            // this.
            int spostamento = pbYScale.Width;
            if (Vis != true) spostamento = -pbYScale.Width;

            // Shifts only on a real change, so repeated calls never move controls twice. Hiding
            // changes the width from 298 to 298 - 59 = 239.
            if (mComplete != Vis)
            {
                pbYScale.Visible = Vis;
                pUD.Visible = Vis;
                pbChart.Location = new Point(pbChart.Location.X + spostamento, pbChart.Location.Y);
                pbXScale.Location = new Point(pbXScale.Location.X + spostamento, pbXScale.Location.Y);
                lbType.Location = new Point(lbType.Location.X + spostamento, lbType.Location.Y);
                numXScale.Location = new Point(numXScale.Location.X + spostamento, numXScale.Location.Y);
                lbUnit.Location = new Point(lbUnit.Location.X + spostamento, lbUnit.Location.Y);
                LtbVal.Location = new Point(LtbVal.Location.X + spostamento, LtbVal.Location.Y);
                btnXDec.Location = new Point(btnXDec.Location.X + spostamento, btnXDec.Location.Y);
                btnXInc.Location = new Point(btnXInc.Location.X + spostamento, btnXInc.Location.Y);

                Size = new Size(Size.Width + spostamento, Size.Height);
            }
        }

        public void SetPrehole(int Value)
        {
            mPreHole = Value;
            // Scrolls to the metre that contains the prehole by integer division, so 250 gives 2.
            // If that is already the scroll value, no change event fires and nothing is redrawn.
            vsbYScale.Value = mPreHole/100;
        }      
    }
}
#pragma warning restore 1591
