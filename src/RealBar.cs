using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriviTo
{
    /// <summary>
    /// 实时棒图: one bar per entry of the PV list - name, value and unit, the bar scaled between the
    /// parameter's MinValue and MaxValue - refreshed from App.m_Hard every second.
    /// </summary>
    public class RealBar : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Timer timer1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();

            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ClientSize = new System.Drawing.Size(882, 471);
            this.DoubleBuffered = true;
            this.Name = "RealBar";
            this.Text = "实时棒图";
            this.Load += new System.EventHandler(this.RealBar_Load);
            this.Resize += new System.EventHandler(this.timer1_Tick);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public RealBar()
        {
            InitializeComponent();
        }

        private void RealBar_Load(object sender, EventArgs e)
        {
            switch (App.m_Language)
            {
                case 0:
                    this.Text = "实时棒图";
                    break;
                case 1:
                    this.Text = "實時棒圖";
                    break;
                case 2:
                    this.Text = "Bar View";
                    break;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            //列表为空时按硬件顺序加载
            if (App.m_PVNums == 0)
            {
                App.LoadOrderPV();
            }
            Invalidate();
        }

        /// <summary>
        /// The text shown for a parameter: its value with DataPoint decimals, or "Error"/"Stop" as
        /// MainMeter shows them.
        /// </summary>
        private static string ValueText(int hard, int cs)
        {
            string str;
            switch (App.m_Hard[hard].m_HardCS[cs].DataPoint)
            {
                case 0: str = App.m_Hard[hard].m_HardCS[cs].CSValue.ToString("0"); break;
                case 2: str = App.m_Hard[hard].m_HardCS[cs].CSValue.ToString("0.00"); break;
                case 3: str = App.m_Hard[hard].m_HardCS[cs].CSValue.ToString("0.000"); break;
                default: str = App.m_Hard[hard].m_HardCS[cs].CSValue.ToString("0.0"); break;
            }
            if (App.m_Hard[hard].ErrorNum > 8)
            {
                str = "Error";
            }
            if (App.m_StartServer == 0)
            {
                str = "Stop";
            }
            return str + " " + App.m_Hard[hard].m_HardCS[cs].CSUnit;
        }

        /// <summary>The bar's share of its MinValue..MaxValue range, within 0..1.</summary>
        private static float BarPart(int hard, int cs)
        {
            App.HardCS p = App.m_Hard[hard].m_HardCS[cs];
            if (p.MaxValue <= p.MinValue)
            {
                return 0;
            }
            return Math.Max(0f, Math.Min(1f, (p.CSValue - p.MinValue) / (p.MaxValue - p.MinValue)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int n = App.m_PVNums;
            if (n == 0)
            {
                return;
            }
            int h = Math.Max(20, Math.Min(60, ClientSize.Height / n));
            Font font = new Font("微软雅黑", h / 3f, FontStyle.Bold);
            int nameW = ClientSize.Width / 5;
            int valueW = ClientSize.Width / 5;
            int barW = ClientSize.Width - nameW - valueW - 20;
            StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            StringFormat left = new StringFormat { LineAlignment = StringAlignment.Center };
            for (int i = 0; i < n; i++)
            {
                int hard = App.m_PV[i].HardIndex;
                int cs = App.m_PV[i].CSIndex;
                int y = i * h;
                g.DrawString(App.m_Hard[hard].m_HardCS[cs].CSName, font, Brushes.Gainsboro, new RectangleF(5, y, nameW - 10, h), right);
                Rectangle bar = new Rectangle(nameW, y + h / 6, barW, h - h / 3);
                g.FillRectangle(Brushes.Black, bar);
                bar.Width = (int)(barW * BarPart(hard, cs));
                g.FillRectangle(Brushes.Lime, bar);
                g.DrawString(ValueText(hard, cs), font, Brushes.Yellow, new RectangleF(nameW + barW + 10, y, valueW, h), left);
            }
        }
    }
}
