using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriviTo
{
    /// <summary>
    /// 手机登录: shows the device code (App.m_ServerPath) and edits the password, the upload of the
    /// live values to the portal (App.m_OnShow) and phone control (App.m_OnControl), saved in
    /// SystemInfo.
    /// </summary>
    public class Code : System.Windows.Forms.Form
    {
        private Label label1;
        private TextBox ServerPath;
        private Label label2;
        private NumericUpDown Pwd;
        private CheckBox OnShow;
        private CheckBox OnControl;
        private Button AddHardButton;
        private Button Close;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.ServerPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Pwd = new System.Windows.Forms.NumericUpDown();
            this.OnShow = new System.Windows.Forms.CheckBox();
            this.OnControl = new System.Windows.Forms.CheckBox();
            this.AddHardButton = new System.Windows.Forms.Button();
            this.Close = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 26);
            this.label1.Text = "设备编号";
            this.ServerPath.Location = new System.Drawing.Point(130, 22);
            this.ServerPath.ReadOnly = true;
            this.ServerPath.Size = new System.Drawing.Size(200, 21);

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 62);
            this.label2.Text = "登录密码";
            this.Pwd.Location = new System.Drawing.Point(130, 58);
            this.Pwd.Maximum = 99999999;
            this.Pwd.Size = new System.Drawing.Size(200, 21);
            this.Pwd.TabIndex = 1;

            this.OnShow.AutoSize = true;
            this.OnShow.Location = new System.Drawing.Point(24, 98);
            this.OnShow.TabIndex = 2;
            this.OnShow.Text = "上传数据到手机平台";
            this.OnControl.AutoSize = true;
            this.OnControl.Location = new System.Drawing.Point(24, 128);
            this.OnControl.TabIndex = 3;
            this.OnControl.Text = "允许手机控制";

            this.AddHardButton.Image = global::PriviTo.Properties.Resources.Confirm;
            this.AddHardButton.Location = new System.Drawing.Point(50, 165);
            this.AddHardButton.Size = new System.Drawing.Size(120, 46);
            this.AddHardButton.TabIndex = 4;
            this.AddHardButton.Text = "保存";
            this.AddHardButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.AddHardButton.UseVisualStyleBackColor = true;
            this.AddHardButton.Click += new System.EventHandler(this.AddHardButton_Click);

            this.Close.Image = global::PriviTo.Properties.Resources.Close;
            this.Close.Location = new System.Drawing.Point(200, 165);
            this.Close.Size = new System.Drawing.Size(120, 46);
            this.Close.TabIndex = 5;
            this.Close.Text = "取消";
            this.Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Close.UseVisualStyleBackColor = true;
            this.Close.Click += new System.EventHandler(this.Close_Click);

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(370, 230);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ServerPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Pwd);
            this.Controls.Add(this.OnShow);
            this.Controls.Add(this.OnControl);
            this.Controls.Add(this.AddHardButton);
            this.Controls.Add(this.Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Code";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "手机登录";
            this.Load += new System.EventHandler(this.Code_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Code()
        {
            InitializeComponent();
        }

        private void Code_Load(object sender, EventArgs e)
        {
            switch (App.m_Language)
            {
                case 0:
                    label1.Text = "设备编号"; label2.Text = "登录密码"; OnShow.Text = "上传数据到手机平台"; OnControl.Text = "允许手机控制";
                    AddHardButton.Text = "保存"; Close.Text = "取消"; this.Text = "手机登录";
                    break;
                case 1:
                    label1.Text = "設備編號"; label2.Text = "登錄密碼"; OnShow.Text = "上傳數據到手機平台"; OnControl.Text = "允許手機控制";
                    AddHardButton.Text = "保存"; Close.Text = "取消"; this.Text = "手機登錄";
                    break;
                case 2:
                    label1.Text = "Device code"; label2.Text = "Password"; OnShow.Text = "Upload data to the phone portal"; OnControl.Text = "Allow phone control";
                    AddHardButton.Text = "Save"; Close.Text = "Cancel"; this.Text = "App Login";
                    break;
            }
            App.pMainFrame.SetServerPath();
            ServerPath.Text = App.m_ServerPath;
            Pwd.Value = App.m_Pwd;
            OnShow.Checked = App.m_OnShow == 1;
            OnControl.Checked = App.m_OnControl == 1;
        }

        //保存
        private void AddHardButton_Click(object sender, EventArgs e)
        {
            App.m_Pwd = (int)Pwd.Value;
            App.m_OnShow = OnShow.Checked ? 1 : 0;
            App.m_OnControl = OnControl.Checked ? 1 : 0;
            App.SetSystemInfo();
            base.Close();
        }

        private void Close_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
