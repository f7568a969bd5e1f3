/*
 * Tests the preset list both through the window's controls and through bench_params directly.
 * Window tests open a window with open_clean, whose preset list starts empty. They press buttons
 * and set option controls by name, then check the list, the selection and the selected
 * bench_params. The last two tests need no window: they save and load preset files in a temporary
 * folder and compare presets with is_equal, which returns 1 for a match and 0 otherwise.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using uBenchmark;
using static uBenchmark.Tests.window_driver;

namespace uBenchmark.Tests
{
    public class preset_tests
    {
        [Fact]
        public void new_adds_unsaved_presets_under_names_of_their_own()
        {
            using (benchmark_window window = open_clean())
            {
                // Two clicks in a row give different names because unused_preset_name skips names
                // already listed: "New preset" first, then "New preset (2)".
                click(window, "btnNewPreset");
                click(window, "btnNewPreset");

                Assert.Equal(2, presets(window).Items.Count);
                Assert.NotEqual(presets(window).Items[0].ToString(), presets(window).Items[1].ToString());
                Assert.Equal(1, presets(window).SelectedIndex);
                // These are btnNewPreset's defaults, 1280x1024 and three runs, shown in the
                // controls once the new preset is selected.
                Assert.Equal("1280x1024", find<ComboBox>(window, "cbResolution").Text);
                Assert.Equal(3, find<NumericUpDown>(window, "numRuns").Value);
                // A preset made by New has not been written to disk, so it is unsaved and
                // file_name returns an empty string.
                Assert.False(selected(window)._saved);
                Assert.Equal("", selected(window).file_name());
                foreach (string name in new[] { "btnSavePreset", "btnRunBenchmark", "btnClonePreset", "grpParams" })
                    Assert.True(find<Control>(window, name).Enabled, name);
            }
        }

        [Fact]
        public void clone_copies_every_option_and_changes_to_it_leave_the_original()
        {
            using (benchmark_window window = open_clean())
            {
                click(window, "btnNewPreset");
                find<ComboBox>(window, "cbDirectX").SelectedIndex = 2;
                find<ComboBox>(window, "cbResolution").SelectedIndex = 1;
                find<ComboBox>(window, "cbQuality").SelectedIndex = 3;
                find<ComboBox>(window, "cbAntialiasing").SelectedIndex = 1;
                find<ComboBox>(window, "cbTextureFiltering").SelectedIndex = 1;
                find<CheckBox>(window, "chkPhysX").Checked = true;
                find<CheckBox>(window, "chkDOF").Checked = true;
                find<ComboBox>(window, "cbScene").SelectedIndex = 2;
                find<NumericUpDown>(window, "numRuns").Value = 5;
                // This holds a reference to the list item, so any later control change that
                // reached it would show here.
                bench_params original = selected(window);

                // Clone builds a new bench_params from the selected one's fields under the name
                // "<name> copy" and selects it as the second item.
                click(window, "btnClonePreset");
                bench_params copy = selected(window);
                Assert.Equal(1, presets(window).SelectedIndex);
                Assert.NotEqual(original._name, copy._name);
                Assert.False(copy._saved);
                Assert.Equal("", copy.file_name());
                // is_equal compares names, so the copy takes the original's name before the other
                // options are compared; PhysX and the resolution index are checked on their own
                // because is_equal skips them.
                copy._name = original._name;
                Assert.Equal(1, copy.is_equal(original));
                Assert.Equal(original._physx, copy._physx);
                Assert.Equal(original._resolution._res_index, copy._resolution._res_index);

                // The copy is selected now, so these changes must reach only the copy; the
                // original keeps resolution index 1 (800x600) and quality 3.
                find<ComboBox>(window, "cbResolution").SelectedIndex = 0;
                find<ComboBox>(window, "cbQuality").SelectedIndex = 0;
                Assert.Equal(1u, original._resolution._res_index);
                Assert.Equal("800x600", original._resolution.ToString());
                Assert.Equal(3, original._quality);
            }
        }

        [Fact]
        public void delete_selects_the_preset_before_and_an_empty_list_disables_the_options()
        {
            using (benchmark_window window = open_clean())
            {
                // After three clicks the last preset, index 2, is selected.
                for (int i = 0; i < 3; i++) click(window, "btnNewPreset");
                string first = presets(window).Items[0].ToString();

                // Deleting the selected last item moves the selection back one, to index 1.
                click(window, "btnDeletePreset");
                Assert.Equal(1, presets(window).SelectedIndex);
                // With the first item deleted there is none before it, so index 0 stays selected
                // and now holds the former second preset.
                presets(window).SelectedIndex = 0;
                click(window, "btnDeletePreset");
                Assert.Equal(0, presets(window).SelectedIndex);
                Assert.NotEqual(first, selected(window).ToString());
                // The third delete empties the list, which must disable the option group and every
                // button except New.
                click(window, "btnDeletePreset");

                Assert.Empty(presets(window).Items);
                foreach (string name in new[] { "grpParams", "btnSavePreset", "btnClonePreset", "btnDeletePreset", "btnRunBenchmark" })
                    Assert.False(find<Control>(window, name).Enabled, name);
            }
        }

        [Fact]
        public void each_option_control_writes_into_the_selected_preset_and_marks_it_unsaved()
        {
            string dir = temp_folder();
            using (benchmark_window window = open_clean())
            {
                click(window, "btnNewPreset");
                bench_params bp = selected(window);
                // Each call saves first so that _saved is true, then checks that this one control
                // wrote its option and cleared _saved, which also enables Save.
                Action<Action, Func<bool>> change = (act, written) =>
                {
                    bp.save(Path.Combine(dir, "p.mbcfg"));
                    act();
                    Assert.True(written());
                    Assert.False(bp._saved);
                    Assert.True(find<Button>(window, "btnSavePreset").Enabled);
                };
                // Choosing DirectX 11 also turns tesselation on and enables the DirectX 11 group.
                change(() => find<ComboBox>(window, "cbDirectX").SelectedIndex = 2, () => bp._dx_api == 2 && bp._tesselation);
                Assert.True(find<GroupBox>(window, "grpDirectX11").Enabled);
                Assert.True(find<CheckBox>(window, "chkTesselation").Checked);
                change(() => find<ComboBox>(window, "cbResolution").SelectedIndex = 2, () => bp._resolution.ToString() == "1024x768" && bp._resolution._res_index == 2);
                change(() => find<ComboBox>(window, "cbQuality").SelectedIndex = 3, () => bp._quality == 3);
                // Quality 3 changes these description labels as well as the stored value.
                Assert.Equal("Camera + objects (DX10+)", find<Label>(window, "lblMotionBlurDesc").Text);
                Assert.Equal("Full quality, including sun", find<Label>(window, "lblVolumetricTexturingDesc").Text);
                change(() => find<ComboBox>(window, "cbAntialiasing").SelectedIndex = 1, () => bp._antialiasing == 1);
                change(() => find<ComboBox>(window, "cbTextureFiltering").SelectedIndex = 1, () => bp._texture_filtering == 1);
                change(() => find<CheckBox>(window, "chkPhysX").Checked = true, () => bp._physx);
                change(() => find<CheckBox>(window, "chkDOF").Checked = true, () => bp._dof);
                change(() => find<ComboBox>(window, "cbScene").SelectedIndex = 1, () => bp._scene == 1);
                change(() => find<NumericUpDown>(window, "numRuns").Value = 7, () => bp._runs == 7);

                // Going back to DirectX 9 turns tesselation off and disables antialiasing, which
                // the engine ignores under DirectX 9 anyway.
                change(() => find<ComboBox>(window, "cbDirectX").SelectedIndex = 0, () => bp._dx_api == 0 && !bp._tesselation);
                Assert.False(find<ComboBox>(window, "cbAntialiasing").Enabled);
                Assert.False(find<GroupBox>(window, "grpDirectX11").Enabled);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void save_then_load_gives_back_every_option_and_the_file_name_cut_at_the_first_dot()
        {
            string dir = temp_folder();
            // The file name holds two dots; load names the preset after the part before the first
            // dot, "fast", so it matches bp's name.
            string file = Path.Combine(dir, "fast.v2.mbcfg");
            // Arguments in order: name, API, width, height, resolution index, quality,
            // antialiasing, filtering, PhysX, tesselation, DOF, scene, runs.
            bench_params bp = new bench_params("fast", 2, 1600, 900, 10, 3, 1, 1, true, true, true, 2, 7);
            Assert.True(bp.save(file));
            Assert.True(bp._saved);

            bench_params loaded = new bench_params("other", 0, 0, 0, 0, 0, 0, 0, false, false, false, 0, 3);
            Assert.True(loaded.load(file));
            Assert.Equal(1, loaded.is_equal(bp));
            // The fields is_equal skips are checked here: PhysX, resolution index 10, the full
            // path as file name, and the saved flag that a successful load sets.
            Assert.Equal(new object[] { true, 10u, file, true }, new object[] { loaded._physx, loaded._resolution._res_index, loaded.file_name(), loaded._saved });

            // missing elements take load's defaults
            File.WriteAllText(file, "<bench ver='0'><quality>2</quality></bench>");
            Assert.True(loaded.load(file));
            // Only quality 2 comes from the file; everything else is a default (DirectX 9,
            // 1280x1024, three runs), and the name is still "fast" from the file name.
            Assert.Equal(1, loaded.is_equal(new bench_params("fast", 0, 1280, 1024, 0, 2, 0, 0, false, false, false, 0, 3)));

            // A file that does not exist makes load return false.
            Assert.False(loaded.load(Path.Combine(dir, "gone.mbcfg")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void equality_ignores_resolution_index_and_physx_only()
        {
            bench_params a = new bench_params("p", 1, 1280, 1024, 7, 2, 1, 1, false, false, true, 1, 3);
            // This preset differs only in resolution index (7 against 0) and PhysX, so it still
            // counts as equal.
            Assert.Equal(1, a.is_equal(new bench_params("p", 1, 1280, 1024, 0, 2, 1, 1, true, false, true, 1, 3)));
            // Quality 2 against 3 is enough to make them unequal, as are the name and the height
            // below.
            Assert.Equal(0, a.is_equal(new bench_params("p", 1, 1280, 1024, 7, 3, 1, 1, false, false, true, 1, 3)));
            Assert.Equal(0, a.is_equal(new bench_params("q", 1, 1280, 1024, 7, 2, 1, 1, false, false, true, 1, 3)));
            Assert.Equal(0, a.is_equal(new bench_params("p", 1, 1280, 720, 7, 2, 1, 1, false, false, true, 1, 3)));
        }
    }
}
