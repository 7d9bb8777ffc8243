/*
 * Dialog for the chart display settings held in static App fields. On load it copies App's colors,
 * value range, chart duration and two flags into its controls and sets captions by App.m_Language.
 * Clicking a color panel or toggling a check box writes into App at once, so Cancel only closes
 * the form and those changes stay in App. Confirm parses the three number boxes, clamps the
 * results into fixed ranges and calls App.SetSystemInfo before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace PriviTo
{
    public class SetChart : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private CheckBox AutoChartColor;
        private TextBox TimeLen;
        private Label label4;
        private TextBox MinValue;
        private TextBox MaxValue;
        private Label label3;
        private Label label2;
        private CheckBox AusoScrollSize;
        private Button Close;
        /// <summary>
        /// One ColorDialog serves all three color panels, so each panel opens it starting from
        /// whatever color was last chosen in it.
        /// </summary>
        private ColorDialog colorDialog1;
        private Button AddHardButton;
        private Panel CColor;
        private Label label7;
        private Panel Fcolor;
        private Label label5;
        private Panel Bcolor;
        private Label label6;
        public SetChart()
        {
            InitializeComponent();
        }
        private void Fcolor_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// Stores the chosen color as a packed ARGB int in App.m_TextColor and repaints the preview
        /// panel from that int; cancelling the dialog changes nothing.
        /// </summary>
        private void FcolorClick(object sender, MouseEventArgs e)
        {
            Color c = new Color();
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                c = colorDialog1.Color;
                App.m_TextColor = c.ToArgb();
                Fcolor.BackColor = Color.FromArgb(App.m_TextColor);
            }
        }
        /// <summary>
        /// Same pattern as FcolorClick, writing App.m_BackColor.
        /// </summary>
        private void BcolorClick(object sender, MouseEventArgs e)
        {
            Color c = new Color();
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                c = colorDialog1.Color;
                App.m_BackColor = c.ToArgb();
                Bcolor.BackColor = Color.FromArgb(App.m_BackColor);
            }
        }
        /// <summary>
        /// Same pattern as FcolorClick, writing App.CColor.
        /// </summary>
        private void CcolorClick(object sender, MouseEventArgs e)
        {
            Color c = new Color();
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                c = colorDialog1.Color;
                App.CColor = c.ToArgb();
                CColor.BackColor = Color.FromArgb(App.CColor);
            }
        }

        private void Bcolor_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// Runs before the form is shown, so the controls start from App's current values and the
        /// designer defaults (such as 1000 and 0 in the range boxes) never show. Setting Checked
        /// here can raise the CheckedChanged handlers, which write the same 0 or 1 straight back
        /// into App.
        /// </summary>
        private void ToolConfigSet_Load(object sender, EventArgs e)
        {
            CColor.BackColor = Color.FromArgb(App.CColor);
            Fcolor.BackColor = Color.FromArgb(App.m_TextColor);
            Bcolor.BackColor = Color.FromArgb(App.m_BackColor);
            MaxValue.Text = App.m_MaxValue.ToString();
            MinValue.Text = App.m_MinValue.ToString();
            // Any nonzero App value counts as checked.
            if (App.m_AutoScaleSize == 0)
            {
                AusoScrollSize.Checked = false;
            }
            else
            {
                AusoScrollSize.Checked = true;
            }
            if (App.AutoChartColor == 0)
            {
                AutoChartColor.Checked = false;
            }
            else { AutoChartColor.Checked = true; }

            TimeLen.Text = App.m_ChartTime.ToString();
            // Only 0, 1 and 2 are handled; other values keep the designer captions.
            switch (App.m_Language)
            {
                case 0:
                    {
                        AutoChartColor.Text = "透明曲线背景";
                        label4.Text = "曲线时长";
                        label3.Text = "最大值";
                        label2.Text = "最小值";
                        AusoScrollSize.Text = "自动曲线坐标";

                        Close.Text = "取消";
                        AddHardButton.Text = "确认";
                        label7.Text = "曲线背景";
                        label5.Text = "文字颜色";
                        label6.Text = "画面背景";

                        break;
                    }
                case 1:
                    {
                        AutoChartColor.Text = "透明曲線背景";
                        label4.Text = "曲線時長";
                        label3.Text = "最大值";
                        label2.Text = "最小值";
                        AusoScrollSize.Text = "自動曲線坐標";

                        Close.Text = "取消";
                        AddHardButton.Text = "確認";
                        label7.Text = "曲線背景";
                        label5.Text = "文字顏色";
                        label6.Text = "畫面背景";

                        break;
                    }
                case 2:
                    {
                        AutoChartColor.Text = "Transparent Curve Background";
                        label4.Text = "curve length";
                        label3.Text = "maximum";
                        label2.Text = "minimum";
                        AusoScrollSize.Text = "automatic curve coordinates";

                        Close.Text = "Cancel";
                        AddHardButton.Text = "confirm";
                        label7.Text = "curve background";
                        label5.Text = "text colour";
                        label6.Text = "tile background";

                        break;
                    }
            }
        }
        /// <summary>
        /// Parses chart time, max and min in that order; int.Parse throws on empty or non-numeric
        /// text, and the empty catch then skips the remaining boxes, which keep their previous App
        /// values.
        /// </summary>
        private void AddHardButton_Click(object sender, EventArgs e)
        {
            try
            {
                App.m_ChartTime = int.Parse(TimeLen.Text);
                App.m_MaxValue = int.Parse(MaxValue.Text);
                App.m_MinValue = int.Parse(MinValue.Text);
            }
            catch { }
            // m_SaveTime is not edited on this form but is still kept within 1 to 3600 before
            // saving.
            if (App.m_SaveTime < 1)
            {
                App.m_SaveTime = 1;
            }
            if (App.m_SaveTime > 3600)
            {
                App.m_SaveTime = 3600;
            }

            // Chart duration is kept within 1 to 600.
            if (App.m_ChartTime < 1)
            {
                App.m_ChartTime = 1;
            }
            if (App.m_ChartTime > 600)
            {
                App.m_ChartTime = 600;
            }

            // Max and min are each clamped to -10000..10000 before their order is checked.
            if (App.m_MaxValue < -10000)
            {
                App.m_MaxValue = -10000;
            }
            if (App.m_MaxValue > 10000)
            {
                App.m_MaxValue = 10000;
            }
            if (App.m_MinValue < -10000)
            {
                App.m_MinValue = -10000;
            }
            if (App.m_MinValue > 10000)
            {
                App.m_MinValue = 10000;
            }
            // Min must end below max: e.g. max 50 with min 80 becomes min 40.
            if (App.m_MinValue >= App.m_MaxValue)
            {
                App.m_MinValue = App.m_MaxValue - 10;
            }


            // Persists the clamped App values; this call is reached only through Confirm, not
            // through Cancel.
            App.SetSystemInfo();
            Close();
        }
        private void FSize_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void RecordTime_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Writes 1 or 0 into App.m_AutoScaleSize as soon as the box changes, without waiting for
        /// Confirm.
        /// </summary>
        private void AusoScrollSize_CheckedChanged(object sender, EventArgs e)
        {
            if (AusoScrollSize.Checked)
            {
                App.m_AutoScaleSize = 1;
            }
            else
            {
                App.m_AutoScaleSize = 0;
            }
        }
        private void TimeLen_TextChanged(object sender, EventArgs e)
        {
        }
        private void MaxValue_TextChanged(object sender, EventArgs e)
        {
        }
        private void Close_Click(object sender, EventArgs e)
        {
            // Close() resolves to Form.Close, because the Button field named Close cannot be
            // invoked.
            Close();
        }
        /// <summary>
        /// Same immediate write as AusoScrollSize_CheckedChanged, into App.AutoChartColor.
        /// </summary>
        private void AutoChartColor_CheckedChanged(object sender, EventArgs e)
        {
            if (AutoChartColor.Checked)
            {
                App.AutoChartColor = 1;
            }
            else
            {
                App.AutoChartColor = 0;
            }
        }
        private void CColor_Paint(object sender, PaintEventArgs e)
        {

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout; the texts and defaults set here are overwritten by the load handler,
        /// and the three color panels reach their handlers through MouseClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoChartColor = new System.Windows.Forms.CheckBox();
            this.TimeLen = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.MinValue = new System.Windows.Forms.TextBox();
            this.MaxValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.AusoScrollSize = new System.Windows.Forms.CheckBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.Close = new System.Windows.Forms.Button();
            this.AddHardButton = new System.Windows.Forms.Button();
            this.CColor = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.Fcolor = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.Bcolor = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            
            
            this.AutoChartColor.AutoSize = true;
            this.AutoChartColor.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.AutoChartColor.Location = new System.Drawing.Point(30, 255);
            this.AutoChartColor.Name = "AutoChartColor";
            this.AutoChartColor.Size = new System.Drawing.Size(96, 16);
            this.AutoChartColor.TabIndex = 52;
            this.AutoChartColor.Text = "透明曲线背景";
            this.AutoChartColor.UseVisualStyleBackColor = true;
            this.AutoChartColor.CheckedChanged += new System.EventHandler(this.AutoChartColor_CheckedChanged);
            
            // 
            // TimeLen
            // 
            this.TimeLen.Location = new System.Drawing.Point(180, 94);
            this.TimeLen.Name = "TimeLen";
            this.TimeLen.Size = new System.Drawing.Size(129, 21);
            this.TimeLen.TabIndex = 47;
            this.TimeLen.Text = "30";
            
             //label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "曲线时长";
            
            //MinValue
            // 
            this.MinValue.Location = new System.Drawing.Point(180, 50);
            this.MinValue.Name = "MinValue";
            this.MinValue.Size = new System.Drawing.Size(129, 21);
            this.MinValue.TabIndex = 45;
            this.MinValue.Text = "0";
            // 
            // MaxValue
            // 
            this.MaxValue.Location = new System.Drawing.Point(180, 12);
            this.MaxValue.Name = "MaxValue";
            this.MaxValue.Size = new System.Drawing.Size(129, 21);
            this.MaxValue.TabIndex = 44;
            this.MaxValue.Text = "1000";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 43;
            this.label3.Text = "最大值";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 42;
            this.label2.Text = "最小值";
            // 
            // AusoScrollSize
            // 
            this.AusoScrollSize.AutoSize = true;
            this.AusoScrollSize.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.AusoScrollSize.Location = new System.Drawing.Point(149, 255);
            this.AusoScrollSize.Name = "AusoScrollSize";
            this.AusoScrollSize.Size = new System.Drawing.Size(96, 16);
            this.AusoScrollSize.TabIndex = 41;
            this.AusoScrollSize.Text = "自动曲线坐标";
            this.AusoScrollSize.UseVisualStyleBackColor = true;
            this.AusoScrollSize.CheckedChanged += new System.EventHandler(this.AusoScrollSize_CheckedChanged);
           
            //Close
            // 
            this.Close.Image = global::PriviTo.Properties.Resources.Close;
            this.Close.Location = new System.Drawing.Point(204, 292);
            this.Close.Name = "Close";
            this.Close.Size = new System.Drawing.Size(120, 46);
            this.Close.TabIndex = 40;
            this.Close.Text = "取消";
            this.Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Close.UseVisualStyleBackColor = true;
            this.Close.Click += new System.EventHandler(this.Close_Click);
            
            // 
            // AddHardButton
            // 
            this.AddHardButton.ForeColor = System.Drawing.Color.Black;
            this.AddHardButton.Image = global::PriviTo.Properties.Resources.Confirm;
            this.AddHardButton.Location = new System.Drawing.Point(58, 292);
            this.AddHardButton.Name = "AddHardButton";
            this.AddHardButton.Size = new System.Drawing.Size(120, 46);
            this.AddHardButton.TabIndex = 39;
            this.AddHardButton.Text = "确认";
            this.AddHardButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.AddHardButton.UseVisualStyleBackColor = true;
            this.AddHardButton.Click += new System.EventHandler(this.AddHardButton_Click);
          
            //CColor
            // 
            this.CColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CColor.Location = new System.Drawing.Point(180, 139);
            this.CColor.Name = "CColor";
            this.CColor.Size = new System.Drawing.Size(129, 20);
            this.CColor.TabIndex = 54;
            this.CColor.Paint += new System.Windows.Forms.PaintEventHandler(this.CColor_Paint);
            this.CColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CcolorClick);
            
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(23, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 53;
            this.label7.Text = "曲线背景";
            // 
            // Fcolor
            // 
            this.Fcolor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Fcolor.Location = new System.Drawing.Point(180, 170);
            this.Fcolor.Name = "Fcolor";
            this.Fcolor.Size = new System.Drawing.Size(129, 20);
            this.Fcolor.TabIndex = 56;
            this.Fcolor.Paint += new System.Windows.Forms.PaintEventHandler(this.Fcolor_Paint);
            this.Fcolor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FcolorClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 55;
            this.label5.Text = "文字颜色";
            // 
            // Bcolor
            // 
            this.Bcolor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Bcolor.Location = new System.Drawing.Point(180, 201);
            this.Bcolor.Name = "Bcolor";
            this.Bcolor.Size = new System.Drawing.Size(129, 20);
            this.Bcolor.TabIndex = 58;
            this.Bcolor.Paint += new System.Windows.Forms.PaintEventHandler(this.Bcolor_Paint);
            this.Bcolor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BcolorClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(23, 207);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 57;
            this.label6.Text = "画面背景";
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 376);
            this.Controls.Add(this.Fcolor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.Bcolor);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.CColor);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.AutoChartColor);
            this.Controls.Add(this.TimeLen);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.MinValue);
            this.Controls.Add(this.MaxValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            
            this.Controls.Add(this.AusoScrollSize);
            this.Controls.Add(this.Close);
            this.Controls.Add(this.AddHardButton);

            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetChart";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "r";
            this.Load += new System.EventHandler(ToolConfigSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
