/*
 * Runs a whole benchmark through the window under a German culture and reads back what it writes:
 * the report folder, one HTML page for each preset, and a CSV and an SVG graph for each run. Page
 * figures are parsed in the current culture, while CSV and SVG numbers are parsed in the invariant
 * culture. The figures are then checked against the CSV. The thread's culture is restored in
 * finally whatever the outcome.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using uBenchmark;
using static uBenchmark.Tests.window_driver;

namespace uBenchmark.Tests
{
    public class report_tests
    {
        // the figure that the page gives in the row of that caption, for the given run
        static float figure(string page, int run, string caption)
        {
            // Searching from the "Run n" heading makes the first matching caption belong to that
            // run; float.Parse uses the current culture, de-DE here, so a decimal comma reads
            // correctly.
            string part = page.Substring(page.IndexOf(">Run " + run + "<"));
            return float.Parse(Regex.Match(part, "<td>" + caption + "</td><td>([0-9.,]+)").Groups[1].Value);
        }

        [Fact]
        public void run_benchmark_writes_a_page_per_preset_with_figures_graph_and_csv_for_each_run()
        {
            // btnRunBenchmark writes under this same folder; the folders listed beforehand let
            // Except and Single find the one new timestamped folder.
            string results = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "results");
            Directory.CreateDirectory(results);
            string[] before = Directory.GetDirectories(results);
            // under a decimal comma the CSV and the SVG numbers still take a point, the page's figures a comma
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (benchmark_window window = open_clean())
                {
                    click(window, "btnNewPreset");
                    // The first preset gets two runs and the second one run, so the loop below
                    // visits 2 - p runs.
                    find<NumericUpDown>(window, "numRuns").Value = 2;
                    click(window, "btnNewPreset");
                    find<NumericUpDown>(window, "numRuns").Value = 1;
                    // With DirectX 11 (which turns tesselation on), quality 3 and PhysX, the
                    // engine's base frame time for the second preset is about 46,100 µs, against
                    // about 12,400 µs for the first at 1280x1024, which the check at the end
                    // relies on.
                    find<ComboBox>(window, "cbDirectX").SelectedIndex = 2;
                    find<ComboBox>(window, "cbQuality").SelectedIndex = 3;
                    find<CheckBox>(window, "chkPhysX").Checked = true;
                    string[] names = presets(window).Items.Cast<bench_params>().Select(bp => bp._name).ToArray();

                    click(window, "btnRunBenchmark");

                    string dir = Directory.GetDirectories(results).Except(before).Single();
                    Assert.True(File.Exists(Path.Combine(dir, "report_background.jpg")));
                    float[] averages = new float[2];
                    for (int p = 0; p < 2; p++)
                    {
                        string page = File.ReadAllText(Path.Combine(dir, names[p] + ".html"));
                        Assert.Contains(names[p], page);
                        for (int run = 0; run < 2 - p; run++)
                        {
                            Assert.Contains(">Run " + run + "<", page);
                            string[] csv = File.ReadAllLines(Path.Combine(dir, names[p] + "_run" + run + ".csv"));
                            Assert.Equal("frame, fps, time", csv[0]);
                            // The fps column is the second field and is written with a point,
                            // hence the invariant culture.
                            float[] fps = csv.Skip(1).Select(line => float.Parse(line.Split(',')[1], NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray();
                            // Both the page and the CSV leave out the first and last three frames,
                            // so the frame count equals the CSV's data rows.
                            Assert.Equal(fps.Length, (int)figure(page, run, "Frames"));
                            // The page rounds to two decimals, so the comparison uses two digits
                            // of precision.
                            Assert.Equal(fps.Min(), figure(page, run, "Lowest frame rate"), 2);
                            Assert.Equal(fps.Max(), figure(page, run, "Highest frame rate"), 2);
                            averages[p] = figure(page, run, "Average frame rate");
                            Assert.InRange(averages[p], fps.Min(), fps.Max());

                            // a document type with an empty internal subset, "<!DOCTYPE svg[]>", keeps browsers from drawing the graph
                            string svg_file = Path.Combine(dir, names[p] + "_run" + run + ".svg");
                            Assert.StartsWith("<!DOCTYPE svg>", File.ReadAllText(svg_file));
                            // the trace stays under the top grid line
                            XmlDocument svg = new XmlDocument();
                            // With no resolver the parser fetches nothing that the document type
                            // could point to.
                            svg.XmlResolver = null;
                            svg.Load(svg_file);
                            // Splits the path data at its M, L and z commands and takes the second
                            // number of each x y pair, the y coordinate.
                            Func<string, float[]> ys = xpath => svg.SelectSingleNode(xpath).Attributes["d"].Value
                                .Split(new[] { 'M', 'L', 'z' }, StringSplitOptions.RemoveEmptyEntries).SelectMany(points =>
                                {
                                    string[] n = points.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                    return Enumerable.Range(0, n.Length / 2).Select(i => float.Parse(n[2 * i + 1], NumberStyles.Float, CultureInfo.InvariantCulture));
                                }).ToArray();
                            // SVG y grows downward, so the top grid line has the smallest y and
                            // the trace's y values must not be smaller.
                            float top_grid_line = ys("//*[@id='yGridLinesPathNode']").Min();
                            float[] trace = ys("//*[@id='traceGroupNode']/*");
                            Assert.Equal(fps.Length + 2, trace.Length);
                            Assert.True(trace.Min() >= top_grid_line, trace.Min() + " above " + top_grid_line);
                        }
                    }
                    Assert.True(averages[0] > 2 * averages[1]);
                    Directory.Delete(dir, true);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
