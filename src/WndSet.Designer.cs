namespace PriviTo
{
    partial class WndSet
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WndSet));
            this.RecordTime = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.AdTims = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Close = new System.Windows.Forms.Button();
            this.AddHardButton = new System.Windows.Forms.Button();
            this.CColor = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.Bcolor = new System.Windows.Forms.Panel();
            this.Fcolor = new System.Windows.Forms.Panel();
            this.labelMeterBackColor = new System.Windows.Forms.Label();
            this.labelMeterColor = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // RecordTime
            // 
            this.RecordTime.Location = new System.Drawing.Point(86, 22);
            this.RecordTime.Name = "RecordTime";
            this.RecordTime.Size = new System.Drawing.Size(116, 21);
            this.RecordTime.TabIndex = 31;
            this.RecordTime.Text = "60";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 30;
            this.label5.Text = "记录间隔";
            // 
            // AdTims
            // 
            this.AdTims.Location = new System.Drawing.Point(86, 71);
            this.AdTims.Name = "AdTims";
            this.AdTims.Size = new System.Drawing.Size(116, 21);
            this.AdTims.TabIndex = 33;
            this.AdTims.Text = "60";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 32;
            this.label1.Text = "采样间隔";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(209, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 34;
            this.label2.Text = "(单位秒)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(209, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(275, 12);
            this.label3.TabIndex = 35;
            this.label3.Text = "(单位秒 GPRS专用,串口请设为0，最大时间为60秒)";
            // 
            // Close
            // 
            this.Close.Image = global::PriviTo.Properties.Resources.Close;
            this.Close.Location = new System.Drawing.Point(275, 206);
            this.Close.Name = "Close";
            this.Close.Size = new System.Drawing.Size(120, 46);
            this.Close.TabIndex = 29;
            this.Close.Text = "取消";
            this.Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Close.UseVisualStyleBackColor = true;
            this.Close.Click += new System.EventHandler(this.Close_Click);
            // 
            // AddHardButton
            // 
            this.AddHardButton.ForeColor = System.Drawing.Color.Black;
            this.AddHardButton.Image = global::PriviTo.Properties.Resources.Confirm;
            this.AddHardButton.Location = new System.Drawing.Point(109, 207);
            this.AddHardButton.Name = "AddHardButton";
            this.AddHardButton.Size = new System.Drawing.Size(120, 46);
            this.AddHardButton.TabIndex = 28;
            this.AddHardButton.Text = "确认";
            this.AddHardButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.AddHardButton.UseVisualStyleBackColor = true;
            this.AddHardButton.Click += new System.EventHandler(this.AddHardButton_Click);
            // 
            // CColor
            // 
            this.CColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CColor.Location = new System.Drawing.Point(328, 157);
            this.CColor.Name = "CColor";
            this.CColor.Size = new System.Drawing.Size(129, 20);
            this.CColor.TabIndex = 41;
            this.CColor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CColor_MouseClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(254, 162);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 40;
            this.label7.Text = "仪表标号色";
            // 
            // Bcolor
            // 
            this.Bcolor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Bcolor.Location = new System.Drawing.Point(86, 154);
            this.Bcolor.Name = "Bcolor";
            this.Bcolor.Size = new System.Drawing.Size(129, 20);
            this.Bcolor.TabIndex = 39;
            this.Bcolor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Bcolor_MouseClick);
            // 
            // Fcolor
            // 
            this.Fcolor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Fcolor.Location = new System.Drawing.Point(86, 115);
            this.Fcolor.Name = "Fcolor";
            this.Fcolor.Size = new System.Drawing.Size(129, 20);
            this.Fcolor.TabIndex = 38;
            this.Fcolor.Paint += new System.Windows.Forms.PaintEventHandler(this.Fcolor_Paint);
            this.Fcolor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Fcolor_MouseClick);
            // 
            // labelMeterBackColor
            // 
            this.labelMeterBackColor.AutoSize = true;
            this.labelMeterBackColor.Location = new System.Drawing.Point(12, 162);
            this.labelMeterBackColor.Name = "labelMeterBackColor";
            this.labelMeterBackColor.Size = new System.Drawing.Size(65, 12);
            this.labelMeterBackColor.TabIndex = 37;
            this.labelMeterBackColor.Text = "仪表背景色";
            // 
            // labelMeterColor
            // 
            this.labelMeterColor.AutoSize = true;
            this.labelMeterColor.Location = new System.Drawing.Point(12, 123);
            this.labelMeterColor.Name = "labelMeterColor";
            this.labelMeterColor.Size = new System.Drawing.Size(65, 12);
            this.labelMeterColor.TabIndex = 36;
            this.labelMeterColor.Text = "仪表文本色";
            // 
            // WndSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 274);
            this.Controls.Add(this.CColor);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.Bcolor);
            this.Controls.Add(this.Fcolor);
            this.Controls.Add(this.labelMeterBackColor);
            this.Controls.Add(this.labelMeterColor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.AdTims);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RecordTime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.Close);
            this.Controls.Add(this.AddHardButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WndSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.WndSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox RecordTime;
        private System.Windows.Forms.Label label5;
        private new System.Windows.Forms.Button Close;
        private System.Windows.Forms.Button AddHardButton;
        private System.Windows.Forms.TextBox AdTims;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel CColor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel Bcolor;
        private System.Windows.Forms.Panel Fcolor;
        private System.Windows.Forms.Label labelMeterBackColor;
        private System.Windows.Forms.Label labelMeterColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
