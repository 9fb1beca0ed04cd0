using System.Linq;
using System.Windows.Forms;
using ValdeLio.Devices;
using Xunit;

namespace ValdeLio.Tests
{
    public class WindowTests
    {
        [Fact]
        public void ListsTheEightModelsAndSwitchesTheirTransfers()
        {
            using (var form = new MainForm())
            {
                var devices = form.Find<ComboBox>("cmbDevices");
                Button read = form.Find<Button>("btnRead"), write = form.Find<Button>("btnWrite");
                // The order is the constructor's; the names come from each model's Model.
                Assert.Equal(new[] { "GTS-220 / 230N", "GTS-105N", "GTS-6", "GPT-3000", "TKS-200", "GPT-7500 / OS / FX", "ES / GM *.SSS", "GTS-700 / 600" },
                    devices.Items.Cast<DeviceItemBase>().Select(d => d.Model));

                // Setting SelectedItem fires SelectedIndexChanged, which copies the model's flags
                // onto both buttons.
                devices.SelectedItem = form.Device<GPT_7500_OS_FX>();
                Assert.False(read.Enabled);
                Assert.False(write.Enabled);

                // Switching models shows the buttons are enabled again, not only turned off.
                devices.SelectedItem = form.Device<TKS_200>();
                Assert.True(read.Enabled);
                Assert.True(write.Enabled);
            }
        }
    }
}
