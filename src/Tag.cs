/*
 * Full-window meter display that shows live values from App as a grid of up to 128 tiles, one page
 * at a time. The constructor builds 128 tile panels, each holding a large value label with a unit
 * label docked inside it, and adds them hidden to a flow layout panel. timer1 works out rows and
 * columns from App.m_TagNums and resizes tiles and fonts; timer2 fills the tiles each second from
 * the current page of App.m_PV; timer3 and the Enter key advance m_Page. Paging wraps to the first
 * page inside timer2 once the page start passes the number of values to show.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;

namespace PriviTo
{
    public class Tag : System.Windows.Forms.Form
    {
        private IContainer components;
        private FlowLayoutPanel MetersFrame;
        private Timer timer1;
        private Timer timer2;
        private Timer timer3;
        /// <summary>
        /// MainTag, Values and Units are parallel arrays: index i is tile i on screen and its label
        /// pair.
        /// </summary>
        private Panel[] MainTag = new Panel[128];
        private Label[] Values = new Label[128];
        private Label[] Units = new Label[128];
        /// <summary>
        /// Current page; only ever incremented here and reset to 0 by timer2 when it runs past the
        /// last value.
        /// </summary>
        private int m_Page = 0;
        private int m_MaxTagNums = 0;
        /// <summary>
        /// Grid size used by timer1; these starting values hold until SetRow matches a tag count,
        /// which it never does for a count of 0 or below.
        /// </summary>
        private int m_Row = 8;
        private int m_Col = 16;
        public Tag()
        {
            InitializeComponent();
            this.KeyDown += F5KeyDown;
            int x;
            for (x = 0; x < 128; x++)
            {
                MainTag[x] = new Panel();
                Units[x] = new Label();
                Values[x] = new Label();

                this.MetersFrame.Controls.Add(this.MainTag[x]);
                this.MainTag[x].SuspendLayout();
                this.MainTag[x].Visible = false;
                this.MainTag[x].BackColor = Color.FromArgb(64, 64, 64);
                this.MainTag[x].BorderStyle = BorderStyle.Fixed3D;
                this.MainTag[x].Controls.Add(this.Values[x]);
                // The unit label sits inside the value label, docked to its top, so the value text
                // fills the tile and the unit covers its upper strip.
                this.Values[x].Controls.Add(this.Units[x]);

                this.MainTag[x].Location = new System.Drawing.Point(3, 3);
                this.MainTag[x].Name = "MainTag";
                this.MainTag[x].Size = new Size(167, 97);
                this.MainTag[x].TabIndex = x;

                this.Values[x].Dock = DockStyle.Fill;
                this.Values[x].Font = new System.Drawing.Font("微软雅黑", 36F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.Values[x].ForeColor = Color.Red;
                this.Values[x].Location = new System.Drawing.Point(0, 23);
                this.Values[x].Name = "Values";
                this.Values[x].Size = new System.Drawing.Size(163, 70);
                this.Values[x].TabIndex = 0;
                this.Values[x].Text = "99.99";
                this.Values[x].TextAlign = ContentAlignment.MiddleRight;
                this.MainTag[x].ResumeLayout(false);

                this.Units[x].Dock = System.Windows.Forms.DockStyle.Top;
                this.Units[x].Font = new System.Drawing.Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.Units[x].ForeColor = Color.Gainsboro;
                this.Units[x].BackColor = Color.Transparent;
                this.Units[x].Location = new System.Drawing.Point(0, 0);
                this.Units[x].Name = "Units";
                this.Units[x].Size = new System.Drawing.Size(163, 23);
                this.Units[x].TabIndex = 0;
                this.Units[x].Text = "测量值";
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
            this.MetersFrame = new FlowLayoutPanel();
            this.timer1 = new Timer(this.components);
            this.timer2 = new Timer(this.components);
            this.timer3 = new Timer(this.components);
            this.SuspendLayout();
            
            this.MetersFrame.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MetersFrame.BackColor = System.Drawing.Color.Transparent;
            this.MetersFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MetersFrame.Location = new System.Drawing.Point(0, 0);
            this.MetersFrame.Margin = new System.Windows.Forms.Padding(0);
            this.MetersFrame.Name = "MetersFrame";
            this.MetersFrame.Size = new System.Drawing.Size(882, 471);
            this.MetersFrame.TabIndex = 6;
            this.MetersFrame.Paint += new System.Windows.Forms.PaintEventHandler(this.MetersFrame_Paint);
            
            this.timer1.Enabled = true;
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            
            this.timer2.Enabled = true;
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);

            this.timer3.Enabled = true;
            this.timer3.Interval = 20000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(882, 471);
            this.Controls.Add(this.MetersFrame);
            this.Name = "Tag";
            this.Text = "Tag";
            this.Load += new System.EventHandler(this.Tag_Load);
            this.SizeChanged+=new EventHandler(this.OnSize);
            this.ResumeLayout(false);
        }
        private void MetersFrame_Paint(object sender, PaintEventArgs e)
        {
        }

        private void Tag_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Maps App.m_TagNums to a grid whose rows times columns is at least the count for every
        /// count from 1 to 128, e.g. 30 gives 8 rows by 4 columns (32 cells), 44 gives 11 by 4 and
        /// 21 gives 7 by 3. Each equality test must stay ahead of the next greater-than branch
        /// below it, or 44 would fall into 8 by 6 and 21 into 5 by 4.
        /// </summary>
        private void SetRow()
        {
           
            if (App.m_TagNums > 120)
            {
                m_Row = 16;
                m_Col = 8;
            }
            else if (App.m_TagNums > 112)
            {
                m_Row = 15;
                m_Col = 8;
            }
             else if (App.m_TagNums > 104)
            {
                m_Row = 14;
                m_Col = 8;
            }
            else if (App.m_TagNums > 96)
            {
                m_Row = 13;
                m_Col = 8;
            }
            else if (App.m_TagNums > 88)
            {
                m_Row = 12;
                m_Col = 8;
            }
             else if (App.m_TagNums > 80)
            {
                m_Row = 11;
                m_Col = 8;
            }
            else if (App.m_TagNums > 72)
            {
                m_Row = 10;
                m_Col = 8;
            }
            else if (App.m_TagNums > 64)
            {
                m_Row = 9;
                m_Col = 8;
            }
            else if (App.m_TagNums > 56)
            {
                m_Row = 8;
                m_Col = 8;
            }
            else if (App.m_TagNums > 48)
            {
                m_Row = 8;
                m_Col = 7;
            }
            else if(App.m_TagNums == 44)
            {
                m_Row = 11;
                m_Col = 4;
            }
            else if (App.m_TagNums > 40)
            {
                m_Row = 8;
                m_Col = 6;
            }
            else if (App.m_TagNums > 32)
            {
                m_Row = 8;
                m_Col = 5;
            }
            else if (App.m_TagNums > 28)
            {
                m_Row = 8;
                m_Col = 4;
            }
            else if (App.m_TagNums > 24)
            {
                m_Row = 7;
                m_Col = 4;
            }
            else if (App.m_TagNums > 21)
            {
                m_Row = 6;
                m_Col = 4;
            }
            else if (App.m_TagNums == 21)
            {
                m_Row = 7;
                m_Col = 3;
            }
            else if (App.m_TagNums > 16)
            {
                m_Row = 5;
                m_Col = 4;
            }
            else if (App.m_TagNums > 15)
            {
                m_Row = 4;
                m_Col = 4;
            }
            else if (App.m_TagNums > 12)
            {
                m_Row = 5;
                m_Col = 3;
            }
            else if (App.m_TagNums > 10)
            {
                m_Row = 4;
                m_Col = 3;
            }
            else if (App.m_TagNums == 10)
            {
                m_Row = 5;
                m_Col = 2;
            }
            else if (App.m_TagNums == 9)
            {
                m_Row = 3;
                m_Col = 3;
            }
            else if (App.m_TagNums > 6)
            {
                m_Row = 4;
                m_Col = 2;
            }
             else if (App.m_TagNums > 4)
            {
                m_Row = 3;
                m_Col = 2;
            }
            else if (App.m_TagNums == 4)
            {
                m_Row = 2;
                m_Col = 2;
            }
            else if (App.m_TagNums == 3)
            {
                m_Row = 1;
                m_Col = 3;
            }
            else  if (App.m_TagNums == 2)
            {
                m_Row = 1;
                m_Col = 2;
            }
            else if (App.m_TagNums == 1)
            {
                m_Row = 1;
                m_Col = 1;
            }
        }
        private void OnSize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Font size fitting s into width: 70 percent of width per character, capped at height
        /// minus 3 and raised to 5 if not positive. E.g. "-299.9999" with width 420 and height 70
        /// gives 420*0.7/9 = 32.67.
        /// </summary>
        private float GetTextSize(string s, int width, int height)
        {
            float x = 0;
 
            x =(float)( width * 0.7 / s.Length);
            if (x > height - 3)
            {
                x = height - 3;
            }
            if (x <= 0)
            {
                x = 5;
            }
            return x;
        }    
        /// <summary>
        /// Resizes both fonts of tile i from its current label sizes; any exception is swallowed,
        /// and fonts not yet replaced stay as they were.
        /// </summary>
        private void SetText(int i)
        {
            try
            {
                // The fonts replaced here are released once the new ones are set.
                System.Drawing.Font oldUnit = Units[i].Font;
                System.Drawing.Font oldValue = Values[i].Font;

                // Unit font comes from a fixed four-character sample and is halved: a 163 by 23
                // label gives min(163*0.7/4, 20) = 20, so 10 points.
                Units[i].Font = new System.Drawing.Font("微软雅黑",
                    GetTextSize("测量温度", Units[i].Width, Units[i].Height) / 2, System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point, 134);
    
                // Width is passed as six times the height, so the value font depends only on the
                // label height and the fixed nine-character sample.
                Values[i].Font = new System.Drawing.Font("微软雅黑",
                    GetTextSize("-299.9999", Values[i].Height * 6, Values[i].Height) ,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point, 134);
                oldUnit.Dispose();
                oldValue.Dispose();

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// First tick comes 50 ms after start; the interval is then raised to 500 ms, so layout is
        /// redone twice a second and follows window resizes and changes to App.m_TagNums.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            
            timer1.Interval = 500;
            SetRow();
            int fWidth;
            int fHeight;
            fWidth = this.MetersFrame.Width;
            fHeight = this.MetersFrame.Height;

            MetersFrame.SuspendLayout();
            for (int i = 0; i < 128; i++)
            {
                // The 6 pixels cover the panel's default margin of 3 on each side, so m_Col tiles
                // fit across one flow row; e.g. 882 wide with 4 columns gives 214.
                MainTag[i].Width = fWidth / m_Col - 6 ;
                MainTag[i].Height = fHeight / m_Row- 6 ;
                SetText(i);
                // Only hides tiles past the tag count; showing them is left to timer2.
                if (i >= App.m_TagNums)
                {
                    MainTag[i].Visible = false;
                }
            }
            MetersFrame.ResumeLayout();
        }
        /// <summary>
        /// Reloads the PV order when App.m_PVNums is 0, then shows one page of m_TagNums values out
        /// of the m_MaxTagNums reported by App.GetHardShowTagNums.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            MetersFrame.SuspendLayout();
            if(App.m_PVNums==0)
            {
                App.LoadOrderPV();
            }
            m_MaxTagNums = App.GetHardShowTagNums();
            // The page covers [begin, end): e.g. 16 tiles and 40 values give pages 0..16, 16..32
            // and 32..40 (8 tiles shown); page 3 starts at 48, past 40, so it wraps to page 0.
            // With no values both ends are 0 and every tile is hidden.
            int indeBegin = m_Page * App.m_TagNums;
            if (indeBegin >= m_MaxTagNums)
            {
                indeBegin = 0;
                m_Page = 0;
            }
            int indexEnd = indeBegin + App.m_TagNums;
            if (indexEnd > m_MaxTagNums)
            {
                indexEnd = m_MaxTagNums;
            }
            for (int i = 0; i < 128; i++)
            {
                if (i < indexEnd - indeBegin)
                {
                    MainTag[i].Visible = true;
                    // Each tile reads its entry through App.m_PV, whose HardIndex selects an
                    // App.m_Hard entry and whose CSIndex selects within that entry's m_HardCS.
                    Units[i].Text = App.m_Hard[App.m_PV[i+ indeBegin].HardIndex].m_HardCS[App.m_PV[i + indeBegin].CSIndex].CSName;
                    // DataPoint picks the decimal places: 0, 2 and 3 give that many, and any other
                    // value, 1 included, goes to default and shows one; where default sits among
                    // the cases does not matter.
                    switch (App.m_Hard[App.m_PV[i + indeBegin].HardIndex].m_HardCS[App.m_PV[i + indeBegin].CSIndex].DataPoint)
                    {
                        case 0:
                            {
                                Values[i].Text = App.m_Hard[App.m_PV[i + indeBegin].HardIndex].m_HardCS[App.m_PV[i + indeBegin].CSIndex].CSValue.ToString("0");
                                break;
                            }
                        default:
                            {
                                 Values[i].Text = App.m_Hard[App.m_PV[i + indeBegin].HardIndex].m_HardCS[App.m_PV[i + indeBegin].CSIndex].CSValue.ToString("0.0");
                                break;
                            }
                        case 2:
                            {
                                Values[i].Text = App.m_Hard[App.m_PV[i + indeBegin].HardIndex].m_HardCS[App.m_PV[i + indeBegin].CSIndex].CSValue.ToString("0.00");
                                break;
                            }
                        case 3:
                            {
                                Values[i].Text = App.m_Hard[App.m_PV[i + indeBegin].HardIndex].m_HardCS[App.m_PV[i + indeBegin].CSIndex].CSValue.ToString("0.000");
                                break;
                            }

                    }

                }
                else
                {
                    MainTag[i].Visible = false;
                }
            }
            MetersFrame.ResumeLayout();
        }
        /// <summary>
        /// Enter moves to the next page; the change shows on the next timer2 tick, which also
        /// handles wrapping.
        /// </summary>
        private void F5KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_Page++;
            }
        }

        /// <summary>
        /// Every 20 seconds the display advances one page by the same rule as the Enter key.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            m_Page++;
        }
    }
}
