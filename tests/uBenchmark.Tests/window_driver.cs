using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using uBenchmark;

// one window at a time: they share the registry and the display
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace uBenchmark.Tests
{
    // drives the launcher's window through its controls, as a user would
    static class window_driver
    {
        public static T find<T>(Form window, string name) where T : Control
        {
            return (T)window.Controls.Find(name, true)[0];
        }

        public static void click(Form window, string button)
        {
            find<Button>(window, button).PerformClick();
            Application.DoEvents();
        }

        public static ListBox presets(Form window)
        {
            return find<ListBox>(window, "lbPresets");
        }

        public static bench_params selected(Form window)
        {
            return (bench_params)presets(window).SelectedItem;
        }

        public static benchmark_window open()
        {
            benchmark_window window = new benchmark_window();
            window.Show();
            Application.DoEvents();
            return window;
        }

        // sets the two remembered choices through their check boxes and leaves no remembered preset,
        // by closing a window whose list is empty
        public static void set_choices(bool load_last, bool save_on_exit)
        {
            benchmark_window window = open();
            presets(window).Items.Clear();
            find<CheckBox>(window, "chkLoadLast").Checked = load_last;
            find<CheckBox>(window, "chkSaveOnExit").Checked = save_on_exit;
            window.Close();
        }

        // a new window with nothing remembered
        public static benchmark_window open_clean()
        {
            set_choices(false, false);
            return open();
        }

        public static string temp_folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ubench-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
