using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriviTo
{
    /// <summary>
    /// 短信报警: the five phone numbers that alarms are sent to and the serial port of the GSM
    /// modem, saved in AlarmInfo (App.SetAlarmInfo).
    /// </summary>
    public class AlarmSet : System.Windows.Forms.Form
    {
        private Label[] labels = new Label[5];
        private TextBox[] Phone = new TextBox[5];
        private Label label6;
        private ComboBox AlarmComport;
        private Button AddHardButton;
        private Button Close;

        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.AlarmComport = new System.Windows.Forms.ComboBox();
            this.AddHardButton = new System.Windows.Forms.Button();
            this.Close = new System.Windows.Forms.Button();
            this.SuspendLayout();

            for (int i = 0; i < 5; i++)
            {
                this.labels[i] = new System.Windows.Forms.Label();
                this.labels[i].AutoSize = true;
                this.labels[i].Location = new System.Drawing.Point(22, 26 + 36 * i);
                this.labels[i].Text = "手机号码" + (i + 1);
                this.Phone[i] = new System.Windows.Forms.TextBox();
                this.Phone[i].Location = new System.Drawing.Point(130, 22 + 36 * i);
                this.Phone[i].Size = new System.Drawing.Size(200, 21);
                this.Phone[i].TabIndex = i;
                this.Controls.Add(this.labels[i]);
                this.Controls.Add(this.Phone[i]);
            }

            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 206);
            this.label6.Text = "短信猫串口";
            this.AlarmComport.Location = new System.Drawing.Point(130, 202);
            this.AlarmComport.Size = new System.Drawing.Size(200, 20);
            this.AlarmComport.TabIndex = 5;
            for (int i = 1; i <= 20; i++)
            {
                this.AlarmComport.Items.Add("COM" + i);
            }

            this.AddHardButton.Image = global::PriviTo.Properties.Resources.Confirm;
            this.AddHardButton.Location = new System.Drawing.Point(50, 245);
            this.AddHardButton.Size = new System.Drawing.Size(120, 46);
            this.AddHardButton.TabIndex = 6;
            this.AddHardButton.Text = "保存";
            this.AddHardButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.AddHardButton.UseVisualStyleBackColor = true;
            this.AddHardButton.Click += new System.EventHandler(this.AddHardButton_Click);

            this.Close.Image = global::PriviTo.Properties.Resources.Close;
            this.Close.Location = new System.Drawing.Point(200, 245);
            this.Close.Size = new System.Drawing.Size(120, 46);
            this.Close.TabIndex = 7;
            this.Close.Text = "取消";
            this.Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Close.UseVisualStyleBackColor = true;
            this.Close.Click += new System.EventHandler(this.Close_Click);

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(370, 310);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.AlarmComport);
            this.Controls.Add(this.AddHardButton);
            this.Controls.Add(this.Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmSet";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "短信报警";
            this.Load += new System.EventHandler(this.AlarmSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public AlarmSet()
        {
            InitializeComponent();
        }

        private void AlarmSet_Load(object sender, EventArgs e)
        {
            string phone = "手机号码";
            switch (App.m_Language)
            {
                case 0:
                    label6.Text = "短信猫串口"; AddHardButton.Text = "保存"; Close.Text = "取消"; this.Text = "短信报警";
                    break;
                case 1:
                    phone = "手機號碼";
                    label6.Text = "簡訊貓串口"; AddHardButton.Text = "保存"; Close.Text = "取消"; this.Text = "簡訊報警";
                    break;
                case 2:
                    phone = "Phone ";
                    label6.Text = "Modem port"; AddHardButton.Text = "Save"; Close.Text = "Cancel"; this.Text = "Phone Alarm";
                    break;
            }
            for (int i = 0; i < 5; i++)
            {
                labels[i].Text = phone + (i + 1);
                Phone[i].Text = App.m_PhoneNumber[i];
            }
            AlarmComport.Text = App.m_AlarmComport;
        }

        //保存
        private void AddHardButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 5; i++)
            {
                App.m_PhoneNumber[i] = Phone[i].Text.Trim();
            }
            App.m_AlarmComport = AlarmComport.Text.Trim();
            App.SetAlarmInfo();
            base.Close();
        }

        private void Close_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
