/*
 * Checks the window's first state: the lists filled at load and the two registry-backed preset
 * options across two openings of the window. set_choices sets load-last and auto-save before a
 * window opens, as chkLoadLast's state after open shows. Each test that changes them puts both
 * back to false with set_choices at its end. Presets saved or changed in a temporary folder carry
 * over from the first window to the second.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using uBenchmark;
using static uBenchmark.Tests.window_driver;

namespace uBenchmark.Tests
{
    public class startup_tests
    {
        [Fact]
        public void window_opens_with_option_lists_filled_and_nothing_to_run()
        {
            using (benchmark_window window = open_clean())
            {
                // The API names are listed in directx_apis order.
                Assert.Equal(new object[] { "DirectX 9", "DirectX 10", "DirectX 11" }, find<ComboBox>(window, "cbDirectX").Items.Cast<object>());
                Assert.NotEmpty(find<ComboBox>(window, "cbScene").Items);

                // resolutions that fit the screen, smallest first, each knowing its place in the list
                ComboBox resolutions = find<ComboBox>(window, "cbResolution");
                // 640x480 is the smallest common resolution, so it comes first on any screen at
                // least that size.
                Assert.Equal("640x480", resolutions.Items[0].ToString());
                for (int i = 0; i < resolutions.Items.Count; i++)
                {
                    resolution_params res = (resolution_params)resolutions.Items[i];
                    // Each resolution's index is the item count when it was added, so it equals
                    // its position in the list.
                    Assert.Equal(i, (int)res._res_index);
                    Assert.True(res._res_width <= Screen.PrimaryScreen.Bounds.Width && res._res_height <= Screen.PrimaryScreen.Bounds.Height);
                    // common_resolutions has widths that never decrease, so the filtered list
                    // keeps that order.
                    if (i > 0) Assert.True(res._res_width >= ((resolution_params)resolutions.Items[i - 1])._res_width);
                }

                Assert.Empty(presets(window).Items);
                Assert.False(find<Button>(window, "btnRunBenchmark").Enabled);
                Assert.False(find<GroupBox>(window, "grpParams").Enabled);
            }
        }

        [Fact]
        public void load_last_reopens_the_presets_of_the_closed_window_passing_over_a_gone_file()
        {
            string dir = temp_folder();
            // Load-last on, auto-save off.
            set_choices(true, false);
            benchmark_window first = open();
            Assert.True(find<CheckBox>(first, "chkLoadLast").Checked);
            for (int i = 0; i < 3; i++)
            {
                click(first, "btnNewPreset");
                find<ComboBox>(first, "cbQuality").SelectedIndex = i + 1;
                // what Save runs past its dialog
                selected(first).save(Path.Combine(dir, "preset" + i + ".mbcfg"));
            }
            first.Close();
            // A deleted file makes load fail when the window opens, so that preset is disposed and
            // passed over.
            File.Delete(Path.Combine(dir, "preset1.mbcfg"));

            using (benchmark_window second = open())
            {
                // Names come from the file names cut at the first dot.
                Assert.Equal(new[] { "preset0", "preset2" }, new[] { presets(second).Items[0].ToString(), presets(second).Items[1].ToString() });
                Assert.Equal(2, presets(second).Items.Count);
                Assert.Equal(0, presets(second).SelectedIndex);
                // The first preset was saved with quality 1 (i + 1 for i = 0), and that first
                // preset is selected when the window opens.
                Assert.Equal(1, find<ComboBox>(second, "cbQuality").SelectedIndex);
                // Loaded presets count as saved, so Save stays disabled.
                Assert.True(selected(second)._saved);
                Assert.False(find<Button>(second, "btnSavePreset").Enabled);
            }
            set_choices(false, false);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void closing_with_auto_save_saves_a_changed_preset_into_its_file()
        {
            string dir = temp_folder();
            string file = Path.Combine(dir, "odd.mbcfg");
            // a resolution that the list lacks falls back to the largest listed one, and the preset counts as changed
            File.WriteAllText(file, "<bench ver='0'><res_w>1234</res_w><res_h>567</res_h><quality>0</quality></bench>");
            set_choices(true, true);
            benchmark_window first = open();
            // Added straight to the list, so the unlisted resolution is only checked when the
            // second window opens.
            bench_params bp = new bench_params("odd.mbcfg", 0, 0, 0, 0, 0, 0, 0, false, false, false, 0, 3);
            bp.load(file);
            presets(first).Items.Add(bp);
            first.Close();

            benchmark_window second = open();
            ComboBox resolutions = find<ComboBox>(second, "cbResolution");
            Assert.Equal(resolutions.Items.Count - 1, resolutions.SelectedIndex);
            Assert.False(selected(second)._saved);
            // Changing quality marks the preset unsaved, and closing with auto-save writes it back
            // to odd.mbcfg.
            find<ComboBox>(second, "cbQuality").SelectedIndex = 2;
            second.Close();

            bench_params saved = new bench_params("odd", 0, 0, 0, 0, 0, 0, 0, false, false, false, 0, 3);
            Assert.True(saved.load(file));
            Assert.Equal(2, saved._quality);
            // The saved resolution is the fallback chosen at open, not the 1234x567 of the
            // original file.
            Assert.Equal(resolutions.Items[resolutions.Items.Count - 1].ToString(), saved._resolution.ToString());
            set_choices(false, false);
            Directory.Delete(dir, true);
        }
    }
}
