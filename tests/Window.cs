using System.Linq;
using System.Windows.Forms;
using ValdeLio.Devices;
using Xunit;

// Mono's Windows Forms is not made for windows built on several threads at once: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValdeLio.Tests
{
    internal static class Window
    {
        public static T Find<T>(this MainForm form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The model of type T from the window's list, joined to that window as the program joins it.
        /// </summary>
        public static T Device<T>(this MainForm form) where T : DeviceItemBase
        {
            return (T)form.Find<ComboBox>("cmbDevices").Items.Cast<DeviceItemBase>().Single(d => d.GetType() == typeof(T));
        }
    }
}
