using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValdeLio.Devices;

namespace ValdeLio
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Replaced at the start of each transfer; null until the first one, which the readers' ?.
        /// allows.
        /// </summary>
        public CancellationTokenSource CancellationTokenSource { get; set; }

        /// <summary>
        /// Copied from the combo before the worker starts, so the worker never reads a control;
        /// holds "ACK / NAK" or "YOK".
        /// </summary>
        public string CurrentProtocol { get; set; }

        public MainForm()
        {
            InitializeComponent();
            var ctx = new DeviceItemCtx { Form = this };
            cmbDevices.Items.AddRange(new object[]
            {
                new GTS_220_230N(ctx), new GTS_105N(ctx), new GTS_6(ctx), new GPT_3000(ctx),
                new TKS_200(ctx), new GPT_7500_OS_FX(ctx), new ES_GM_SSS(ctx), new GTS_700_600(ctx)
            });
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            cmbParity.Items.AddRange(new object[] { Parity.None, Parity.Odd, Parity.Even, Parity.Mark, Parity.Space });
            cmbStopBits.Items.AddRange(new object[] { StopBits.One, StopBits.OnePointFive, StopBits.Two });
            // Fires SelectedIndexChanged, which shows the first model's picture and sets its
            // buttons, so it must come after the items are added.
            cmbDevices.SelectedIndex = 0;
            cmbBaudRate.SelectedItem = "9600";
            cmbParity.SelectedIndex = 0;
            cmbDataBits.SelectedItem = "8";
            cmbStopBits.SelectedIndex = 0;
            cmbProtocol.SelectedIndex = 0;
        }

        private DeviceItemBase SelectedDevice => (DeviceItemBase)cmbDevices.SelectedItem;

        public void Log(string text)
        {
            // Touches the control, so it must run on the window's thread; ReadAllData calls it
            // inside InvokeIfRequired.
            txtLog.AppendText(text + Environment.NewLine);
        }

        private void cmbDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            picDevice.Image = SelectedDevice.Image;
            btnRead.Enabled = SelectedDevice.CanReadFromDevice;
            btnWrite.Enabled = SelectedDevice.CanWriteToDevice;
        }

        private async void btnRead_Click(object sender, EventArgs e)
        {
            // Taken on the window's thread before the worker runs.
            var device = SelectedDevice;
            string data = await RunTransfer(delegate
            {
                device.ReadShowMessage();
                return device.ProcessReadFromDeviceData(device.ReadAllData());
            });
            // Null means the transfer was cancelled or failed and has already been reported, so no
            // file is offered.
            if (data == null)
                return;

            using (var dialog = new SaveFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    File.WriteAllText(dialog.FileName, data);
            }
        }

        private async void btnWrite_Click(object sender, EventArgs e)
        {
            var device = SelectedDevice;
            // The dialog stays undisposed across the await because the worker reads its FileName.
            using (var dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                await RunTransfer(delegate
                {
                    device.WriteShowMessage();
                    device.WriteToDevice(dialog.FileName);
                    // Returned only so that a finished write is non-null; the caller ignores it.
                    return dialog.FileName;
                });
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// Sets the port from the choices and runs the transfer on a worker task. Gives its result, or
        /// null when it was cancelled or failed; the port is closed in every case.
        /// </summary>
        private async Task<string> RunTransfer(Func<string> transfer)
        {
            // Disabling the panel blocks a second transfer or a model change while one runs.
            // Cancel sits outside the panel and stays usable.
            pnlTransfer.Enabled = false;
            btnCancel.Enabled = true;
            try
            {
                Port.PortName = cmbPort.Text;
                Port.BaudRate = int.Parse(cmbBaudRate.Text);
                Port.Parity = (Parity)cmbParity.SelectedItem;
                Port.DataBits = int.Parse(cmbDataBits.Text);
                Port.StopBits = (StopBits)cmbStopBits.SelectedItem;
                // A write blocked for over 5000 ms throws a TimeoutException, which is shown in
                // the message box.
                Port.WriteTimeout = 5000;
                CurrentProtocol = cmbProtocol.Text;
                CancellationTokenSource = new CancellationTokenSource();
                return await Task.Run(delegate
                {
                    Port.Open();
                    return transfer();
                });
            }
            catch (OperationCanceledException)
            {
                // Thrown by the token check in ReadAllData or by a model; it is logged, not shown
                // as an error.
                Log("AKTARIM İPTAL EDİLDİ!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
            finally
            {
                // SerialPort refuses a new PortName while open, so closing here lets the next
                // transfer set the port again.
                Port.Close();
                pnlTransfer.Enabled = true;
                btnCancel.Enabled = false;
            }
            return null;
        }
    }
}
