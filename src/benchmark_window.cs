using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace uBenchmark
{
    // main benchmark window: option lists, remembered presets, New and Clone, the benchmark run and its report
    public partial class benchmark_window
    {
        // supported API versions, the index being bench_params._dx_api
        private static readonly String[] directx_apis = new String[]{
            "DirectX 9",
            "DirectX 10",
            "DirectX 11"
        };

        // common resolutions (width, height), smallest first; only those that fit the screen are listed
        private static readonly ushort[,] common_resolutions = new ushort[,]{
            {640, 480}, {800, 600}, {1024, 768}, {1152, 864}, {1280, 720}, {1280, 800}, {1280, 960}, {1280, 1024},
            {1366, 768}, {1440, 900}, {1600, 900}, {1600, 1200}, {1680, 1050}, {1920, 1080}, {1920, 1200},
            {2560, 1440}, {2560, 1600}, {3840, 2160}
        };

        // benchmark scenes, the index being bench_params._scene
        private static readonly String[] scenes = new String[]{
            "Tunnels",
            "Station",
            "Surface"
        };

        private void benchmark_window_Load(object sender, EventArgs e)
        {
            // fill option lists
            cbDirectX.Items.AddRange(directx_apis);
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            for (int i = 0; i < common_resolutions.GetLength(0); i++)
            {
                if (common_resolutions[i, 0] <= screen.Width && common_resolutions[i, 1] <= screen.Height)
                {
                    cbResolution.Items.Add(new resolution_params(common_resolutions[i, 0], common_resolutions[i, 1], (uint)cbResolution.Items.Count));
                }
            }
            cbScene.Items.AddRange(scenes);

            // presets behaviour options, as their check boxes wrote them
            chkLoadLast.Checked = Convert.ToBoolean(Registry.GetValue(registry_key, "LoadLast", false));
            chkSaveOnExit.Checked = Convert.ToBoolean(Registry.GetValue(registry_key, "AutoSaveChanges", false));
            string[] presets = Registry.GetValue(registry_key, "Presets", null) as string[];
            if (_load_last_preset && presets != null)
            {
                // reopen the presets of last exit; a file that no longer exists is passed over
                foreach (string file in presets)
                {
                    bench_params bp = new bench_params(Path.GetFileName(file), 0, 0, 0, 0, 0, 0, 0, false, false, false, 0, 3);
                    if (bp.load(file))
                    {
                        check_supported_api_and_resolutions(bp);
                        lbPresets.Items.Add(bp);
                    }
                    else
                        bp.Dispose();
                }
                if (lbPresets.Items.Count > 0)
                {
                    lbPresets.SelectedIndex = 0;
                }
            }
        }

        // a preset name that no listed preset has yet: the base name, else the base name with a number
        private String unused_preset_name(String base_name)
        {
            String name = base_name;
            for (int n = 2; lbPresets.FindStringExact(name) >= 0; n++)
            {
                name = base_name + " (" + n + ")";
            }
            return name;
        }

        // adds an unsaved preset to the list and selects it
        private void add_new_preset(bench_params bp)
        {
            check_supported_api_and_resolutions(bp);
            lbPresets.Items.Add(bp);
            lbPresets.SelectedIndex = lbPresets.Items.Count - 1;
        }

        private void btnNewPreset_Click(object sender, EventArgs e)
        {
            // the defaults of a preset read from a file with no elements
            add_new_preset(new bench_params(unused_preset_name("New preset"), 0, 1280, 1024, 0, 0, 0, 0, false, false, false, 0, 3));
        }

        private void btnClonePreset_Click(object sender, EventArgs e)
        {
            bench_params bp = (bench_params)lbPresets.SelectedItem;
            add_new_preset(new bench_params(unused_preset_name(bp._name + " copy"), bp._dx_api, bp._resolution._res_width, bp._resolution._res_height,
                bp._resolution._res_index, bp._quality, bp._antialiasing, bp._texture_filtering, bp._physx, bp._tesselation, bp._dof, bp._scene, bp._runs));
        }

        // starts the engine once with the preset's options; returns the frame times it wrote, in microseconds
        private uint[] run_engine(bench_params bp)
        {
            String frames_file = Path.GetTempFileName();
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "engine.exe"), String.Format(
                "-scene {0} -dx {1} -width {2} -height {3} -quality {4} -aa {5} -af {6} -physx {7} -tesselation {8} -dof {9} -out \"{10}\"",
                bp._scene, bp._dx_api, bp._resolution._res_width, bp._resolution._res_height, bp._quality, bp._antialiasing,
                bp._texture_filtering, bp._physx ? 1 : 0, bp._tesselation ? 1 : 0, bp._dof ? 1 : 0, frames_file));
            start.UseShellExecute = false;
            using (Process engine = Process.Start(start))
            {
                engine.WaitForExit();
            }
            uint[] frames = Array.ConvertAll(File.ReadAllLines(frames_file), Convert.ToUInt32);
            File.Delete(frames_file);
            return frames;
        }

        private unsafe void btnRunBenchmark_Click(object sender, EventArgs e)
        {
            // a new report folder for each click, under results beside the launcher
            String dir = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "results"), DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss-fff"));
            Directory.CreateDirectory(dir);
            // the report's style names its background
            pbReportBackground.Image.Save(Path.Combine(dir, "report_background.jpg"), ImageFormat.Jpeg);
            String[] pages = new String[lbPresets.Items.Count];
            for (int p = 0; p < lbPresets.Items.Count; p++)
            {
                bench_params bp = (bench_params)lbPresets.Items[p];
                benchmarks_results results = new benchmarks_results();
                for (uint run = 0; run < bp._runs; run++)
                {
                    results.add_run(run_engine(bp));
                }
                // one page for each preset: its part opens <body> and the footer closes it
                pages[p] = Path.Combine(dir, bp._name + ".html");
                File.WriteAllText(pages[p], create_html_header() + create_html_preset_report(bp, &results, dir) + create_html_footer());
                results.free();
            }
            // open each page with the system's program for it; Mono's shell execute does not reach that
            // program on Unix, so xdg-open is started by name there
            foreach (String page in pages)
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", "\"" + page + "\"");
                else
                    Process.Start(page);
            }
        }

        // table rows for each run: its figures, its graph and a link to its frames
        private unsafe String create_html_run_report(bench_params bp, benchmarks_results *br, String dir)
        {
            StringBuilder rows = new StringBuilder();
            for (uint run = 0; run < br->size(); run++)
            {
                // figures of the frames that the graph and the CSV hold: create_svg_and_csv leaves out the first and last three
                frame_times* data = &br->at(run)->data;
                uint frames = 0;
                uint time = 0;
                float lowest_fps = float.MaxValue;
                float highest_fps = 0;
                for (uint i = 3; i + 3 < data->size(); i++)
                {
                    float instant_fps = (float)(1 / ((float)data->at(i) / 1000000.0));
                    lowest_fps = Math.Min(lowest_fps, instant_fps);
                    highest_fps = Math.Max(highest_fps, instant_fps);
                    time += data->at(i);
                    frames++;
                }
                // the chart tops out a grid line (10 fps) above the highest frame rate, so the trace stays under it
                uint max_fps = ((uint)highest_fps / 10 + 2) * 10;
                float bench_time = time / 1000000.0f;
                String name = bp._name + "_run" + run;
                create_svg_and_csv(bp, br, Path.Combine(dir, name), max_fps, bench_time, run);

                String link = Uri.EscapeDataString(name);
                rows.Append("<tr><td style=\"background-color: #121212; color: White;\" colspan=\"2\"><big>Run " + run + "</big></td></tr>");
                rows.Append(html_row("Frames", Convert.ToString(frames)));
                rows.Append(html_row("Duration", bench_time.ToString("0.00") + " s"));
                rows.Append(html_row("Average frame rate", fps_float(frames, time).ToString("0.00") + " fps"));
                rows.Append(html_row("Lowest frame rate", lowest_fps.ToString("0.00") + " fps"));
                rows.Append(html_row("Highest frame rate", highest_fps.ToString("0.00") + " fps"));
                rows.Append("<tr style=\"color: Black;\"><td colspan=\"2\"><img src=\"" + link + ".svg\" width=\"800\" alt=\"Frame rate of run " + run + "\" /><br />" +
                    "<a href=\"" + link + ".csv\">Frames (CSV)</a></td></tr>");
            }
            return rows.ToString();
        }

        private String html_row(String caption, String value)
        {
            return "<tr style=\"color: Black;\"><td>" + caption + "</td><td>" + value + "</td></tr>";
        }
    }
}
