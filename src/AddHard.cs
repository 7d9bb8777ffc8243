/*
 * A Windows Forms dialog that collects a serial device's driver, port, baud rate, stop bit,
 * station address, channel count and name, then writes them into the first free entry of the
 * shared App.m_Hard table. On load it relabels its controls for App.m_Language, lists the drivers
 * in use, probes serial ports and fills the baud and stop-bit lists. Choosing a driver runs
 * SelectedIndexChanged, which resets the defaults from that driver. The add button validates the
 * input, stores it through App.SetHard and App.AddHardCS, then proposes the name of the next free
 * slot.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace PriviTo
{
	public class AddHard : Form
	{
		/// <summary>
		/// Holds serialPort, which is created with this container, so Dispose releases the port
		/// along with it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public AddHard()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each of the three language setters writes the same ten texts, so calling another one
		/// later replaces every visible caption.
		/// </summary>
		public void SetEn()
		{
			this.labelDriverName.Text = "Select Hardware Model";
			this.labelComPort.Text = "Serial port";
			this.labelBaud.Text = "Baud Rate";
			this.labelStopBit.Text = "Stop Bit";
			this.labelHardName.Text = "Name";
			this.DriverMaxChannel.Text = "Max Channel";

			this.AddHardButton.Text = "Add";
			this.Close.Text = "Close";
			this.Text = "Add hardware";
			this.LableAddr.Text = "Station number";


		}

		public void SetCn()
		{
			this.labelDriverName.Text = "驱动选择";
			this.labelComPort.Text = "串口端口";
			this.labelBaud.Text = "波特率";
			this.labelStopBit.Text = "停止位";
			this.labelHardName.Text = "硬件名称";
			this.DriverMaxChannel.Text = "最大通道";
			this.LableAddr.Text = "设备地址";
			this.AddHardButton.Text = "添加硬件";
			this.Close.Text = "关闭窗口";
			this.Text = "添加硬件";
		}

		public void SetBig5()
		{
			this.labelDriverName.Text = "驅動選擇";
			this.labelComPort.Text = "串口端口";
			this.labelBaud.Text = "波特率";
			this.labelStopBit.Text = "停止位";
			this.labelHardName.Text = "硬件名稱";
			this.DriverMaxChannel.Text = "最大通道";
			this.AddHardButton.Text = "添加硬件";
			this.Close.Text = "關閉窗口";
			this.LableAddr.Text = "地址站號";
			this.Text = "添加硬件";
		}
		private void AddHard_Load(object sender, System.EventArgs e)
		{
			int i = 0;
			int ret = 0;
			// 0 is Simplified Chinese, 1 Traditional Chinese, 2 English; any other value keeps the
			// designer texts.
			switch (App.m_Language)
			{
				case 0:
					SetCn();
					break;
				case 1:
					SetBig5();
					break;
				case 2:
					SetEn();
					break;
			}
			// Inserting at index 0 twice leaves the order 9600, then 4800.
			this.Baud.Items.Insert(0, 4800);
			this.Baud.Items.Insert(0, 9600);
			// The handler is attached before the list is filled, so selecting drivers below may
			// already fire it.
			this.DriverName.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
			this.DriverName.Items.Clear();
			// Only drivers flagged IsUse == 1 are offered; setting Text each time leaves the last
			// such driver selected.
			for (i = 0; i < App.m_DriverInfoNum; i++)
			{
				if (App.m_DriverInfo[i].IsUse == 1)
				{
					this.DriverName.Items.Add(App.m_DriverInfo[i].DriverName);
					this.DriverName.Text = App.m_DriverInfo[i].DriverName;
				}
			}
			this.ComPort.Items.Clear();
			// Probe COM1 to COM20 at 9600 baud, 8 data bits, one stop bit; only ports that open
			// without throwing are listed. Setting Text on each success leaves the highest
			// answering port selected.
			for (i = 0; i < 20; i++)
			{
				// ret starts at 1 and is cleared only when the close, setup or open throws, so it
				// records whether this port opened.
				ret = 1;
				try
				{	
					// SerialPort refuses a PortName change while open, so the port opened by the
					// previous pass must be closed first.
					serialPort.Close();
					this.serialPort.BaudRate = 9600;
					this.serialPort.PortName = "COM" + (i + 1);
					this.serialPort.DataBits = 8;
					this.serialPort.StopBits = StopBits.One;
					this.serialPort.Open();
				}
				catch
				{
					ret = 0;
				}
				if (ret == 1)
				{
					this.ComPort.Items.Add("COM" + (i + 1));
					this.ComPort.Text = "COM" + (i + 1);
				}
			}
			// The last port that opened is closed again, so that acquisition can open it.
			this.serialPort.Close();
			for (i = 0; i < 2; i++)
			{
				// Inserting i + 1 at index i gives the integer items 1 then 2, in that order; Text
				// "1" then selects the first.
				this.Stopbit.Items.Insert(i, i + 1);
			}
			this.Stopbit.Text = "1";
			// Called directly so the driver defaults are applied once more after the stop-bit list
			// exists, even when no selection event fired.
			SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Resets baud and stop bit to the chosen driver's defaults and proposes the stored name of
		/// the first free slot. A driver with a maximum of one channel locks the channel box.
		/// </summary>
		private void SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i = 0;
			int freeHard = 0;
			// Baud is reset to 9600 for every driver, while the stop bit comes from the driver
			// through App.GetStopBit.
			this.Baud.Text = "9600";
			this.Stopbit.Text = App.GetStopBit(this.DriverName.Text).ToString();
			i = App.GetMaxChannel(this.DriverName.Text);
			// A negative result means no free slot, and HardName then keeps whatever it already
			// shows.
			freeHard = App.FindFristHard();
			if (freeHard >= 0)
			{
				this.HardName.Text = App.m_Hard[freeHard].HardName;
			}
			this.MaxChannel.Text = i.ToString();
			// A driver whose maximum is 1 locks the box at 1. A driver returning 8 shows "8" and
			// leaves the box editable.
			if (i == 1)
			{
				this.MaxChannel.Enabled = false;
			}
			else
			{
				this.MaxChannel.Enabled = true;
			}
		}

		private void Close_Click(object sender, System.EventArgs e)
		{
			// The base prefix is needed because the Close button field hides Form.Close inside
			// this class.
			base.Close();
		}

		/// <summary>
		/// Checks run in this order: a port is listed, a free slot exists, the name is not taken,
		/// the name is not empty. Each failure shows a message and stores nothing.
		/// </summary>
		private void AddHardButton_Click(object sender, System.EventArgs e)
		{
			int i = 0;
			// ComPort is a drop-down list filled only with ports that opened during load, so its
			// text is empty only when none did.
			if (this.ComPort.Text.ToString().Length == 0)
			{
				switch (App.m_Language)
				{
					case 0:
						MessageBox.Show("串口不存在，检查串口或串口驱动后重试!", "提示!");
						return;
					case 2:
						MessageBox.Show("Sorry,serial port does not exist, please check the serial port or serial drive after the retry.", "prompt!");
						return;
					case 1:
						MessageBox.Show("串口不存在，檢查串口或串口驅動後重試!", "提示!");
						return;
					default:
						return;
				}
			}
			// The free slot is found before the name checks, so a full table reports the limit
			// message whatever name was typed.
			i = App.FindFristHard();
			if (i >= 0)
			{
				// A result of 1 means another entry already uses this name, compared as the text
				// stands.
				if (App.IsExitHard(this.HardName.Text) == 1)
				{
					switch (App.m_Language)
					{
						case 0:
							MessageBox.Show("硬件名已存在,无法添加硬件!", "提示!");
							return;
						case 2:
							MessageBox.Show("Hardware name already exists, can not add hardware.", "prompt!");
							return;
						case 1:
							MessageBox.Show("硬件名已存在,無法添加硬件!", "提示!");
							return;
						default:
							return;
					}
				}
				if (this.HardName.Text.ToString().Length <= 0)
				{
					switch (App.m_Language)
					{
						case 0:
							MessageBox.Show("硬件名称不能为空!", "提示!");
							return;
						case 2:
							MessageBox.Show("The hardware name can not be empty.", "prompt!");
							return;
						case 1:
							MessageBox.Show("硬件名稱不能為空!", "提示!");
							return;
						default:
							return;
					}
				}
				// Non-numeric text in the stop bit, baud, address or channel boxes adds nothing and
				// leaves the slot free, so that the user can correct it.
				int number;
				// number is only a scratch target. Once all four pass, the int.Parse calls below
				// cannot throw. Text that overflows int, such as "99999999999", also fails here.
				if (!int.TryParse(this.Stopbit.Text, out number) || !int.TryParse(this.Baud.Text, out number) || !int.TryParse(this.Addr.Text, out number) || !int.TryParse(this.MaxChannel.Text, out number))
				{
					return;
				}
				App.m_Hard[i].HardName = this.HardName.Text;
				App.m_Hard[i].IsUse = 1;
				App.m_Hard[i].StopBit = int.Parse(this.Stopbit.Text.ToString());
				App.m_Hard[i].Baud = int.Parse(this.Baud.Text.ToString());
				App.m_Hard[i].Comport = this.ComPort.Text.ToString();
				// DiverId must be set before DriverType, which is looked up from it.
				App.m_Hard[i].DiverId = App.GetDriverIdDriverByName(this.DriverName.Text);
				App.m_Hard[i].DriverType = App.GetDriverTypeById(App.m_Hard[i].DiverId);
				App.m_Hard[i].Addr = int.Parse(this.Addr.Text.ToString());
				// The typed channel count goes through CheckMaxChannel against the driver rather
				// than being stored as typed.
				App.m_Hard[i].HardMaxChannel = App.CheckMaxChannel(this.DriverName.Text, int.Parse(this.MaxChannel.Text.ToString()));
				App.SetHard(i);

				// The add button stays disabled only for the duration of the AddHardCS call with
				// the new entry's ID.
				this.AddHardButton.Enabled = false;

				App.AddHardCS(App.m_Hard[i].ID);

				this.AddHardButton.Enabled = true;

				// The slot just filled is no longer free, so the next free slot's name is proposed
				// for another add.
				i = App.FindFristHard();
				if (i >= 0)
				{
					this.HardName.Text = App.m_Hard[i].HardName;
				}
				// For a language value outside 0 to 2 the entry is still stored, but no message is
				// shown.
				switch (App.m_Language)
				{
					case 0:
						MessageBox.Show("添加成功!", "提示!");
						break;
					case 2:
						MessageBox.Show("Added successfully", "prompt!");
						break;
					case 1:
						MessageBox.Show("添加成功!", "提示!");
						break;
				}
			}
			else
			{
				// A negative index from FindFristHard means every slot is taken.
				switch (App.m_Language)
				{
					case 0:
						MessageBox.Show("当前服务器超过了最大硬件数量限制，无法再添加硬件!", "提示!");
						return;
					case 2:
						MessageBox.Show("The current server exceeds the maximum number of hardware limits and can not add hardware.", "prompt!");
						return;
					case 1:
						MessageBox.Show("當前服務器超過了最大硬件數量限制，無法再添加硬件!", "提示!");
						return;
					default:
						return;
				}
			}
		}

		/// <summary>
		/// Disposing components also disposes serialPort, because it was created with that
		/// container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout. Its captions are Simplified Chinese, and they remain in place when no
		/// language setter runs. Addr starts at "1", and the Close button also carries
		/// DialogResult.OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddHard));
			this.labelDriverName = new System.Windows.Forms.Label();
			this.labelComPort = new System.Windows.Forms.Label();
			this.labelBaud = new System.Windows.Forms.Label();
			this.labelStopBit = new System.Windows.Forms.Label();
			this.labelHardName = new System.Windows.Forms.Label();
			this.HardName = new System.Windows.Forms.TextBox();
			this.DriverMaxChannel = new System.Windows.Forms.Label();
			this.MaxChannel = new System.Windows.Forms.TextBox();
			this.DriverName = new System.Windows.Forms.ComboBox();
			this.ComPort = new System.Windows.Forms.ComboBox();
			this.Close = new System.Windows.Forms.Button();
			this.AddHardButton = new System.Windows.Forms.Button();
			this.Baud = new System.Windows.Forms.ComboBox();
			this.Stopbit = new System.Windows.Forms.ComboBox();
			this.Addr = new System.Windows.Forms.TextBox();
			this.LableAddr = new System.Windows.Forms.Label();
			this.serialPort = new System.IO.Ports.SerialPort(this.components);
			this.SuspendLayout();
			// 
			// labelDriverName
			// 
			this.labelDriverName.AutoSize = true;
			this.labelDriverName.Location = new System.Drawing.Point(22, 26);
			this.labelDriverName.Name = "labelDriverName";
			this.labelDriverName.Size = new System.Drawing.Size(53, 12);
			this.labelDriverName.TabIndex = 0;
			this.labelDriverName.Text = "驱动选择";
			// 
			// labelComPort
			// 
			this.labelComPort.AutoSize = true;
			this.labelComPort.Location = new System.Drawing.Point(22, 67);
			this.labelComPort.Name = "labelComPort";
			this.labelComPort.Size = new System.Drawing.Size(53, 12);
			this.labelComPort.TabIndex = 1;
			this.labelComPort.Text = "串口端口";
			// 
			// labelBaud
			// 
			this.labelBaud.AutoSize = true;
			this.labelBaud.Location = new System.Drawing.Point(22, 108);
			this.labelBaud.Name = "labelBaud";
			this.labelBaud.Size = new System.Drawing.Size(41, 12);
			this.labelBaud.TabIndex = 2;
			this.labelBaud.Text = "波特率";
			// 
			// labelStopBit
			// 
			this.labelStopBit.AutoSize = true;
			this.labelStopBit.Location = new System.Drawing.Point(22, 149);
			this.labelStopBit.Name = "labelStopBit";
			this.labelStopBit.Size = new System.Drawing.Size(41, 12);
			this.labelStopBit.TabIndex = 3;
			this.labelStopBit.Text = "停止位";
			// 
			// labelHardName
			// 
			this.labelHardName.AutoSize = true;
			this.labelHardName.Location = new System.Drawing.Point(22, 190);
			this.labelHardName.Name = "labelHardName";
			this.labelHardName.Size = new System.Drawing.Size(53, 12);
			this.labelHardName.TabIndex = 8;
			this.labelHardName.Text = "硬件名称";
			// 
			// HardName
			// 
			this.HardName.Location = new System.Drawing.Point(170, 187);
			this.HardName.Name = "HardName";
			this.HardName.Size = new System.Drawing.Size(280, 21);
			this.HardName.TabIndex = 10;
			// 
			// DriverMaxChannel
			// 
			this.DriverMaxChannel.AutoSize = true;
			this.DriverMaxChannel.Location = new System.Drawing.Point(22, 231);
			this.DriverMaxChannel.Name = "DriverMaxChannel";
			this.DriverMaxChannel.Size = new System.Drawing.Size(53, 12);
			this.DriverMaxChannel.TabIndex = 11;
			this.DriverMaxChannel.Text = "最大通道";
			// 
			// MaxChannel
			// 
			this.MaxChannel.Location = new System.Drawing.Point(170, 228);
			this.MaxChannel.Name = "MaxChannel";
			this.MaxChannel.Size = new System.Drawing.Size(280, 21);
			this.MaxChannel.TabIndex = 12;
			// 
			// DriverName
			// 
			this.DriverName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DriverName.FormattingEnabled = true;
			this.DriverName.Location = new System.Drawing.Point(170, 25);
			this.DriverName.Name = "DriverName";
			this.DriverName.Size = new System.Drawing.Size(281, 20);
			this.DriverName.TabIndex = 13;
			// 
			// ComPort
			// 
			this.ComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComPort.FormattingEnabled = true;
			this.ComPort.Location = new System.Drawing.Point(170, 65);
			this.ComPort.Name = "ComPort";
			this.ComPort.Size = new System.Drawing.Size(281, 20);
			this.ComPort.TabIndex = 14;
			// 
			// Close
			// 
			this.Close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close.Image = global::PriviTo.Properties.Resources.Close;
			this.Close.Location = new System.Drawing.Point(281, 328);
			this.Close.Name = "Close";
			this.Close.Size = new System.Drawing.Size(120, 46);
			this.Close.TabIndex = 16;
			this.Close.Text = "关闭窗口";
			this.Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Close.UseVisualStyleBackColor = true;
			this.Close.Click += new System.EventHandler(this.Close_Click);
			// 
			// AddHardButton
			// 
			this.AddHardButton.ForeColor = System.Drawing.Color.Black;
			this.AddHardButton.Image = global::PriviTo.Properties.Resources.Confirm;
			this.AddHardButton.Location = new System.Drawing.Point(102, 328);
			this.AddHardButton.Name = "AddHardButton";
			this.AddHardButton.Size = new System.Drawing.Size(120, 46);
			this.AddHardButton.TabIndex = 15;
			this.AddHardButton.Text = "添加硬件";
			this.AddHardButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.AddHardButton.UseVisualStyleBackColor = true;
			this.AddHardButton.Click += new System.EventHandler(this.AddHardButton_Click);
			// 
			// Baud
			// 
			this.Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Baud.FormattingEnabled = true;
			this.Baud.Location = new System.Drawing.Point(170, 108);
			this.Baud.Name = "Baud";
			this.Baud.Size = new System.Drawing.Size(280, 20);
			this.Baud.TabIndex = 17;
			// 
			// Stopbit
			// 
			this.Stopbit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Stopbit.FormattingEnabled = true;
			this.Stopbit.Location = new System.Drawing.Point(170, 146);
			this.Stopbit.Name = "Stopbit";
			this.Stopbit.Size = new System.Drawing.Size(280, 20);
			this.Stopbit.TabIndex = 18;
			// 
			// Addr
			// 
			this.Addr.Location = new System.Drawing.Point(170, 268);
			this.Addr.Name = "Addr";
			this.Addr.Size = new System.Drawing.Size(280, 21);
			this.Addr.TabIndex = 20;
			this.Addr.Text = "1";
			// 
			// LableAddr
			// 
			this.LableAddr.AutoSize = true;
			this.LableAddr.Location = new System.Drawing.Point(22, 271);
			this.LableAddr.Name = "LableAddr";
			this.LableAddr.Size = new System.Drawing.Size(53, 12);
			this.LableAddr.TabIndex = 19;
			this.LableAddr.Text = "设备地址";
			// 
			// AddHard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(520, 397);
			this.Controls.Add(this.Addr);
			this.Controls.Add(this.LableAddr);
			this.Controls.Add(this.Stopbit);
			this.Controls.Add(this.Baud);
			this.Controls.Add(this.Close);
			this.Controls.Add(this.AddHardButton);
			this.Controls.Add(this.ComPort);
			this.Controls.Add(this.DriverName);
			this.Controls.Add(this.MaxChannel);
			this.Controls.Add(this.DriverMaxChannel);
			this.Controls.Add(this.HardName);
			this.Controls.Add(this.labelHardName);
			this.Controls.Add(this.labelStopBit);
			this.Controls.Add(this.labelBaud);
			this.Controls.Add(this.labelComPort);
			this.Controls.Add(this.labelDriverName);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddHard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "添加硬件";
			this.Load += new System.EventHandler(this.AddHard_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Label labelDriverName;
		private Label labelComPort;
		private Label labelBaud;
		private Label labelStopBit;
		private Label labelHardName;
		private TextBox HardName;
		private Label DriverMaxChannel;
		private TextBox MaxChannel;
		private ComboBox DriverName;
		private ComboBox ComPort;
		private Button AddHardButton;
		private Button Close;
		private ComboBox Baud;
		private ComboBox Stopbit;
		private TextBox Addr;
		private Label LableAddr;
		/// <summary>
		/// Used only in AddHard_Load to probe which ports open; it is closed again before the load
		/// handler ends.
		/// </summary>
		private SerialPort serialPort;
	}
}
