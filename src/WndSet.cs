/*
 * Edits settings kept in static App fields: the record interval, the sampling interval and three
 * meter colours. WndSet_Load copies the App values into the two text boxes and the three colour
 * panels. Confirm parses both boxes, limits the sampling interval to 0..60, writes both back and
 * calls App.SetSystemInfo. Each colour panel click opens the shared colorDialog1 and writes the
 * chosen colour to App at once, without waiting for Confirm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriviTo
{
    /// <summary>
    /// 系统设置页
    /// </summary>
    public partial class WndSet : Form
    {
        public WndSet()
        {
            InitializeComponent();
        }

        //取消
        private void Close_Click(object sender, EventArgs e)
        {
            // The Close field hides Form.Close, so base is needed to reach the form's own Close
            // method.
            base.Close();
        }

        //确认
        private void AddHardButton_Click(object sender, EventArgs e)
        {
            // Empty or non-numeric text in either box changes and saves nothing; the page stays
            // open to be corrected.
            int number;
            if (!int.TryParse(RecordTime.Text, out number) || !int.TryParse(AdTims.Text, out number))
            {
                return;
            }
            // Both texts were proven parseable above; the value in number is not used, so each box
            // is parsed again here.
            App.m_SaveTime = int.Parse(RecordTime.Text);//录入数据间隔
            App.AdTime = int.Parse(AdTims.Text);//采样时间      

            // Only the sampling interval is limited, for example 75 becomes 60 and -5 becomes 0;
            // the record interval is stored as typed.
            if (App.AdTime < 0)
            {
                App.AdTime = 0;
            }
            if (App.AdTime > 60)
            {
                App.AdTime = 60;
            }
            // This runs after the limiting, so the limited value is the one saved.
            App.SetSystemInfo();//保存设置
            base.Close();//关闭页面

        }
        //载入
        private void WndSet_Load(object sender, EventArgs e)
        {

            RecordTime.Text = App.m_SaveTime.ToString();
            AdTims.Text = App.AdTime.ToString();

            // Colours are kept as ARGB integers; FromArgb reverses the ToArgb used in the click
            // handlers.
            Fcolor.BackColor = Color.FromArgb(App.m_MeterTextColor2);
            Bcolor.BackColor = Color.FromArgb(App.m_MeterBackColor2);
            CColor.BackColor = Color.FromArgb(App.m_MeterDesColor2);
        }

        private void Fcolor_Paint(object sender, PaintEventArgs e)
        {

        }

        //仪表名字符色
        private void Fcolor_MouseClick(object sender, MouseEventArgs e)
        {

            // If the dialog is cancelled, neither this value nor App changes.
            Color color = new Color();
           if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                color = colorDialog1.Color;//现选的颜色
                App.m_MeterTextColor2 = color.ToArgb();//自定义颜色

                //显示测试
                Fcolor.BackColor = Color.FromArgb(App.m_MeterTextColor2);
                // All three panels are refreshed, so the preview always matches the three App
                // values.
                Bcolor.BackColor = Color.FromArgb(App.m_MeterBackColor2);
                CColor.BackColor = Color.FromArgb(App.m_MeterDesColor2);
            }
        }
        ///仪表背景色
        private void Bcolor_MouseClick(object sender, MouseEventArgs e)
        {

            Color color = new Color();
            if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                color = colorDialog1.Color;//现选的颜色
                App.m_MeterBackColor2 = color.ToArgb();//自定义颜色

                //显示测试
                Fcolor.BackColor = Color.FromArgb(App.m_MeterTextColor2);
                Bcolor.BackColor = Color.FromArgb(App.m_MeterBackColor2);
                CColor.BackColor = Color.FromArgb(App.m_MeterDesColor2);
            }
        }

        //标号字色
        private void CColor_MouseClick(object sender, MouseEventArgs e)
        {

            Color color = new Color();
            if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                color = colorDialog1.Color;//现选的颜色
                App.m_MeterDesColor2 = color.ToArgb();//自定义颜色

                //显示测试
                Fcolor.BackColor = Color.FromArgb(App.m_MeterTextColor2);
                Bcolor.BackColor = Color.FromArgb(App.m_MeterBackColor2);
                CColor.BackColor = Color.FromArgb(App.m_MeterDesColor2);
            }
        }
    }
}
