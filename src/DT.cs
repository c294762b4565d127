/*
 * A Windows Forms user control that logs one value per time step and plots it against logarithmic
 * time. In live mode, started by the public DTI, a timer samples the last value given to SetValue.
 * Each sample is written to a CSV file on the storage card, added to the grid's DataTable and
 * drawn on the chart. In review mode, TestSelect lists the saved files for a test, and picking one
 * replays it through the private DTI. DissInit resets the table, bitmaps and counters before
 * either mode, and DrawGrid, DrawChart and reDrawChart share the bitmaps, the point lists and
 * ratioScale. SetLang and SetTabPages must be called before the stop button is used, because
 * stopping reads langStr and the stored tab pages.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using System.IO;


using Dati;


namespace Charts
{
	/// <summary>
	/// Summary description for DT.
	/// </summary>
	public class DT : System.Windows.Forms.UserControl
	{
		private IContainer components;
		private Panel panel1;
		private Panel panel2;
		private Button btRigth;
		private Button btLeft;
		private PictureBox pbDiss;
		private Panel pTop;
		private Label lbDepth;
		private Label lbU2Temp;
		private Label lbTime;
		private ComboBox cbScale;
		private DataGrid dgDiss;
		/// <summary>
		/// The table name must equal the MappingName set in DissInit, or the grid ignores the
		/// column styles.
		/// </summary>
		private System.Data.DataTable datb = new System.Data.DataTable("DissTable");
		/// <summary>
		/// Opened by the public DTI, written in timer_Tick and closed in DT_Closing.
		/// </summary>
		private System.IO.TextWriter w1;
		private PictureBox pbScale;
		
		/// <summary>
		/// When true, the real-time timer turns the backlight off once standby reaches zero.
		/// </summary>
		private bool Sby;
		/// <summary>
		/// True only during live acquisition; DT_Closing disables the timers only when it is set.
		/// </summary>
		private bool inAcq;
		/// <summary>
		/// Picks the U2 variant (folder suffix -DS, column U2, hydro line) over the T variant (-DT,
		/// column T).
		/// </summary>
		private bool U2C;

		/// <summary>
		/// Parallel lists: the same index pairs a time with its value. DrawChart joins the newest
		/// point to the last one stored, and reDrawChart replays them all.
		/// </summary>
		private ArrayList ChartTime;
		private ArrayList ChartU2;
        /// <summary>
        /// Time is the sample time written to the file; timeRealT counts wall-clock seconds for the
        /// label.
        /// </summary>
        private int Time;
        private long timeRealT;
        private Bitmap bmap;
        private Bitmap bmapScale;
        /// <summary>
        /// Pixels per value unit, computed as (pbDiss.Height - 60) / GDScale: a 640 px box at scale
        /// 100 gives 5.8.
        /// </summary>
        private double ratioScale;

        private SolidBrush bBrush = new SolidBrush(Color.Black);
        private Pen GridPen = new Pen(Color.Black);
        private Pen GridPenLight = new Pen(Color.Gray);
        private Pen ChartPen = new Pen(Color.Red, 2);
        private Pen ChartPenHydro = new Pen(Color.Blue, 2);
		private Font font = new Font("Verdana",7,FontStyle.Regular);

		/// <summary>
		/// Top value of the vertical axis, taken from cbScale.
		/// </summary>
		private int GDScale = 100;

        /// <summary>
        /// Seconds left before the backlight command. It is set to -1 after firing, so the
        /// countdown stops and the command runs once.
        /// </summary>
        private int standby = 30;
		
		private TabPage a;
		private TabPage b;
		private TabPage c;
		private TabPage d;
		private TabControl m;
		private Button cmdStop;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Timer timerRealT;
		private double TempeU2 = 0;
		private int TimeT;
		private ComboBox cbDT;
		private NumberFormatInfo provider = new NumberFormatInfo();
		private int Lang;
		private string[] langStr;
		/// <summary>
		/// Clicks still needed on cmdStop before acquisition stops.
		/// </summary>
		private int ClickButton = 3;

		public DT()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
        }

		public void SetLang(int value)
		{	
			Lang = value;
			langStr = Charts.Properties.Resources.LangDT.Replace("\r","").Split('\n');
			this.cmdStop.Text = this.langStr[this.Lang*2] + this.ClickButton + this.langStr[(this.Lang*2)+1];
		}

		public void SetValue(Double Value)
		{	
			// Only stores the value; timer_Tick samples it on its next tick.
			TempeU2 = Value;
		}

		public void ClearAll()
		{	
			datb.Rows.Clear();
			// Dropping the columns makes the next DissInit rebuild them for the current U2C.
			datb.Columns.Clear();
			pbDiss.Image=null;
			pbScale.Image=null;

		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// These pages are made visible again, and the first tab selected, when DT_Closing runs.
		/// </summary>
		public void SetTabPages(TabPage uno, TabPage due, TabPage tre, TabPage quattro, TabControl main)
		{	
			a=uno;
			b=due;
			c=tre;
			d=quattro;
			m=main;
		}

		/// <summary>
		/// The arguments go into shared Dati state, which DrawGrid (Depth, Hydro) and the file
		/// paths read later.
		/// </summary>
		public void DTI(bool sby, string site, string test, string divc, int depth, bool U2Chart, int HL)
		{
			this.inAcq=true;
			this.cmdStop.Visible = true;
			this.cbDT.Visible = false;
			this.lbDepth.Visible = true;
			this.lbTime.Visible = true;
			this.lbU2Temp.Visible = true;
            string Folder = "";
            string File = "";
			Dati.FileInfo.Site=site;
			Dati.FileInfo.Name=test;
            Dati.FileInfo.Hydro = HL;
            Dati.FileSett.divchar = divc;
			Dati.DataElab.Depth = depth;
			// The lists are created before DissInit, because DissInit clears them.
			this.ChartTime = new ArrayList(0);
			this.ChartU2 = new ArrayList(0);
			this.Sby = sby;
			this.U2C = U2Chart;

			if (U2C)
			{
				Folder = "-DS";
			}
			else
			{
				Folder = "-DT";
			}

            //Create directory if not exists
            Directory.CreateDirectory("\\Storage Card\\" + Dati.FileInfo.Site + "\\" + Dati.FileInfo.Name + Folder);
            // Gives \Storage Card\site\test-DS\test_depth. The next line adds the time of day with
            // colons replaced by dashes, so 10:15:30.5 becomes test_150-10-15-30.5000000-DS.CSV
            // for depth 150.
            File = "\\Storage Card\\" + Dati.FileInfo.Site + "\\" + Dati.FileInfo.Name + Folder + "\\" + Dati.FileInfo.Name + "_" + depth;

            this.w1 = new StreamWriter(File + "-" + System.DateTime.Now.TimeOfDay.ToString().Replace(":", "-") + Folder + ".CSV", false);
			// This header line is what the private DTI later shows as the control's Text.
			this.w1.Write("Depth:" + Dati.FileSett.divchar + depth + "\n");
			this.w1.Flush();
			this.lbDepth.Text = "Depth [cm] : " + depth;
			
			// Must run before the timers start, since it creates the bitmaps and resets Time.
			this.DissInit();
			this.timer.Enabled=true;
			this.timerRealT.Enabled=true;
		}

        /// <summary>
        /// Switches to review mode: hides the live labels and fills cbDT with the saved files for
        /// the test.
        /// </summary>
        public void TestSelect(bool sby, string site, string test, string divc, bool U2Chart)
        {
            DirectoryInfo d = null;

			this.inAcq=false;
			this.cmdStop.Visible = false;
			this.cbDT.Visible = true;
			this.cbScale.Visible = true;
			this.btLeft.Visible = true;
			this.btRigth.Visible = true;
			this.lbDepth.Visible = false;
			this.lbTime.Visible = false;
			this.lbU2Temp.Visible = false;
			this.cbDT.Items.Clear();
			
			Dati.FileInfo.Site = site;
			Dati.FileInfo.Name = test;
            Dati.FileSett.divchar = divc;
			this.ChartTime = new ArrayList(0);
			this.ChartU2 = new ArrayList(0);
			this.Sby = sby;
			this.U2C = U2Chart;

			if(U2C)
			{
				d = new System.IO.DirectoryInfo ("\\Storage Card\\" + Dati.FileInfo.Site + "\\" + Dati.FileInfo.Name + "-DS\\");

			}
			else
			{
                d = new System.IO.DirectoryInfo("\\Storage Card\\" + Dati.FileInfo.Site + "\\" + Dati.FileInfo.Name + "-DT\\");
				
			}

			if (d.Exists)
			{
				foreach (System.IO.FileInfo fi in d.GetFiles())
				{
					try
					{
                        string filename = fi.Name;
						// Keeps files whose name before the last underscore equals the test name.
						// A name with no underscore makes Substring throw, and that file is
						// skipped.
						if (String.Compare(filename.Substring(0,filename.LastIndexOf("_")),Dati.FileInfo.Name) == 0)
						{
							cbDT.Items.Add(fi.Name);
						}
					}	
					catch (System.Exception)
					{
						
					}
				}
			}

			Application.DoEvents();
			
			if (this.cbDT.Items.Count > 0)
			{
				// Shows the first file. With no files, the list, scale and scroll controls are
				// hidden.
				this.cbDT.Text = this.cbDT.Items[0].ToString();
			}
			else
			{
				this.cbDT.Visible = false;
				this.cbScale.Visible = false;
				this.btLeft.Visible = false;
				this.btRigth.Visible = false;
			}
		}

		/// <summary>
		/// Reads a saved file. Each line after the header is split at the first divchar into an
		/// integer time and a value; commas become points and the value is rounded to 2 places, so
		/// "120;3,456" with divchar ";" gives 120 and 3.46.
		/// </summary>
		private void DTI(string FileName)
		{
			this.inAcq = false;
			// Clears rows and chart from any earlier file before the new one loads.
			this.DissInit();
			string read;
			int DissTime;
			double DissU2;
            System.IO.StreamReader sr;
            string File = "";
            string Ext = "";

            if (U2C)
            {
                Ext = "-DS";
            }
            else 
            {
                Ext = "-DT";
            }

            File = "\\Storage Card\\" + Dati.FileInfo.Site + "\\" + Dati.FileInfo.Name + Ext + "\\" + FileName;
            sr = new System.IO.StreamReader(File);

			read=sr.ReadLine();
            this.Text = read.Replace(Dati.FileSett.divchar, " ");

			while (!sr.EndOfStream) 
			{
				read = sr.ReadLine();
                DissTime = System.Convert.ToInt32(read.Substring(0, read.IndexOf(Dati.FileSett.divchar)));
                DissU2 = System.Math.Round(System.Convert.ToDouble(read.Substring(read.IndexOf(Dati.FileSett.divchar) + 1).Replace(",", "."), CultureInfo.InvariantCulture), 2);
				datb.Rows.Add(new object[] {DissTime, DissU2});
				this.DrawChart(DissTime,DissU2);
			}
			sr.Close();
		}
		
		private void DissInit()
		{
			// The provider formats the numbers written in timer_Tick with FileSett.floating as the
			// decimal mark and no grouping.
			provider.NumberDecimalSeparator = Dati.FileSett.floating;
			provider.NumberGroupSeparator = "";
			this.ClickButton = 3;
			// Undoes any scrolling done with the arrow buttons.
			this.pbDiss.Location = new Point(73,20);
			this.datb.Rows.Clear();
			// Columns are built only when none exist, so the U2/T choice stays until ClearAll or
			// DT_Closing removes them.
			if (this.datb.Columns.Count == 0)
			{
				this.datb.Columns.Add("Time", typeof(System.Double));
				if (this.U2C)
				{
					this.datb.Columns.Add("U2", typeof(System.Double));
					this.lbU2Temp.Text = "U2 Init. [kPa]: ";
				}
				else
				{
					this.datb.Columns.Add("T", typeof(System.Double));
					this.lbU2Temp.Text = "T Init. [°C]: ";
				}
			}

			System.Windows.Forms.DataGridTableStyle dgStyle = new System.Windows.Forms.DataGridTableStyle();
			dgStyle.MappingName = "DissTable";
                
			System.Windows.Forms.DataGridColumnStyle column1 = new System.Windows.Forms.DataGridTextBoxColumn();
			column1.MappingName = "Time";
			column1.HeaderText = "Time [s]";
			column1.Width = 55;
			dgStyle.GridColumnStyles.Add(column1);

			System.Windows.Forms.DataGridColumnStyle column2 = new System.Windows.Forms.DataGridTextBoxColumn();
			if (this.U2C)
			{
				column2.MappingName = "U2";
				column2.HeaderText = "U2 [KPa]";
			}
			else
			{
				column2.MappingName = "T";
				column2.HeaderText = "T [°C]";
			}
			column2.Width =55;
			dgStyle.GridColumnStyles.Add(column2);
                
			dgDiss.TableStyles.Clear();
			dgDiss.TableStyles.Add(dgStyle); 
			dgDiss.DataSource= this.datb;

			if (this.bmap != null)
            {
				bmap.Dispose(); 
            }

			if (this.bmapScale != null)
			{
				bmapScale.Dispose(); 
			}

            // Bitmaps match the picture boxes; the old ones are disposed above.
            bmap = new Bitmap(pbDiss.Width, pbDiss.Height);
			bmapScale = new Bitmap(pbScale.Width, pbScale.Height);
			this.cbScale.Text="100";
			this.ratioScale = (pbDiss.Height - 60) / (double) this.GDScale;
            // Sampling restarts at 1 s; timer_Tick moves to 2 s after the first minute.
            timer.Interval = 1000;
			Time = 0;
			timeRealT = 0;
			this.ChartTime.Clear();
			this.ChartU2.Clear();
            DrawGrid();
		}

        /// <summary>
        /// Runs once a second. It shows elapsed time without zero padding, so 3725 s displays as 1
        /// : 2 : 5.
        /// </summary>
        private void timerRT_Tick(object sender, System.EventArgs e)
		{
            this.timeRealT = this.timeRealT + 1;
            if (this.standby > 0)
            {
                this.standby = this.standby - 1;
            }

            if (this.standby == 0)
            {
                if (this.Sby)
                {
                    // Runs the device configuration tool with the backlight-off argument.
                    Process myprc = new Process();
                    myprc.StartInfo.UseShellExecute = false;
                    myprc.StartInfo.Arguments = "-c \"backlight off\"";
                    myprc.StartInfo.FileName = @"\Windows\ndcucfg.exe";
                    myprc.Start();
                    this.standby = -1;
                }
            }

            try
            {
			long h = this.timeRealT / 3600;
			long m = (this.timeRealT - (h * 3600)) / 60;
			long s = this.timeRealT % 60;
			this.lbTime.Text = "Time : [ " + System.Convert.ToString(h) + " : " + System.Convert.ToString(m) + " : " + System.Convert.ToString(s) + " ]";
                }
            catch (System.Exception)
            {
            }
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			// Adds the interval in seconds: 1 during the first minute, 2 afterwards.
			Time = Time + (this.timer.Interval / 1000);
			// At Time 61 on the 1 s interval, it switches to 2 s, steps back to 60 and returns
			// without logging. The next tick logs 62, then 64, and so on.
			if(Time > 60 && timer.Interval != 2000)
			{	
				timer.Interval = 2000;
				Time--;
				return;
			}

			try
			{
				if (this.U2C)
				{
				// Shows the first plotted value. Before any point exists the index throws, the
				// error is ignored and the label stays unchanged.
				lbU2Temp.Text = "U2 Init. [kPa]: " + System.Convert.ToString((double) this.ChartU2[0]);
				}
				else
				{
				lbU2Temp.Text = "T Init. [°C]: " + System.Convert.ToString((double) this.ChartU2[0]); 
				}
            }
			catch (System.Exception)
			{
			}
			
			this.TimeT = this.Time;
			// Rounded to 2 places before being written, stored and drawn.
			TempeU2 = Math.Round(TempeU2,2);
			this.w1.Write(System.Convert.ToString(Time,provider) + Dati.FileSett.divchar + System.Convert.ToString(TempeU2,provider) + "\n");

			//Write to text
			if(Time % 10 == 0)
			{
				w1.Flush();
			}

			datb.Rows.Add(new object[] {Time, TempeU2});
			// Moves the grid to the newest row so it stays in view.
			dgDiss.CurrentRowIndex=datb.Rows.Count - 1; 
			this.DrawChart(this.Time,this.TempeU2);
			Application.DoEvents();
		}
		
		/// <summary>
		/// Stops live acquisition, empties the table, closes the CSV writer and returns the user to
		/// the first tab.
		/// </summary>
		void DT_Closing()
		{
			if (this.inAcq)
			{
				this.timer.Enabled=false;
				this.timerRealT.Enabled=false;
			}
			datb.Columns.Clear();
			datb.Rows.Clear();
			this.w1.Close();
			this.a.Visible=true;
			this.b.Visible=true;
			this.c.Visible=true;
			this.d.Visible=true;
			this.m.SelectedIndex=0;
		}
		
		/// <summary>
		/// The plot area leaves 20 px at the sides and 30 px at top and bottom. Its 21 horizontal
		/// lines are t apart, and every other line gets a label on bmapScale from 10*step down to
		/// 0. Scale 150 gives step 15 and labels 150, 135, ... 0.
		/// </summary>
		private void DrawGrid()
		{
			Graphics graph1 = Graphics.FromImage(this.bmapScale);
			Graphics mGraph = Graphics.FromImage(this.bmap);
			mGraph.Clear(Color.White);
			graph1.Clear(Color.White);

			int i;
			int step;
			double x;
			double t;

			/* Taratura */
			step = this.GDScale / 10;

			t = (bmap.Height - 60) / 20d;
			// Width of one decade: six decades, 10^0 to 10^6, span the plot.
			x = (bmap.Width - 40) / 6d;
			
			if (this.U2C)
			{
				graph1.DrawString("U2 [Kpa]",font,bBrush, 10, 15);
			}
			else
			{
				graph1.DrawString("T [°C]",font,bBrush, 10, 15);
			}
			
			graph1.DrawString("Time [s]",font,bBrush, 20, bmapScale.Height - 23);

			double labelValue;
			int label = 10;
			for (i = 0; i <= 20; i++)
			{	
				mGraph.DrawLine(GridPenLight, 20, (int)Math.Round(30 + t * i), bmap.Width- 20,(int)Math.Round(30 + t * i));
                if (i % 2 == 0)
                {
					labelValue = label * step;
                    label--;
					graph1.DrawString(System.Convert.ToString(labelValue),font,bBrush, bmapScale.Width - mGraph.MeasureString(System.Convert.ToString(labelValue),font).Width,25 + (float) (t*i));
                }
                
            }

			//Time Log
			for (i = 0; i <= 5; i++)
			{	
				// Draws lines at log10(1..10) inside each decade; y = 1 is the only value
				// labelled, with 10^i.
				for (int y = 1;y <= 10;y++)
				{
					mGraph.DrawLine(GridPenLight,(int)Math.Round(20 + x*i + x * (Math.Log10(y))),30 ,(int)Math.Round(20 + x*i + x * (Math.Log10(y))), bmap.Height - 30);
					if ((y - 1)%10 == 0)
					{
					mGraph.DrawString("10^" + System.Convert.ToString(i),font,bBrush, (int)Math.Round(10 + x * i + x * (Math.Log10(y))),bmap.Height - 20);
					}
				}
			}
			
			if (U2C)
			{
				double hydrohead=0;
                if (Dati.DataElab.Depth > Dati.FileInfo.Hydro)
				{
                    // With Depth 500 and Hydro 100 the level is 39.2. At scale 100 and height 640
                    // that gives y = 610 - 39.2*5.8, about 383.
                    hydrohead = (Dati.DataElab.Depth - Dati.FileInfo.Hydro) * 0.098;
				}
                mGraph.DrawLine(ChartPenHydro, 20, (int)Math.Round(bmap.Height - 30 - hydrohead * this.ratioScale), bmap.Width - 20, (int)Math.Round(bmap.Height - 30 - hydrohead * this.ratioScale));

			}

			// The loop labels only 10^0 to 10^5, so the right edge gets its label here.
			mGraph.DrawString("10^6",font, bBrush, (int)Math.Round(10 + x *  6 + x * (Math.Log10(1))),bmap.Height - 20);
				
			this.pbDiss.Image = this.bmap;
			this.pbScale.Image = this.bmapScale;
			mGraph.Dispose();
			graph1.Dispose();
		}

        /// <summary>
        /// Maps a point to x = 20 + t*log10(time) and y = height - 30 - value*ratioScale, and draws
        /// a segment from the previous stored point. On the first point, index -1 throws and only
        /// the point is stored.
        /// </summary>
        private void DrawChart(int DissTime, double U2)
        {
            /* taratura log10 ascissa */
            int LastValueIndex = ChartTime.Count;

            Graphics mGraph = Graphics.FromImage(this.bmap);

            // Clipping keeps values beyond the scale out of the margins and labels.
            mGraph.SetClip(new Rectangle(20, 30, bmap.Width - 40, bmap.Height - 60));

            double t = (bmap.Width - 40) / 6d;

            try
            {
                mGraph.DrawLine(ChartPen, (int)Math.Round(20 + t * Math.Log10((int)ChartTime[LastValueIndex - 1])), (int)Math.Round(bmap.Height - 30 - (double)ChartU2[LastValueIndex - 1] * this.ratioScale), (int)Math.Round(20 + t * Math.Log10(DissTime)), (int)Math.Round(bmap.Height - 30 - U2 * this.ratioScale));
            }

            catch (System.Exception)
            {
            }
			
            // Stored after drawing, so the next call links to this point.
            ChartTime.Add(DissTime);
            ChartU2.Add(U2);

            pbDiss.Image = this.bmap;
            mGraph.ResetClip();
            mGraph.Dispose();
        }

        /// <summary>
        /// Repaints the grid, then every stored segment with the current ratioScale; it is needed
        /// after a scale change.
        /// </summary>
        private void reDrawChart()
        {
            DrawGrid();
			Graphics mGraph = Graphics.FromImage(this.bmap);
            mGraph.SetClip(new Rectangle(20, 30, pbDiss.Image.Width - 40, pbDiss.Image.Height - 60));
            double t = (pbDiss.Image.Width - 40) / 6d;

            for (int y = 1; y < ChartTime.Count; y++)
                {
               mGraph.DrawLine(ChartPen, (int)Math.Round(20 + t * Math.Log10((int)ChartTime[y-1])), (int)Math.Round(pbDiss.Image.Height - 30 - (double)ChartU2[y-1] * this.ratioScale), (int)Math.Round(20 + t * Math.Log10((int)ChartTime[y])), (int)Math.Round(pbDiss.Image.Height - 30 - (double)ChartU2[y] * this.ratioScale));
            }
    		
			pbDiss.Image = this.bmap;
			mGraph.ResetClip();
			mGraph.Dispose();
		}
		
		private void cbScale_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Every cbScale entry is numeric, so the conversion succeeds for listed values.
			this.GDScale = System.Convert.ToInt32(cbScale.Text);
			this.ratioScale = (pbDiss.Height - 60) / (double) this.GDScale;
			this.reDrawChart();
		}
		
		private void cbDT_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DTI(cbDT.SelectedItem.ToString());
		}
		
		private void pbDiss_Click(object sender, System.EventArgs e)
		{
			this.OnClick(e);
		}

		/// <summary>
		/// Starting from X = 73, clicks move it to -27, -127 and -227, then stop because the check
		/// needs X &gt; -200. The left button steps back until X is no longer negative, ending at
		/// 73.
		/// </summary>
		private void btRigth_Click(object sender, System.EventArgs e)
		{
			if (this.pbDiss.Location.X>-200)
			{
				this.pbDiss.Location = new Point (this.pbDiss.Location.X-100, this.pbDiss.Location.Y);
			}
		}
		
		private void btLeft_Click(object sender, System.EventArgs e)
		{
			if (this.pbDiss.Location.X<0)
			{
				this.pbDiss.Location = new Point (this.pbDiss.Location.X+100, this.pbDiss.Location.Y);
			}
		}

		private void cmdStop_Click(object sender, System.EventArgs e)
		{
			// The label is rebuilt on each click to show the remaining count.
			this.ClickButton--;
			this.cmdStop.Text = this.langStr[this.Lang*2] + this.ClickButton + this.langStr[(this.Lang*2)+1];
			if(this.ClickButton == 0)
			{
				// On the third click it closes, pauses a second, and resets the counter for the
				// next acquisition.
				this.DT_Closing();
				Application.DoEvents();
				Thread.Sleep(1000);
				this.ClickButton = 3;
				this.cmdStop.Text = this.langStr[this.Lang*2] + this.ClickButton + this.langStr[(this.Lang*2)+1];
			}
		}

        

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.pTop = new System.Windows.Forms.Panel();
            this.cbDT = new System.Windows.Forms.ComboBox();
            this.lbDepth = new System.Windows.Forms.Label();
            this.lbU2Temp = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.cbScale = new System.Windows.Forms.ComboBox();
            this.pbScale = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdStop = new System.Windows.Forms.Button();
            this.btRigth = new System.Windows.Forms.Button();
            this.btLeft = new System.Windows.Forms.Button();
            this.pbDiss = new System.Windows.Forms.PictureBox();
            this.dgDiss = new System.Windows.Forms.DataGrid();
            this.timer = new System.Windows.Forms.Timer();
            this.timerRealT = new System.Windows.Forms.Timer();
            this.panel1.SuspendLayout();
            this.pTop.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pTop);
            this.panel1.Controls.Add(this.pbScale);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(127, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1143, 696);
            // 
            // pTop
            // 
            this.pTop.BackColor = System.Drawing.Color.White;
            this.pTop.Controls.Add(this.cbDT);
            this.pTop.Controls.Add(this.lbDepth);
            this.pTop.Controls.Add(this.lbU2Temp);
            this.pTop.Controls.Add(this.lbTime);
            this.pTop.Controls.Add(this.cbScale);
            this.pTop.Location = new System.Drawing.Point(0, 0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(1143, 36);
            // 
            // cbDT
            // 
            this.cbDT.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.cbDT.Location = new System.Drawing.Point(692, 2);
            this.cbDT.Name = "cbDT";
            this.cbDT.Size = new System.Drawing.Size(334, 29);
            this.cbDT.TabIndex = 7;
            this.cbDT.SelectedIndexChanged += new System.EventHandler(this.cbDT_SelectedIndexChanged);
            // 
            // lbDepth
            // 
            this.lbDepth.Location = new System.Drawing.Point(140, 7);
            this.lbDepth.Name = "lbDepth";
            this.lbDepth.Size = new System.Drawing.Size(120, 20);
            this.lbDepth.Text = "Depth [cm] : ";
            // 
            // lbU2Temp
            // 
            this.lbU2Temp.Location = new System.Drawing.Point(422, 7);
            this.lbU2Temp.Name = "lbU2Temp";
            this.lbU2Temp.Size = new System.Drawing.Size(150, 20);
            this.lbU2Temp.Text = "U2 Init. [kPa]:";
            // 
            // lbTime
            // 
            this.lbTime.Location = new System.Drawing.Point(266, 7);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(150, 20);
            this.lbTime.Text = "Time: ";
            // 
            // cbScale
            // 
            this.cbScale.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.cbScale.Items.Add("20");
            this.cbScale.Items.Add("40");
            this.cbScale.Items.Add("60");
            this.cbScale.Items.Add("80");
            this.cbScale.Items.Add("100");
            this.cbScale.Items.Add("150");
            this.cbScale.Items.Add("200");
            this.cbScale.Items.Add("250");
            this.cbScale.Items.Add("300");
            this.cbScale.Items.Add("350");
            this.cbScale.Items.Add("400");
            this.cbScale.Items.Add("450");
            this.cbScale.Items.Add("500");
            this.cbScale.Items.Add("600");
            this.cbScale.Items.Add("700");
            this.cbScale.Items.Add("800");
            this.cbScale.Items.Add("900");
            this.cbScale.Items.Add("1000");
            this.cbScale.Items.Add("1100");
            this.cbScale.Items.Add("1200");
            this.cbScale.Items.Add("1300");
            this.cbScale.Items.Add("1400");
            this.cbScale.Items.Add("1500");
            this.cbScale.Items.Add("1600");
            this.cbScale.Items.Add("1700");
            this.cbScale.Items.Add("1800");
            this.cbScale.Items.Add("1900");
            this.cbScale.Items.Add("2000");
            this.cbScale.Items.Add("2100");
            this.cbScale.Items.Add("2200");
            this.cbScale.Items.Add("2300");
            this.cbScale.Items.Add("2400");
            this.cbScale.Items.Add("2500");
            this.cbScale.Location = new System.Drawing.Point(21, 2);
            this.cbScale.Name = "cbScale";
            this.cbScale.Size = new System.Drawing.Size(100, 32);
            this.cbScale.TabIndex = 0;
            this.cbScale.SelectedIndexChanged += new System.EventHandler(this.cbScale_SelectedIndexChanged);
            // 
            // pbScale
            // 
            this.pbScale.BackColor = System.Drawing.Color.White;
            this.pbScale.Location = new System.Drawing.Point(0, 56);
            this.pbScale.Name = "pbScale";
            this.pbScale.Size = new System.Drawing.Size(73, 640);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.cmdStop);
            this.panel2.Controls.Add(this.btRigth);
            this.panel2.Controls.Add(this.btLeft);
            this.panel2.Controls.Add(this.pbDiss);
            this.panel2.Location = new System.Drawing.Point(0, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1143, 660);
            // 
            // cmdStop
            // 
            this.cmdStop.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.cmdStop.Location = new System.Drawing.Point(980, 0);
            this.cmdStop.Name = "cmdStop";
            this.cmdStop.Size = new System.Drawing.Size(160, 40);
            this.cmdStop.TabIndex = 3;
            this.cmdStop.Text = "Stop (3 click)";
            this.cmdStop.Click += new System.EventHandler(this.cmdStop_Click);
            // 
            // btRigth
            // 
            this.btRigth.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btRigth.Location = new System.Drawing.Point(680, 0);
            this.btRigth.Name = "btRigth";
            this.btRigth.Size = new System.Drawing.Size(140, 40);
            this.btRigth.TabIndex = 2;
            this.btRigth.Text = ">>";
            this.btRigth.Click += new System.EventHandler(this.btRigth_Click);
            // 
            // btLeft
            // 
            this.btLeft.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.btLeft.Location = new System.Drawing.Point(280, 0);
            this.btLeft.Name = "btLeft";
            this.btLeft.Size = new System.Drawing.Size(140, 40);
            this.btLeft.TabIndex = 1;
            this.btLeft.Text = "<<";
            this.btLeft.Click += new System.EventHandler(this.btLeft_Click);
            // 
            // pbDiss
            // 
            this.pbDiss.Location = new System.Drawing.Point(73, 20);
            this.pbDiss.Name = "pbDiss";
            this.pbDiss.Size = new System.Drawing.Size(1200, 640);
            this.pbDiss.Click += new System.EventHandler(this.pbDiss_Click);
            // 
            // dgDiss
            // 
            this.dgDiss.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgDiss.Location = new System.Drawing.Point(0, 0);
            this.dgDiss.Name = "dgDiss";
            this.dgDiss.RowHeadersVisible = false;
            this.dgDiss.Size = new System.Drawing.Size(127, 696);
            this.dgDiss.TabIndex = 2;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // timerRealT
            // 
            this.timerRealT.Interval = 1000;
            this.timerRealT.Tick += new System.EventHandler(this.timerRT_Tick);
            // 
            // DT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.dgDiss);
            this.Controls.Add(this.panel1);
            this.Name = "DT";
            this.Size = new System.Drawing.Size(1270, 704);
            this.panel1.ResumeLayout(false);
            this.pTop.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
