namespace ValdeLio
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            this.Port = new System.IO.Ports.SerialPort(this.components);
            this.pnlTransfer = new System.Windows.Forms.Panel();
            this.picDevice = new System.Windows.Forms.PictureBox();
            this.lblDevice = new System.Windows.Forms.Label();
            this.cmbDevices = new System.Windows.Forms.ComboBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.lblParity = new System.Windows.Forms.Label();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.lblDataBits = new System.Windows.Forms.Label();
            this.cmbDataBits = new System.Windows.Forms.ComboBox();
            this.lblStopBits = new System.Windows.Forms.Label();
            this.cmbStopBits = new System.Windows.Forms.ComboBox();
            this.lblProtocol = new System.Windows.Forms.Label();
            this.cmbProtocol = new System.Windows.Forms.ComboBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.pnlTransfer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTransfer
            // 
            this.pnlTransfer.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.picDevice, this.lblDevice, this.cmbDevices, this.lblPort, this.cmbPort,
            this.lblBaudRate, this.cmbBaudRate, this.lblParity, this.cmbParity, this.lblDataBits,
            this.cmbDataBits, this.lblStopBits, this.cmbStopBits, this.lblProtocol, this.cmbProtocol,
            this.btnRead, this.btnWrite});
            this.pnlTransfer.Location = new System.Drawing.Point(0, 0);
            this.pnlTransfer.Size = new System.Drawing.Size(600, 262);
            // 
            // picDevice
            // 
            this.picDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picDevice.Location = new System.Drawing.Point(12, 12);
            this.picDevice.Size = new System.Drawing.Size(200, 200);
            this.picDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lblDevice
            // 
            this.lblDevice.Location = new System.Drawing.Point(230, 15);
            this.lblDevice.Size = new System.Drawing.Size(95, 20);
            this.lblDevice.Text = "Cihaz";
            // 
            // cmbDevices
            // 
            this.cmbDevices.DisplayMember = "Model";
            this.cmbDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevices.Location = new System.Drawing.Point(330, 12);
            this.cmbDevices.Name = "cmbDevices";
            this.cmbDevices.Size = new System.Drawing.Size(258, 21);
            this.cmbDevices.SelectedIndexChanged += new System.EventHandler(this.cmbDevices_SelectedIndexChanged);
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(230, 45);
            this.lblPort.Size = new System.Drawing.Size(95, 20);
            this.lblPort.Text = "Port";
            // 
            // cmbPort
            // 
            this.cmbPort.Location = new System.Drawing.Point(330, 42);
            this.cmbPort.Size = new System.Drawing.Size(258, 21);
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.Location = new System.Drawing.Point(230, 75);
            this.lblBaudRate.Size = new System.Drawing.Size(95, 20);
            this.lblBaudRate.Text = "Baud Hızı";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400" });
            this.cmbBaudRate.Location = new System.Drawing.Point(330, 72);
            this.cmbBaudRate.Size = new System.Drawing.Size(258, 21);
            // 
            // lblParity
            // 
            this.lblParity.Location = new System.Drawing.Point(230, 105);
            this.lblParity.Size = new System.Drawing.Size(95, 20);
            this.lblParity.Text = "Parite";
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.Location = new System.Drawing.Point(330, 102);
            this.cmbParity.Size = new System.Drawing.Size(258, 21);
            // 
            // lblDataBits
            // 
            this.lblDataBits.Location = new System.Drawing.Point(230, 135);
            this.lblDataBits.Size = new System.Drawing.Size(95, 20);
            this.lblDataBits.Text = "Data Bit";
            // 
            // cmbDataBits
            // 
            this.cmbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBits.Items.AddRange(new object[] { "7", "8" });
            this.cmbDataBits.Location = new System.Drawing.Point(330, 132);
            this.cmbDataBits.Size = new System.Drawing.Size(258, 21);
            // 
            // lblStopBits
            // 
            this.lblStopBits.Location = new System.Drawing.Point(230, 165);
            this.lblStopBits.Size = new System.Drawing.Size(95, 20);
            this.lblStopBits.Text = "Stop Bit";
            // 
            // cmbStopBits
            // 
            this.cmbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBits.Location = new System.Drawing.Point(330, 162);
            this.cmbStopBits.Size = new System.Drawing.Size(258, 21);
            // 
            // lblProtocol
            // 
            this.lblProtocol.Location = new System.Drawing.Point(230, 195);
            this.lblProtocol.Size = new System.Drawing.Size(95, 20);
            this.lblProtocol.Text = "Protokol";
            // 
            // cmbProtocol
            // 
            this.cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtocol.Items.AddRange(new object[] { "ACK / NAK", "YOK" });
            this.cmbProtocol.Location = new System.Drawing.Point(330, 192);
            this.cmbProtocol.Size = new System.Drawing.Size(258, 21);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(12, 226);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(186, 30);
            this.btnRead.Text = "CİHAZDAN OKU";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(207, 226);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(186, 30);
            this.btnWrite.Text = "CİHAZA GÖNDER";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(402, 226);
            this.btnCancel.Size = new System.Drawing.Size(186, 30);
            this.btnCancel.Text = "İPTAL";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.Location = new System.Drawing.Point(12, 266);
            this.txtLog.Multiline = true;
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(576, 182);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 460);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlTransfer);
            this.Controls.Add(this.txtLog);
            this.Text = "Total Station Veri Aktarımı";
            this.pnlTransfer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.IO.Ports.SerialPort Port;
        private System.Windows.Forms.Panel pnlTransfer;
        private System.Windows.Forms.PictureBox picDevice;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.ComboBox cmbDevices;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.ComboBox cmbParity;
        private System.Windows.Forms.Label lblDataBits;
        private System.Windows.Forms.ComboBox cmbDataBits;
        private System.Windows.Forms.Label lblStopBits;
        private System.Windows.Forms.ComboBox cmbStopBits;
        private System.Windows.Forms.Label lblProtocol;
        private System.Windows.Forms.ComboBox cmbProtocol;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtLog;
    }
}
