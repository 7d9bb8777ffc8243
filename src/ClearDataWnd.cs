/*
 * Dialog that asks for a cut-off moment and, after an OK/Cancel warning box in the current
 * interface language, passes it to App.DeleteData as a whole number of seconds. The load handler
 * sets the captions from App.m_Language, and the button handler reads dt1, converts it and makes
 * the call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PriviTo
{
    public class ClearDataWnd : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        /// <summary>
        /// Picker shows date and time down to seconds through its custom format, and its minimum
        /// date keeps earlier cut-offs from being picked.
        /// </summary>
        private DateTimePicker dt1;
        private Button CMDOK;
        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dt1 = new System.Windows.Forms.DateTimePicker();
            this.CMDOK = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "时间";

            this.dt1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dt1.Format = DateTimePickerFormat.Custom;
            this.dt1.Location = new System.Drawing.Point(72, 39);
            this.dt1.MinDate = new System.DateTime(2015, 1, 1, 0, 0, 0, 0);
            this.dt1.Name = "dt1";
            this.dt1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dt1.RightToLeftLayout = true;
            this.dt1.Size = new Size(137, 21);
            this.dt1.TabIndex = 10;

            this.CMDOK.Location =new Point(222, 33);
            this.CMDOK.Name = "CMDOK";
            this.CMDOK.Size = new Size(94, 37);
            this.CMDOK.TabIndex = 11;
            this.CMDOK.Text = "删除数据";
            this.CMDOK.UseVisualStyleBackColor = true;
            this.CMDOK.Click += new System.EventHandler(this.CMDOK_Click);

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(332, 99);
            this.Controls.Add(this.CMDOK);
            this.Controls.Add(this.dt1);
            this.Controls.Add(this.label1);

            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClearDataWnd";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "删除数据";
            this.Load += new System.EventHandler(this.ClearDataWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion  
        public ClearDataWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Values 0, 1 and 2 each set the three captions; any other App.m_Language value keeps the
        /// text set in InitializeComponent.
        /// </summary>
        private void ClearDataWnd_Load(object sender, EventArgs e)
        {
            switch (App.m_Language)
            {
                case 0:
                    {
                        label1.Text = "时间";
                        CMDOK.Text = "删除数据";
                        this.Text = "删除数据";
                        break;
                    }
                case 1:
                    {
                        label1.Text = "时间";
                        CMDOK.Text = "删除数据";
                        this.Text = "删除数据";
                        break;
                    }
                case 2:
                    {
                        label1.Text = "time";
                        CMDOK.Text = "Delete Data";
                        this.Text = "Delete Data";
                        break;
                    }
            }
        }

        private void CMDOK_Click(object sender, EventArgs e)
        {
            // Res stays None when App.m_Language is not 0, 1 or 2, so no box appears and nothing
            // is deleted.
            DialogResult Res=DialogResult.None;
            switch (App.m_Language)
            {
                case 0:
                    {
                        Res=MessageBox.Show("确定删除这个时间以前的数据吗?", "提示!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        break;
                    }
                case 1:
                    {
                        Res = MessageBox.Show("確定刪除這個時間以前的數據嗎?", "提示!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        break;
                    }
                case 2:
                    {
                        Res = MessageBox.Show("Are you sure to delete the data before this time?", "prompt!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        break;
                    }

            }
            if (Res == DialogResult.OK)
            {
                DateTime tt = dt1.Value;
                // The cut-off is sent as seconds counted from this fixed reference in the picker's
                // clock, e.g. a picked value exactly one day later gives 86400.
                DateTime SetTime = new DateTime(1970,1,1,8,0,0);
                // Convert.ToInt32 rounds the double seconds to the nearest integer, so the cut-off
                // must stay within Int32 seconds of the reference.
                int tt1 =  System.Convert.ToInt32((tt-SetTime).TotalSeconds);
                App.DeleteData(tt1);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

    }
}
