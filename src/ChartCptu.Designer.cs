#pragma warning disable 1591

namespace Charts
{
    partial class ChartCptu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartCptu));
            this.lbUnit = new System.Windows.Forms.Label();
            this.numXScale = new System.Windows.Forms.NumericUpDown();
            this.lbType = new System.Windows.Forms.Label();
            this.vsbYScale = new System.Windows.Forms.VScrollBar();
            this.pbYScale = new System.Windows.Forms.PictureBox();
            this.pbXScale = new System.Windows.Forms.PictureBox();
            this.pbChart = new System.Windows.Forms.PictureBox();
            this.LtbVal = new System.Windows.Forms.TextBox();
            this.btnXDec = new System.Windows.Forms.Button();
            this.btnXInc = new System.Windows.Forms.Button();
            this.pbDown = new System.Windows.Forms.PictureBox();
            this.pbUp = new System.Windows.Forms.PictureBox();
            this.pUD = new System.Windows.Forms.Panel();
            this.pUD.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbUnit
            // 
            this.lbUnit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbUnit.Location = new System.Drawing.Point(67, 25);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new System.Drawing.Size(60, 20);
            this.lbUnit.Text = "[Unit]";
            // 
            // numXScale
            // 
            this.numXScale.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.numXScale.Location = new System.Drawing.Point(133, 3);
            this.numXScale.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numXScale.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numXScale.Name = "numXScale";
            this.numXScale.Size = new System.Drawing.Size(58, 40);
            this.numXScale.TabIndex = 60;
            this.numXScale.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numXScale.Visible = false;
            // 
            // lbType
            // 
            this.lbType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbType.Location = new System.Drawing.Point(67, 5);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(60, 20);
            this.lbType.Text = "Type";
            // 
            // vsbYScale
            // 
            this.vsbYScale.LargeChange = 5;
            this.vsbYScale.Location = new System.Drawing.Point(194, 3);
            this.vsbYScale.Maximum = 200;
            this.vsbYScale.Name = "vsbYScale";
            this.vsbYScale.Size = new System.Drawing.Size(56, 40);
            this.vsbYScale.TabIndex = 59;
            this.vsbYScale.Visible = false;
            this.vsbYScale.ValueChanged += new System.EventHandler(this.vsbYScale_ValueChanged);
            // 
            // pbYScale
            // 
            this.pbYScale.Location = new System.Drawing.Point(0, 143);
            this.pbYScale.Name = "pbYScale";
            this.pbYScale.Size = new System.Drawing.Size(59, 502);
            // 
            // pbXScale
            // 
            this.pbXScale.Location = new System.Drawing.Point(59, 93);
            this.pbXScale.Name = "pbXScale";
            this.pbXScale.Size = new System.Drawing.Size(240, 50);
            // 
            // pbChart
            // 
            this.pbChart.Location = new System.Drawing.Point(59, 143);
            this.pbChart.Name = "pbChart";
            this.pbChart.Size = new System.Drawing.Size(240, 502);
            this.pbChart.Click += new System.EventHandler(this.pbChart_Click);
            // 
            // LtbVal
            // 
            this.LtbVal.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Regular);
            this.LtbVal.Location = new System.Drawing.Point(133, 3);
            this.LtbVal.Name = "LtbVal";
            this.LtbVal.ReadOnly = true;
            this.LtbVal.Size = new System.Drawing.Size(160, 40);
            this.LtbVal.TabIndex = 65;
            // 
            // btnXDec
            // 
            this.btnXDec.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold);
            this.btnXDec.Location = new System.Drawing.Point(65, 48);
            this.btnXDec.Name = "btnXDec";
            this.btnXDec.Size = new System.Drawing.Size(70, 40);
            this.btnXDec.TabIndex = 79;
            this.btnXDec.Text = "-";
            this.btnXDec.Click += new System.EventHandler(this.btnXDec_Click);
            // 
            // btnXInc
            // 
            this.btnXInc.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold);
            this.btnXInc.Location = new System.Drawing.Point(223, 48);
            this.btnXInc.Name = "btnXInc";
            this.btnXInc.Size = new System.Drawing.Size(70, 40);
            this.btnXInc.TabIndex = 80;
            this.btnXInc.Text = "+";
            this.btnXInc.Click += new System.EventHandler(this.btnXInc_Click);
            // 
            // pbDown
            // 
            this.pbDown.Image = ((System.Drawing.Image)(resources.GetObject("pbDown.Image")));
            this.pbDown.Location = new System.Drawing.Point(3, 87);
            this.pbDown.Name = "pbDown";
            this.pbDown.Size = new System.Drawing.Size(50, 50);
            this.pbDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbDown.Click += new System.EventHandler(this.pbDown_Click);
            // 
            // pbUp
            // 
            this.pbUp.Image = ((System.Drawing.Image)(resources.GetObject("pbUp.Image")));
            this.pbUp.Location = new System.Drawing.Point(3, 5);
            this.pbUp.Name = "pbUp";
            this.pbUp.Size = new System.Drawing.Size(50, 50);
            this.pbUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbUp.Click += new System.EventHandler(this.pbUp_Click);
            // 
            // pUD
            // 
            this.pUD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pUD.Controls.Add(this.pbUp);
            this.pUD.Controls.Add(this.pbDown);
            this.pUD.Location = new System.Drawing.Point(0, 0);
            this.pUD.Name = "pUD";
            this.pUD.Size = new System.Drawing.Size(59, 143);
            // 
            // ChartCptu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pUD);
            this.Controls.Add(this.btnXInc);
            this.Controls.Add(this.btnXDec);
            this.Controls.Add(this.LtbVal);
            this.Controls.Add(this.lbUnit);
            this.Controls.Add(this.numXScale);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.vsbYScale);
            this.Controls.Add(this.pbYScale);
            this.Controls.Add(this.pbXScale);
            this.Controls.Add(this.pbChart);
            this.Name = "ChartCptu";
            this.Size = new System.Drawing.Size(298, 645);
            this.pUD.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbUnit;
        private System.Windows.Forms.NumericUpDown numXScale;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.VScrollBar vsbYScale;
        private System.Windows.Forms.PictureBox pbYScale;
        private System.Windows.Forms.PictureBox pbXScale;
        private System.Windows.Forms.PictureBox pbChart;
        private System.Windows.Forms.TextBox LtbVal;
        private System.Windows.Forms.Button btnXDec;
        private System.Windows.Forms.Button btnXInc;
        private System.Windows.Forms.PictureBox pbDown;
        private System.Windows.Forms.PictureBox pbUp;
        private System.Windows.Forms.Panel pUD;
    }
}

#pragma warning restore 1591
