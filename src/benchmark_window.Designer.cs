using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Globalization;
using Microsoft.Win32;

namespace uBenchmark
{
    // main benchmark window 
    public partial class benchmark_window : System.Windows.Forms.Form
    {
        // registry key that keeps the presets behaviour options and the presets open on exit
        private const string registry_key = "HKEY_CURRENT_USER\\Software\\4A-Games\\Metro2033\\Benchmark";

        // presets behaviour options
        private bool _load_last_preset;
        private bool _save_changes_on_exit;

        // quality description of all options that change when quality changes
        private static readonly String[] motion_blur = new String[]{
            "Disabled",
            "Disabled",
            "Camera",
            "Camera + objects (DX10+)"
        };

        private static readonly String[] skin_shading = new String[]{
            "Disabled",
            "Disabled",
            "Simple",
            "Sub-scattering"
        };

        private static readonly String[] bump_mapping = new String[]{
            "Coarse",
            "Coarse",
            "Precise",
            "Precise"
        };

        private static readonly String[] soft_particles = new String[]{
            "Disabled",
            "Disabled",
            "Enabled",
            "Enabled"
        };

        private static readonly String[] shadow_resolution = new String[]{
            "2.35 Mpix",
            "4.19 Mpix",
            "6.55 Mpix",
            "9.43 Mpix"
        };

        private static readonly String[] light_material_interaction = new String[]{
            "Normal",
            "Normal",
            "Normal",
            "Full"
        };

        private static readonly String[] geometric_detail = new String[]{
            "Low",
            "Normal",
            "High",
            "Very high"
        };

        private static readonly String[] detail_texturing = new String[]{
            "Disabled",
            "Enabled",
            "Enabled",
            "Enabled"
        };

        private static readonly String[] ambient_occlusion = new String[]{
            "Approximate",
            "Approximate",
            "Precomputed + SSAO",
            "Precomputed + SSAO"
        };

        private static readonly String[] image_post_processing = new String[]{
            "Normal",
            "Normal",
            "Full",
            "Full"
        };

        private static readonly String[] parallax_mapping = new String[]{
            "Disabled",
            "Disabled",
            "Enabled",
            "Enabled with occlusion"
        };

        private static readonly String[] shadow_filtering = new String[]{
            "Fast",
            "Normal",
            "Hi-quality",
            "Hi-quality"
        };

        private static readonly String[] analytical_antialiasing = new String[]{
            "Disabled",
            "Disabled",
            "Disabled",
            "Enabled"
        };

        private static readonly String[] volumetric_texturing = new String[]{
            "Disabled",
            "Disabled",
            "Low precision, disabled for sun",
            "Full quality, including sun"
        };

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRunBenchmark;
        private System.Windows.Forms.GroupBox grpPresets;
        private System.Windows.Forms.GroupBox grpParams;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ListBox lbPresets;
        private System.Windows.Forms.Button btnNewPreset;
        private System.Windows.Forms.Button btnOpenPreset;
        private System.Windows.Forms.Button btnDeletePreset;
        private System.Windows.Forms.Button btnClonePreset;
        private System.Windows.Forms.Button btnSavePreset;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.GroupBox grpDescription;
        private System.Windows.Forms.Label lblVolumetricTexturingDesc;
        private System.Windows.Forms.Label lblGeometricDetailDesc;
        private System.Windows.Forms.Label lblAnalyticalAntiAliasingDesc;
        private System.Windows.Forms.Label lblLightMaterialInteractionDesc;
        private System.Windows.Forms.Label lblShadowFilteringDesc;
        private System.Windows.Forms.Label lblShadowResolutionDesc;
        private System.Windows.Forms.Label lblParallaxMappingDesc;
        private System.Windows.Forms.Label lblSoftParticlesDesc;
        private System.Windows.Forms.Label lblImagePostProcessingDesc;
        private System.Windows.Forms.Label lblBumpMappingDesc;
        private System.Windows.Forms.Label lblAmbientOcclusionDesc;
        private System.Windows.Forms.Label lblSkinShadingDesc;
        private System.Windows.Forms.Label lblDetailTexturingDesc;
        private System.Windows.Forms.Label lblMotionBlurDesc;
        private System.Windows.Forms.Label lblVolumetricTexturing;
        private System.Windows.Forms.Label lblAnalyticalAntiAliasing;
        private System.Windows.Forms.Label lblGeometricDetail;
        private System.Windows.Forms.Label lblShadowFiltering;
        private System.Windows.Forms.Label lblLightMaterialInteraction;
        private System.Windows.Forms.Label lblParallaxMapping;
        private System.Windows.Forms.Label lblShadowResolution;
        private System.Windows.Forms.Label lblImagePostProcessing;
        private System.Windows.Forms.Label lblSoftParticles;
        private System.Windows.Forms.Label lblAmbientOcclusion;
        private System.Windows.Forms.Label lblBumpMapping;
        private System.Windows.Forms.Label lblDetailTexturing;
        private System.Windows.Forms.Label lblSkinShading;
        private System.Windows.Forms.Label lblMotionBlur;
        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.Label lblResolution;
        private System.Windows.Forms.Label lblAntialiasing;
        private System.Windows.Forms.ComboBox cbQuality;
        private System.Windows.Forms.Label lblQuality;
        private System.Windows.Forms.ComboBox cbAntialiasing;
        private System.Windows.Forms.ComboBox cbResolution;
        private System.Windows.Forms.ComboBox cbTextureFiltering;
        private System.Windows.Forms.Label lblTextureFiltering;
        private System.Windows.Forms.ComboBox cbDirectX;
        private System.Windows.Forms.Label lblDirectX;
        private System.Windows.Forms.GroupBox grpDirectX11;
        private System.Windows.Forms.CheckBox chkTesselation;
        private System.Windows.Forms.CheckBox chkDOF;
        private System.Windows.Forms.PictureBox pbBenchLogo;
        private System.Windows.Forms.CheckBox chkSaveOnExit;
        private System.Windows.Forms.CheckBox chkLoadLast;
        private System.Windows.Forms.GroupBox grpAdditional;
        private System.Windows.Forms.ComboBox cbScene;
        private System.Windows.Forms.Label lblScene;
        private System.Windows.Forms.NumericUpDown numRuns;
        private System.Windows.Forms.CheckBox chkPhysX;
        private System.Windows.Forms.PictureBox pbReportBackground;
        private System.Windows.Forms.ToolTip ttButtons;
        private System.Windows.Forms.Label lblRuns;
        private System.ComponentModel.IContainer components;

		public benchmark_window()
		{
			InitializeComponent();
            // enabling controls according to presets
            update_params_access();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void check_supported_api_and_resolutions(bench_params bp)
        {
            int i;
            // API must exist on target machine
            resolution_params res=bp._resolution;
            resolution_params save_res=new resolution_params(res._res_width,res._res_height,res._res_index);
            int last_api;
            ushort prior_API = bp._dx_api;
            // checking supported DirectX API version
            last_api = cbDirectX.Items.Count - 1;
            if (bp._dx_api > last_api)
            {
                bp._dx_api = (ushort)last_api;
            }
            // checking supported resolutions
            for (i = 0; i < cbResolution.Items.Count; i++)
            {
                resolution_params curr_res = ((resolution_params)cbResolution.Items[i]);
                if ((res._res_width == curr_res._res_width) &&
                    (res._res_height == curr_res._res_height))
                {
                    bp._resolution._res_index = (uint)i;
                    break;
                }
                else
                {
                    // setup default resolution if there is no prior selected resolution was found
                    if (i == cbResolution.Items.Count - 1)
                    {
                        bp._resolution._res_width = curr_res._res_width;
                        bp._resolution._res_height = curr_res._res_height;
                        bp._resolution._res_index = (uint)i;
                    }
                }
            }
            
            // check if API or resolution had to be changed to be supported by current configuration,
            // in this case save record as unsaved
            resolution_params new_res=bp._resolution;
            if ((save_res._res_width != new_res._res_width) ||
                (save_res._res_height != new_res._res_height) ||
                (save_res._res_index != new_res._res_index) ||
                (prior_API != bp._dx_api))
            {
                bp._saved = false;
            }
        }

        private void mark_preset_unsaved(int index)
        {
            ((bench_params)lbPresets.Items[index])._saved = false;
            update_params_access();
        }

        private void update_params_access()
        {
            bool enable = lbPresets.SelectedIndex >= 0;
            btnRunBenchmark.Enabled = (lbPresets.Items.Count > 0);
            grpParams.Enabled = enable;
            btnDeletePreset.Enabled = enable;
            btnClonePreset.Enabled = enable;
            btnSavePreset.Enabled = enable;
            if(enable)
            {
                uint api = ((bench_params)lbPresets.Items[lbPresets.SelectedIndex])._dx_api;
                grpDirectX11.Enabled = (api == 2);
                lblAntialiasing.Enabled = (api != 0);
                cbAntialiasing.Enabled = (api != 0);

                btnSavePreset.Enabled = !((bench_params)lbPresets.Items[lbPresets.SelectedIndex])._saved;

                chkTesselation.Enabled = false;
                
            }
        }

        private void update_quality_descriptions()
        {
            // change quality descriptions and advanced options
            if (cbQuality.SelectedIndex >= 0 && cbQuality.SelectedIndex <= 3)
            {
                lblMotionBlurDesc.Text=motion_blur[cbQuality.SelectedIndex];
                lblSkinShadingDesc.Text=skin_shading[cbQuality.SelectedIndex];
                lblBumpMappingDesc.Text=bump_mapping[cbQuality.SelectedIndex];
                lblSoftParticlesDesc.Text=soft_particles[cbQuality.SelectedIndex];
                lblShadowResolutionDesc.Text=shadow_resolution[cbQuality.SelectedIndex];
                lblLightMaterialInteractionDesc.Text=light_material_interaction[cbQuality.SelectedIndex];
                lblGeometricDetailDesc.Text=geometric_detail[cbQuality.SelectedIndex];
                lblDetailTexturingDesc.Text=detail_texturing[cbQuality.SelectedIndex];
                lblAmbientOcclusionDesc.Text=ambient_occlusion[cbQuality.SelectedIndex];
                lblImagePostProcessingDesc.Text=image_post_processing[cbQuality.SelectedIndex];
                lblParallaxMappingDesc.Text=parallax_mapping[cbQuality.SelectedIndex];
                lblShadowFilteringDesc.Text = shadow_filtering[cbQuality.SelectedIndex];
                lblAnalyticalAntiAliasingDesc.Text=analytical_antialiasing[cbQuality.SelectedIndex];
                lblVolumetricTexturingDesc.Text=volumetric_texturing[cbQuality.SelectedIndex];
            }
        }	

        private void update_selected_preset()
        {
            update_params_access();
            // update params if something is selected
            if (lbPresets.SelectedIndex >= 0)
            {
                bench_params bp=((bench_params)lbPresets.Items[lbPresets.SelectedIndex]);
                // update all controls
                if (cbDirectX.Items.Count > bp._dx_api)
                {
                    cbDirectX.SelectedIndex = bp._dx_api;
                }
                else
                {
                    cbDirectX.SelectedIndex = cbDirectX.Items.Count - 1;
                }
                if (cbResolution.Items.Count > bp._resolution._res_index)
                {
                    cbResolution.SelectedIndex = (int)bp._resolution._res_index;
                }
                else
                {
                    cbResolution.SelectedIndex = cbResolution.Items.Count - 1;
                }
                resolution_params res = ((resolution_params)cbResolution.Items[cbResolution.SelectedIndex]);
                bp._resolution._res_width = res._res_width;
                bp._resolution._res_height = res._res_height;

                cbQuality.SelectedIndex = bp._quality;
                cbAntialiasing.SelectedIndex = bp._antialiasing;
                cbTextureFiltering.SelectedIndex = bp._texture_filtering;
                chkPhysX.Checked = bp._physx;
                // tesselation follows DirectX 11
                bool enable_tess = (bp._dx_api == 2);
                bp._tesselation = enable_tess;
                chkTesselation.Checked = enable_tess;
                chkDOF.Checked = bp._dof;
                if (cbScene.Items.Count <= bp._scene)
                {
                    bp._scene = (ushort)(cbScene.Items.Count - 1);
                }
                cbScene.SelectedIndex = bp._scene;
                numRuns.Value = bp._runs;
            }
        }

        private String create_svg_line(float start_x, float start_y,float end_x,float end_y)
        {
            StringBuilder line=new StringBuilder("M ");
            // start point
            line.Append(Convert.ToString(start_x, CultureInfo.InvariantCulture));
            line.Append(" ");
            line.Append(Convert.ToString(start_y, CultureInfo.InvariantCulture));
            line.Append(" L ");
            // end point
            line.Append(Convert.ToString(end_x, CultureInfo.InvariantCulture));
            line.Append(" ");
            line.Append(Convert.ToString(end_y, CultureInfo.InvariantCulture));
            line.Append(" ");
            return line.ToString();
        }

        private unsafe void create_svg_and_csv(bench_params bp, benchmarks_results *br, String path, uint max_fps, float bench_time, uint run)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode docNode = doc.CreateDocumentType("svg", null, null, null);
            doc.AppendChild(docNode);

            /*
             * BEGIN: create in-document SVG
             */
            XmlElement rootNode = doc.CreateElement("svg");
            rootNode.SetAttribute("viewBox", "0 0 4320 3240");
            rootNode.SetAttribute("version", "1.1");
            rootNode.SetAttribute("xmlns", "http://www.w3.org/2000/svg");
            doc.AppendChild(rootNode);

            // <defs>
            doc.DocumentElement.AppendChild(doc.CreateElement("defs"));
            
            // create linear gradient
            XmlElement gradientNode = doc.CreateElement("linearGradient");
            gradientNode.SetAttribute("id", "GradientRedGreen");
            gradientNode.SetAttribute("x1", "0.0");
            gradientNode.SetAttribute("y1", "1.0");
            gradientNode.SetAttribute("x2", "0.0");
            gradientNode.SetAttribute("y2", "0.0");
            XmlElement gradStop1Node = doc.CreateElement("stop");
            gradStop1Node.SetAttribute("offset", "0");
            gradStop1Node.SetAttribute("stop-color", "#DD0000");
            gradStop1Node.SetAttribute("stop-opacity", "0.9");
            gradientNode.AppendChild(gradStop1Node);
            XmlElement gradStop2Node = doc.CreateElement("stop");
            gradStop2Node.SetAttribute("offset", "1");
            gradStop2Node.SetAttribute("stop-color", "#00DD00");
            gradStop2Node.SetAttribute("stop-opacity", "0.5");
            gradientNode.AppendChild(gradStop2Node);

            doc.DocumentElement.LastChild.AppendChild(gradientNode);
		    /* </defs> */

            // create white background
            XmlElement backgroundGroup = doc.CreateElement("g");
            backgroundGroup.SetAttribute("stroke", "black");
            backgroundGroup.SetAttribute("stroke-width", "0");
            backgroundGroup.SetAttribute("fill", "#FFFFFF");
            backgroundGroup.SetAttribute("shape-rendering", "crispEdges");
            XmlElement bg = doc.CreateElement("rect");
            bg.SetAttribute("id", "graphWhiteRectangleNode");
            bg.SetAttribute("x", "0");
            bg.SetAttribute("y", "0");
            bg.SetAttribute("width", "4320");
            bg.SetAttribute("height", "3240");
            backgroundGroup.AppendChild(bg);
            doc.DocumentElement.AppendChild(backgroundGroup);

            // create trace fill (2-part path elements)
            XmlElement traceFillGroup = doc.CreateElement("g");
            StreamWriter out_file = new StreamWriter(path + ".csv");
            // print csv header
            out_file.Write("frame, fps, time\n");

            // generate black line as time graphic
            String trace_path = "";
            if (br->size() > run && (br->at(run))->data.size() > 9)
            {
                // convert run time and maximal fps to diagram units
                float x_units_per_second = (float)(3700.0 / bench_time);
                float y_units_per_fps = (float)(2260.0 / max_fps);
                traceFillGroup.SetAttribute("id", "traceFillGroupNode");
                traceFillGroup.SetAttribute("stroke", "#000080");
                traceFillGroup.SetAttribute("fill", "url(#GradientRedGreen)");
                traceFillGroup.SetAttribute("stroke-width", "1");
                XmlElement traceFillPath = doc.CreateElement("path");
                float elapsed_time = 0;
                uint i;
                for (i = 3; i < (br->at(run))->data.size()-3; i++)
                {
                    // calculate frames length in seconds
                    double frame_time = (float)br->at(run)->data.at(i) / 1000000.0;
                    float instant_fps = (float)(1 / frame_time);
                    if (i == 3)
                    {
                        trace_path += (" M 400 " + Convert.ToString((float)(2720 - instant_fps * y_units_per_fps), CultureInfo.InvariantCulture) + " L ");
                    }
                    else
                    {
                        // calculate total run time as seconds since start of run to frame time
                        elapsed_time = (float)(elapsed_time + frame_time);
                        trace_path += (Convert.ToString((float)(elapsed_time * x_units_per_second + 400), CultureInfo.InvariantCulture) + " " + Convert.ToString((float)(2720 - instant_fps * y_units_per_fps), CultureInfo.InvariantCulture) + " ");
                    }
                    // save frame to file
                    out_file.Write(Convert.ToString(i-3) + ", " + Convert.ToString(instant_fps, CultureInfo.InvariantCulture) + ", " + Convert.ToString(elapsed_time, CultureInfo.InvariantCulture) + "\n");
                }
                trace_path += "4100 2720 400 2720 z ";
            
                traceFillPath.SetAttribute("d",trace_path);
                traceFillPath.SetAttribute("fill", "url(#GradientRedGreen)");
                traceFillGroup.AppendChild(traceFillPath);
            }
            out_file.Flush();
            out_file.Close();


            // calculating X axe properties
            byte font_size = 80;
            if (bench_time > 99.0f)
            {
                font_size = 50;
            }
            float x_step_in_pixels = (float)(3700.0 / (bench_time / 5.0));
            float x_pos_in_pixels = 400; 
            String x_pins = "";
            String x_grid_lines_path = "";
            XmlElement xGroup = doc.CreateElement("g");
            xGroup.SetAttribute("id", "xAxisNumbersGroupNode");
            xGroup.SetAttribute("font-family", "Times New Roman");
            xGroup.SetAttribute("font-size", Convert.ToString(font_size));
            xGroup.SetAttribute("text-anchor", "middle");
            uint total_sec = 0;
            do
            {
                XmlElement xText = doc.CreateElement("text");
                xText.SetAttribute("x", Convert.ToString(x_pos_in_pixels, CultureInfo.InvariantCulture));
                xText.SetAttribute("y", "2853");
                xText.AppendChild(doc.CreateTextNode(Convert.ToString(total_sec)));
                xGroup.AppendChild(xText);

                x_grid_lines_path += (create_svg_line(x_pos_in_pixels,460 ,x_pos_in_pixels ,2720 ));
                x_pins += (create_svg_line (
                            x_pos_in_pixels, 2770,
                            x_pos_in_pixels,2720 
                            ));
                // increase by modulus
                x_pos_in_pixels+=x_step_in_pixels;
                total_sec += 5;
            }while(x_pos_in_pixels<4100);
            
            // X axe grid element
            XmlElement xGridLinesPath = doc.CreateElement("path");
            xGridLinesPath.SetAttribute("id", "xGridLinesPathNode");
            xGridLinesPath.SetAttribute("fill", "none");
            xGridLinesPath.SetAttribute("stroke", "#C0C0FF");
            xGridLinesPath.SetAttribute("stroke-width", "5");
            xGridLinesPath.SetAttribute("d", x_grid_lines_path);
            doc.DocumentElement.AppendChild(xGridLinesPath);
            // X axe pins
            XmlElement xAxisPins = doc.CreateElement("path");
            xAxisPins.SetAttribute("id", "xAxisPinsPathNode");
            xAxisPins.SetAttribute("fill", "none");
            xAxisPins.SetAttribute("stroke", "#000000");
            xAxisPins.SetAttribute("stroke-width", "7");
            xAxisPins.SetAttribute("d", x_pins);
            doc.DocumentElement.AppendChild(xAxisPins);
            doc.DocumentElement.AppendChild(xGroup);

            // converting maximum of 10's of TPS to broad diagram units
            float y_step_in_pixels = (float)(-2260.0 / (max_fps / 10.0));
            // calculating Y axe properties
            float y_pos_in_pixels = 2720; 
            String y_pins = "";
            String y_grid_lines_path = "";
            XmlElement yGroup = doc.CreateElement("g");
            yGroup.SetAttribute("id", "yAxisNumbersGroupNode");
            yGroup.SetAttribute("font-family", "Times New Roman");
            yGroup.SetAttribute("font-size", "80");
            yGroup.SetAttribute("text-anchor", "end");
            uint total_fps = 0;
            do
            {
                XmlElement yText = doc.CreateElement("text");
                yText.SetAttribute("x", "335");
                yText.SetAttribute("y", Convert.ToString(y_pos_in_pixels + 15, CultureInfo.InvariantCulture));
                yText.AppendChild(doc.CreateTextNode(Convert.ToString(total_fps)));
                yGroup.AppendChild(yText);

                y_grid_lines_path +=(create_svg_line
                            (400,y_pos_in_pixels ,4100 ,y_pos_in_pixels));
                y_pins += (create_svg_line
                            (400,y_pos_in_pixels ,350 ,y_pos_in_pixels));
                // increase by modulus
                y_pos_in_pixels+=y_step_in_pixels;
                total_fps += 10;
            }while(y_pos_in_pixels>460);
            
            // Y axe grid element
            XmlElement yGridLinesPath = doc.CreateElement("path");
            yGridLinesPath.SetAttribute("id", "yGridLinesPathNode");
            yGridLinesPath.SetAttribute("fill", "none");
            yGridLinesPath.SetAttribute("stroke", "#C0C0FF");
            yGridLinesPath.SetAttribute("stroke-width", "5");
            yGridLinesPath.SetAttribute("d", y_grid_lines_path);
            doc.DocumentElement.AppendChild(yGridLinesPath);
            // Y axe pins
            XmlElement yAxisPins = doc.CreateElement("path");
            yAxisPins.SetAttribute("id", "yAxisPinsPathNode");
            yAxisPins.SetAttribute("fill", "none");
            yAxisPins.SetAttribute("stroke", "#000000");
            yAxisPins.SetAttribute("stroke-width", "7");
            yAxisPins.SetAttribute("d", y_pins);
            doc.DocumentElement.AppendChild(yAxisPins);
            doc.DocumentElement.AppendChild(yGroup);

            // Title text (top)
            XmlElement titleGroup = doc.CreateElement("g");
            titleGroup.SetAttribute("fill", "#000080");
            titleGroup.SetAttribute("font-family", "Arial");
            titleGroup.SetAttribute("font-weight", "bold");
            titleGroup.SetAttribute("font-size", "120");
            titleGroup.SetAttribute("text-anchor", "middle");
            XmlElement titleText = doc.CreateElement("text");
            titleText.SetAttribute("id", "titleTextNode");
            titleText.SetAttribute("x", "2160");
            titleText.SetAttribute("y", "256");
            titleText.SetAttribute("text-decoration", "underline");
            titleText.AppendChild(doc.CreateTextNode("METRO 2033 FRAMERATE (" + bp._name + ", Run " + Convert.ToString(run) +")"));
            titleGroup.AppendChild(titleText);
            // append to document
            doc.DocumentElement.AppendChild(titleGroup);
            // X axe label (bottom)
            XmlElement xLabelGroup = doc.CreateElement("g");
            xLabelGroup.SetAttribute("fill", "#000080");
            xLabelGroup.SetAttribute("font-family", "Arial");
            xLabelGroup.SetAttribute("font-weight", "bold");
            xLabelGroup.SetAttribute("font-size", "100");
            xLabelGroup.SetAttribute("text-anchor", "middle");
            XmlElement xLabelText = doc.CreateElement("text");
            xLabelText.SetAttribute("id", "xAxisLabelTextNode");
            xLabelText.SetAttribute("x", "2160");
            xLabelText.SetAttribute("y", "2993");
            xLabelText.SetAttribute("text-decoration", "underline");
            xLabelText.AppendChild(doc.CreateTextNode("Time (sec)"));
            xLabelGroup.AppendChild(xLabelText);
            // append to document
            doc.DocumentElement.AppendChild(xLabelGroup);
            // Y axe label (left)
            XmlElement yLabelGroup = doc.CreateElement("g");
            yLabelGroup.SetAttribute("fill", "#000080");
            yLabelGroup.SetAttribute("font-family", "Arial");
            yLabelGroup.SetAttribute("font-weight", "bold");
            yLabelGroup.SetAttribute("font-size", "100");
            yLabelGroup.SetAttribute("text-anchor", "middle");
            XmlElement yLabelText = doc.CreateElement("text");
            yLabelText.SetAttribute("id", "yAxisLabelTextNode");
            yLabelText.SetAttribute("x", "175");
            yLabelText.SetAttribute("y", "1620");
            yLabelText.SetAttribute("text-decoration", "underline");
            yLabelText.SetAttribute("transform", "rotate(-90,175,1620)");
            yLabelText.AppendChild(doc.CreateTextNode("FPS"));
            yLabelGroup.AppendChild(yLabelText);
            // append to document
            doc.DocumentElement.AppendChild(yLabelGroup);

            // append generated fill trace (after axes have been calculated)
            doc.DocumentElement.AppendChild(traceFillGroup);
            // create trace group (set of path elements each composed of 2 points)
            XmlElement traceGroup = doc.CreateElement("g");
            traceGroup.SetAttribute("id", "traceGroupNode");
            traceGroup.SetAttribute("stroke", "#000000");
            traceGroup.SetAttribute("stroke-width", "3");
            traceGroup.SetAttribute("stroke-linejoin", "round");
            traceGroup.SetAttribute("stroke-linecap", "round");
            traceGroup.SetAttribute("fill", "none");
            XmlElement trace = doc.CreateElement("path");
            trace.SetAttribute("d", trace_path);
            trace.SetAttribute("stroke", "#000000");
            traceGroup.AppendChild(trace);
            // append to document
            doc.DocumentElement.AppendChild(traceGroup);
            // create legend text group
            XmlElement legendGroup = doc.CreateElement("g");
            legendGroup.SetAttribute("id", "legendGroupNode");
            legendGroup.SetAttribute("fill", "#000000");
            legendGroup.SetAttribute("font-family", "Arial");
            legendGroup.SetAttribute("font-weight", "bold");
            legendGroup.SetAttribute("font-size", "100");
            legendGroup.SetAttribute("text-anchor", "left");
            legendGroup.SetAttribute("stroke-width", "40");
            doc.DocumentElement.AppendChild(legendGroup);
            // create legend group axes 
            XmlElement legendOut = doc.CreateElement("path");
            legendOut.SetAttribute("shape-rendering", "crispEdges");
            legendOut.SetAttribute("fill", "none");
            legendOut.SetAttribute("stroke", "#000000");
            legendOut.SetAttribute("stroke-width", "12");
            legendOut.SetAttribute("d", create_svg_line(400,405,400,2775)+create_svg_line(345,2720,4155,2720));
            doc.DocumentElement.AppendChild(legendOut);

            // print and save generated SVG
            doc.Save(path + ".svg");
            /*
             * FIN: create in-document SVG
             */
        }

		private String create_html_header()
		{
            return "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">" +
                "<html xmlns=\"http://www.w3.org/1999/xhtml\">" +
				"<head>" +
				"<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />" +
				"<title>Metro 2033 Benchmark Results</title>" +
				"<style type=\"text/css\">" +
				"body {font: 100% Verdana, Arial, Helvetica, sans-serif; background: url(report_background.jpg) #000000 no-repeat center top; margin: 0; padding: 0; text-align: center; color: #FFF; }" +
				".centeredcolumn #container {width: 1004px; margin: 0 auto; padding-top: 140px; text-align: left; }" +
				".centeredcolumn #content {padding-top: 10px; padding-right: 100px; padding-bottom: 0; padding-left: 20px; }" +
				"table.sample {border-width: 0px; border-spacing:; border-style: none; border-color: black; border-collapse: collapse; background-color: black; margin-left:auto; margin-right:auto; text-align:center; }" +
				"table.sample th {border-width: 2px; padding: 7px; border-style: solid; border-color: black; background-color: white; -moz-border-radius:; }" +
				"table.sample td {border-width: 2px; padding: 7px; border-style: solid; border-color: black; background-color: white; -moz-border-radius:; text-align:left; }" +
				"</style>"+
				"</head>";
		}
		
		private unsafe String create_html_preset_report(bench_params bp,benchmarks_results *br,String dir)
		{    
            ushort api = bp._dx_api;
            String dof_setting;
            String resolution_setting;
            String api_setting;
            String antialiasing_setting;

            if (api > 1)
            {
                if (bp._dof)
                {
                    dof_setting = "Enabled";
                }
                else
                {
                    dof_setting = "Disabled";
                }
            }
            else
            {
                dof_setting = "Not supported";
            }
            String tesselation_setting;
            if (api > 1)
            {
                if (bp._tesselation)
                {
                    tesselation_setting = "Enabled; ";
                }
                else
                {
                    tesselation_setting = "Disabled; ";
                }
            }
            else
            {
                tesselation_setting = "Not supported; ";
            }
            String physx_setting;
            if (bp._physx)
            {
                physx_setting = "Enabled; ";
            }
            else
            {
                physx_setting = "Disabled; ";
            }
            if (api > 0)
            {
                antialiasing_setting = cbAntialiasing.Items[bp._antialiasing].ToString();
                
            }
            else
            {
                antialiasing_setting = cbAntialiasing.Items[0].ToString();
            }
            if (cbDirectX.Items.Count > api)
            {
                api_setting = cbDirectX.Items[api].ToString();
            } else
			{
                api_setting = cbDirectX.Items[cbDirectX.Items.Count - 1].ToString();
			}
            if (cbResolution.Items.Count > (int)bp._resolution._res_index)
            {
                resolution_setting = cbResolution.Items[(int)bp._resolution._res_index].ToString();
            }
			else
			{
                resolution_setting = cbResolution.Items[cbResolution.Items.Count - 1].ToString();
			}
			DateTime date = DateTime.Now;

			return 
                "<body class=\"centeredcolumn\">"+
				"<div id=\"container\">"+
				"<div id=\"content\">"+
				"<table class=\"sample\">"+
				"<tr style=\"color: White;\">"+
				"<td style=\"width: 100%; background-color: #121212;\" id=\"benchmarkRunTableTitle\" colspan=\"2\" rowspan=\"1\"><big>METRO 2033 BENCHMARK RESULTS</big><br /><big>" + date.ToString() + "</big><br /><big>"+bp._name+"</big><br /><small><hr style=\"width: 100%; height: 2px;\" /><span style=\"font-style: italic;\" id=\"benchmarkRunTableSettings\"><span style=\"font-weight: bold; font-style: italic;\">Options: </span>" +
				"Resolution: " + resolution_setting + "; " +
				"DirectX: " + api_setting + "; " +
				"Quality: " + cbQuality.Items[bp._quality].ToString() + "; " +
				"Antialiasing: " + antialiasing_setting + "; " +
				"Texture filtering: " + cbTextureFiltering.Items[bp._texture_filtering].ToString() + "; " +
				"Advanced PhysX: " + physx_setting +
				"Tesselation: " + tesselation_setting +
				"DOF: " + dof_setting + "</span></small></td>"+
				"</tr>" + 
                create_html_run_report(bp, br,dir);
		}
		
		private String create_html_footer()
		{
			return
				"</table><br /><hr style=\"width: 100%; height: 2px;\" /><br /></span></p></span><br />© 2010 FENRARO Inc.  Developed by 4A Games.  4A Games Limited and their respective logo are trademarks of 4A Games Limited.  PhysX © 2002-2010 NVIDIA Corporation.  All Rights Reserved.  NVIDIA, the NVIDIA logo, PhysX, the PhysX logo are registered trademarks and/or trademarks of NVIDIA Corporation in the United States and other countries and used under license.  PathEngine and its logo are trademarks of PathEngine.  Facial animations powered by FaceFX © 2002-2009, OC3 Entertainment, Inc. and its licensors.  All rights reserved.  Metro 2033 is based on a book by Dmitry Glukhovsky.  FENRARO and the FENRARO logo are trademarks and/or registered trademarks of FENRARO Inc.  All rights reserved.  All other trademarks, logos and copyrights are property of their respective owners.<br />" +
                "</div>" +
                "</div>" +
				"</body>" +
				"</html>";
		}
		
		private float fps_float(uint frames,uint time)
		{
			// frames per second from time in microseconds
			return (float)(((float)frames)/((float)(time)/1000000.0));
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(benchmark_window));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRunBenchmark = new System.Windows.Forms.Button();
            this.grpPresets = new System.Windows.Forms.GroupBox();
            this.chkSaveOnExit = new System.Windows.Forms.CheckBox();
            this.chkLoadLast = new System.Windows.Forms.CheckBox();
            this.btnDeletePreset = new System.Windows.Forms.Button();
            this.btnClonePreset = new System.Windows.Forms.Button();
            this.btnSavePreset = new System.Windows.Forms.Button();
            this.btnOpenPreset = new System.Windows.Forms.Button();
            this.btnNewPreset = new System.Windows.Forms.Button();
            this.lbPresets = new System.Windows.Forms.ListBox();
            this.pbReportBackground = new System.Windows.Forms.PictureBox();
            this.grpParams = new System.Windows.Forms.GroupBox();
            this.grpAdditional = new System.Windows.Forms.GroupBox();
            this.numRuns = new System.Windows.Forms.NumericUpDown();
            this.cbScene = new System.Windows.Forms.ComboBox();
            this.lblRuns = new System.Windows.Forms.Label();
            this.lblScene = new System.Windows.Forms.Label();
            this.grpDirectX11 = new System.Windows.Forms.GroupBox();
            this.chkDOF = new System.Windows.Forms.CheckBox();
            this.chkTesselation = new System.Windows.Forms.CheckBox();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.chkPhysX = new System.Windows.Forms.CheckBox();
            this.lblResolution = new System.Windows.Forms.Label();
            this.lblAntialiasing = new System.Windows.Forms.Label();
            this.cbQuality = new System.Windows.Forms.ComboBox();
            this.lblQuality = new System.Windows.Forms.Label();
            this.cbAntialiasing = new System.Windows.Forms.ComboBox();
            this.cbResolution = new System.Windows.Forms.ComboBox();
            this.cbTextureFiltering = new System.Windows.Forms.ComboBox();
            this.lblTextureFiltering = new System.Windows.Forms.Label();
            this.cbDirectX = new System.Windows.Forms.ComboBox();
            this.lblDirectX = new System.Windows.Forms.Label();
            this.grpDescription = new System.Windows.Forms.GroupBox();
            this.lblVolumetricTexturingDesc = new System.Windows.Forms.Label();
            this.lblGeometricDetailDesc = new System.Windows.Forms.Label();
            this.lblAnalyticalAntiAliasingDesc = new System.Windows.Forms.Label();
            this.lblLightMaterialInteractionDesc = new System.Windows.Forms.Label();
            this.lblShadowFilteringDesc = new System.Windows.Forms.Label();
            this.lblShadowResolutionDesc = new System.Windows.Forms.Label();
            this.lblParallaxMappingDesc = new System.Windows.Forms.Label();
            this.lblSoftParticlesDesc = new System.Windows.Forms.Label();
            this.lblImagePostProcessingDesc = new System.Windows.Forms.Label();
            this.lblBumpMappingDesc = new System.Windows.Forms.Label();
            this.lblAmbientOcclusionDesc = new System.Windows.Forms.Label();
            this.lblSkinShadingDesc = new System.Windows.Forms.Label();
            this.lblDetailTexturingDesc = new System.Windows.Forms.Label();
            this.lblMotionBlurDesc = new System.Windows.Forms.Label();
            this.lblVolumetricTexturing = new System.Windows.Forms.Label();
            this.lblAnalyticalAntiAliasing = new System.Windows.Forms.Label();
            this.lblGeometricDetail = new System.Windows.Forms.Label();
            this.lblShadowFiltering = new System.Windows.Forms.Label();
            this.lblLightMaterialInteraction = new System.Windows.Forms.Label();
            this.lblParallaxMapping = new System.Windows.Forms.Label();
            this.lblShadowResolution = new System.Windows.Forms.Label();
            this.lblImagePostProcessing = new System.Windows.Forms.Label();
            this.lblSoftParticles = new System.Windows.Forms.Label();
            this.lblAmbientOcclusion = new System.Windows.Forms.Label();
            this.lblBumpMapping = new System.Windows.Forms.Label();
            this.lblDetailTexturing = new System.Windows.Forms.Label();
            this.lblSkinShading = new System.Windows.Forms.Label();
            this.lblMotionBlur = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.pbBenchLogo = new System.Windows.Forms.PictureBox();
            this.ttButtons = new System.Windows.Forms.ToolTip(this.components);
            this.grpPresets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbReportBackground)).BeginInit();
            this.grpParams.SuspendLayout();
            this.grpAdditional.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.numRuns).BeginInit();
            this.grpDirectX11.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.grpDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBenchLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(658, 449);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(105, 29);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRunBenchmark
            // 
            this.btnRunBenchmark.Location = new System.Drawing.Point(547, 449);
            this.btnRunBenchmark.Name = "btnRunBenchmark";
            this.btnRunBenchmark.Size = new System.Drawing.Size(105, 29);
            this.btnRunBenchmark.TabIndex = 5;
            this.btnRunBenchmark.Text = "Run Benchmark";
            this.btnRunBenchmark.UseVisualStyleBackColor = true;
            this.btnRunBenchmark.Click += new System.EventHandler(this.btnRunBenchmark_Click);
            // 
            // grpPresets
            // 
            this.grpPresets.Controls.Add(this.chkSaveOnExit);
            this.grpPresets.Controls.Add(this.chkLoadLast);
            this.grpPresets.Controls.Add(this.btnDeletePreset);
            this.grpPresets.Controls.Add(this.btnClonePreset);
            this.grpPresets.Controls.Add(this.btnSavePreset);
            this.grpPresets.Controls.Add(this.btnOpenPreset);
            this.grpPresets.Controls.Add(this.btnNewPreset);
            this.grpPresets.Controls.Add(this.lbPresets);
            this.grpPresets.Location = new System.Drawing.Point(130, 12);
            this.grpPresets.Name = "grpPresets";
            this.grpPresets.Size = new System.Drawing.Size(263, 432);
            this.grpPresets.TabIndex = 0;
            this.grpPresets.TabStop = false;
            this.grpPresets.Text = "Presets";
            // 
            // chkSaveOnExit
            // 
            this.chkSaveOnExit.AutoSize = true;
            this.chkSaveOnExit.Location = new System.Drawing.Point(6, 410);
            this.chkSaveOnExit.Name = "chkSaveOnExit";
            this.chkSaveOnExit.Size = new System.Drawing.Size(225, 17);
            this.chkSaveOnExit.TabIndex = 7;
            this.chkSaveOnExit.Text = "Automatically save changed preset on exit";
            this.chkSaveOnExit.UseVisualStyleBackColor = true;
            this.chkSaveOnExit.CheckedChanged += new System.EventHandler(this.chkSaveOnExit_CheckedChanged);
            // 
            // chkLoadLast
            // 
            this.chkLoadLast.AutoSize = true;
            this.chkLoadLast.Location = new System.Drawing.Point(6, 393);
            this.chkLoadLast.Name = "chkLoadLast";
            this.chkLoadLast.Size = new System.Drawing.Size(144, 17);
            this.chkLoadLast.TabIndex = 6;
            this.chkLoadLast.Text = "Load last presets on start";
            this.chkLoadLast.UseVisualStyleBackColor = true;
            this.chkLoadLast.CheckedChanged += new System.EventHandler(this.chkLoadLast_CheckedChanged);
            // 
            // btnDeletePreset
            // 
            this.btnDeletePreset.Image = ((System.Drawing.Image)(resources.GetObject("btnDeletePreset.Image")));
            this.btnDeletePreset.Location = new System.Drawing.Point(223, 171);
            this.btnDeletePreset.Name = "btnDeletePreset";
            this.btnDeletePreset.Size = new System.Drawing.Size(32, 32);
            this.btnDeletePreset.TabIndex = 5;
            this.ttButtons.SetToolTip(this.btnDeletePreset, "Delete selected preset");
            this.btnDeletePreset.UseVisualStyleBackColor = true;
            this.btnDeletePreset.Click += new System.EventHandler(this.btnDeletePreset_Click);
            // 
            // btnClonePreset
            // 
            this.btnClonePreset.Image = ((System.Drawing.Image)(resources.GetObject("btnClonePreset.Image")));
            this.btnClonePreset.Location = new System.Drawing.Point(223, 133);
            this.btnClonePreset.Name = "btnClonePreset";
            this.btnClonePreset.Size = new System.Drawing.Size(32, 32);
            this.btnClonePreset.TabIndex = 4;
            this.ttButtons.SetToolTip(this.btnClonePreset, "Clone selected preset");
            this.btnClonePreset.UseVisualStyleBackColor = true;
            this.btnClonePreset.Click += new System.EventHandler(this.btnClonePreset_Click);
            // 
            // btnSavePreset
            // 
            this.btnSavePreset.Image = ((System.Drawing.Image)(resources.GetObject("btnSavePreset.Image")));
            this.btnSavePreset.Location = new System.Drawing.Point(223, 95);
            this.btnSavePreset.Name = "btnSavePreset";
            this.btnSavePreset.Size = new System.Drawing.Size(32, 32);
            this.btnSavePreset.TabIndex = 3;
            this.ttButtons.SetToolTip(this.btnSavePreset, "Save selected preset");
            this.btnSavePreset.UseVisualStyleBackColor = true;
            this.btnSavePreset.Click += new System.EventHandler(this.btnSavePreset_Click);
            // 
            // btnOpenPreset
            // 
            this.btnOpenPreset.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenPreset.Image")));
            this.btnOpenPreset.Location = new System.Drawing.Point(223, 57);
            this.btnOpenPreset.Name = "btnOpenPreset";
            this.btnOpenPreset.Size = new System.Drawing.Size(32, 32);
            this.btnOpenPreset.TabIndex = 2;
            this.ttButtons.SetToolTip(this.btnOpenPreset, "Open saved preset");
            this.btnOpenPreset.UseVisualStyleBackColor = true;
            this.btnOpenPreset.Click += new System.EventHandler(this.btnOpenPreset_Click);
            // 
            // btnNewPreset
            // 
            this.btnNewPreset.Image = ((System.Drawing.Image)(resources.GetObject("btnNewPreset.Image")));
            this.btnNewPreset.Location = new System.Drawing.Point(223, 19);
            this.btnNewPreset.Name = "btnNewPreset";
            this.btnNewPreset.Size = new System.Drawing.Size(32, 32);
            this.btnNewPreset.TabIndex = 1;
            this.ttButtons.SetToolTip(this.btnNewPreset, "Create new preset");
            this.btnNewPreset.UseVisualStyleBackColor = true;
            this.btnNewPreset.Click += new System.EventHandler(this.btnNewPreset_Click);
            // 
            // lbPresets
            // 
            this.lbPresets.FormattingEnabled = true;
            this.lbPresets.Location = new System.Drawing.Point(6, 19);
            this.lbPresets.Name = "lbPresets";
            this.lbPresets.Size = new System.Drawing.Size(211, 368);
            this.lbPresets.TabIndex = 0;
            this.lbPresets.SelectedIndexChanged += new System.EventHandler(this.lbPresets_SelectedIndexChanged);
            // 
            // pbReportBackground
            // 
            this.pbReportBackground.Image = ((System.Drawing.Image)(resources.GetObject("pbReportBackground.Image")));
            this.pbReportBackground.Location = new System.Drawing.Point(12, 469);
            this.pbReportBackground.Name = "pbReportBackground";
            this.pbReportBackground.Size = new System.Drawing.Size(9, 9);
            this.pbReportBackground.TabIndex = 8;
            this.pbReportBackground.TabStop = false;
            this.pbReportBackground.Visible = false;
            // 
            // grpParams
            // 
            this.grpParams.Controls.Add(this.grpAdditional);
            this.grpParams.Controls.Add(this.grpDirectX11);
            this.grpParams.Controls.Add(this.grpGeneral);
            this.grpParams.Controls.Add(this.grpDescription);
            this.grpParams.Location = new System.Drawing.Point(399, 12);
            this.grpParams.Name = "grpParams";
            this.grpParams.Size = new System.Drawing.Size(364, 431);
            this.grpParams.TabIndex = 1;
            this.grpParams.TabStop = false;
            this.grpParams.Text = "Options";
            // 
            // grpAdditional
            // 
            this.grpAdditional.Controls.Add(this.numRuns);
            this.grpAdditional.Controls.Add(this.cbScene);
            this.grpAdditional.Controls.Add(this.lblRuns);
            this.grpAdditional.Controls.Add(this.lblScene);
            this.grpAdditional.Location = new System.Drawing.Point(237, 86);
            this.grpAdditional.Name = "grpAdditional";
            this.grpAdditional.Size = new System.Drawing.Size(121, 109);
            this.grpAdditional.TabIndex = 5;
            this.grpAdditional.TabStop = false;
            this.grpAdditional.Text = "Additional";
            // 
            // numRuns
            // 
            this.numRuns.Location = new System.Drawing.Point(78, 63);
            this.numRuns.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numRuns.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRuns.Name = "numRuns";
            this.numRuns.Size = new System.Drawing.Size(37, 20);
            this.numRuns.TabIndex = 2;
            this.numRuns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numRuns.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numRuns.ValueChanged += new System.EventHandler(this.numRuns_ValueChanged);
            // 
            // cbScene
            // 
            this.cbScene.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScene.Location = new System.Drawing.Point(12, 33);
            this.cbScene.Name = "cbScene";
            this.cbScene.Size = new System.Drawing.Size(103, 21);
            this.cbScene.TabIndex = 1;
            this.cbScene.SelectedIndexChanged += new System.EventHandler(this.cbScene_SelectedIndexChanged);
            // 
            // lblRuns
            // 
            this.lblRuns.AutoSize = true;
            this.lblRuns.Location = new System.Drawing.Point(9, 66);
            this.lblRuns.Name = "lblRuns";
            this.lblRuns.Size = new System.Drawing.Size(62, 13);
            this.lblRuns.TabIndex = 0;
            this.lblRuns.Text = "Runs (1-99)";
            // 
            // lblScene
            // 
            this.lblScene.AutoSize = true;
            this.lblScene.Location = new System.Drawing.Point(9, 17);
            this.lblScene.Name = "lblScene";
            this.lblScene.Size = new System.Drawing.Size(38, 13);
            this.lblScene.TabIndex = 0;
            this.lblScene.Text = "Scene";
            // 
            // grpDirectX11
            // 
            this.grpDirectX11.Controls.Add(this.chkDOF);
            this.grpDirectX11.Controls.Add(this.chkTesselation);
            this.grpDirectX11.Location = new System.Drawing.Point(237, 19);
            this.grpDirectX11.Name = "grpDirectX11";
            this.grpDirectX11.Size = new System.Drawing.Size(120, 61);
            this.grpDirectX11.TabIndex = 3;
            this.grpDirectX11.TabStop = false;
            this.grpDirectX11.Text = "DirectX 11";
            // 
            // chkDOF
            // 
            this.chkDOF.AutoSize = true;
            this.chkDOF.Location = new System.Drawing.Point(15, 38);
            this.chkDOF.Name = "chkDOF";
            this.chkDOF.Size = new System.Drawing.Size(48, 17);
            this.chkDOF.TabIndex = 1;
            this.chkDOF.Text = "DOF";
            this.chkDOF.UseVisualStyleBackColor = true;
            this.chkDOF.CheckedChanged += new System.EventHandler(this.chkDOF_CheckedChanged);
            // 
            // chkTesselation
            // 
            this.chkTesselation.AutoSize = true;
            this.chkTesselation.Location = new System.Drawing.Point(15, 22);
            this.chkTesselation.Name = "chkTesselation";
            this.chkTesselation.Size = new System.Drawing.Size(80, 17);
            this.chkTesselation.TabIndex = 0;
            this.chkTesselation.Text = "Tesselation";
            this.chkTesselation.UseVisualStyleBackColor = true;
            this.chkTesselation.CheckedChanged += new System.EventHandler(this.chkTesselation_CheckedChanged);
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.chkPhysX);
            this.grpGeneral.Controls.Add(this.lblResolution);
            this.grpGeneral.Controls.Add(this.lblAntialiasing);
            this.grpGeneral.Controls.Add(this.cbQuality);
            this.grpGeneral.Controls.Add(this.lblQuality);
            this.grpGeneral.Controls.Add(this.cbAntialiasing);
            this.grpGeneral.Controls.Add(this.cbResolution);
            this.grpGeneral.Controls.Add(this.cbTextureFiltering);
            this.grpGeneral.Controls.Add(this.lblTextureFiltering);
            this.grpGeneral.Controls.Add(this.cbDirectX);
            this.grpGeneral.Controls.Add(this.lblDirectX);
            this.grpGeneral.Location = new System.Drawing.Point(6, 19);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(225, 176);
            this.grpGeneral.TabIndex = 2;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // chkPhysX
            // 
            this.chkPhysX.AutoSize = true;
            this.chkPhysX.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPhysX.Location = new System.Drawing.Point(8, 153);
            this.chkPhysX.Name = "chkPhysX";
            this.chkPhysX.Size = new System.Drawing.Size(142, 17);
            this.chkPhysX.TabIndex = 17;
            this.chkPhysX.Text = "Enable advanced PhysX";
            this.chkPhysX.UseVisualStyleBackColor = true;
            this.chkPhysX.CheckedChanged += new System.EventHandler(this.chkPhysX_CheckedChanged);
            // 
            // lblResolution
            // 
            this.lblResolution.AutoSize = true;
            this.lblResolution.Location = new System.Drawing.Point(8, 48);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(57, 13);
            this.lblResolution.TabIndex = 16;
            this.lblResolution.Text = "Resolution";
            // 
            // lblAntialiasing
            // 
            this.lblAntialiasing.AutoSize = true;
            this.lblAntialiasing.Location = new System.Drawing.Point(8, 102);
            this.lblAntialiasing.Name = "lblAntialiasing";
            this.lblAntialiasing.Size = new System.Drawing.Size(60, 13);
            this.lblAntialiasing.TabIndex = 15;
            this.lblAntialiasing.Text = "Antialiasing";
            // 
            // cbQuality
            // 
            this.cbQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQuality.FormattingEnabled = true;
            this.cbQuality.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High",
            "Very High"});
            this.cbQuality.Location = new System.Drawing.Point(93, 72);
            this.cbQuality.Name = "cbQuality";
            this.cbQuality.Size = new System.Drawing.Size(126, 21);
            this.cbQuality.TabIndex = 2;
            this.cbQuality.SelectedIndexChanged += new System.EventHandler(this.cbQuality_SelectedIndexChanged);
            // 
            // lblQuality
            // 
            this.lblQuality.AutoSize = true;
            this.lblQuality.Location = new System.Drawing.Point(8, 75);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(39, 13);
            this.lblQuality.TabIndex = 13;
            this.lblQuality.Text = "Quality";
            // 
            // cbAntialiasing
            // 
            this.cbAntialiasing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAntialiasing.FormattingEnabled = true;
            this.cbAntialiasing.Items.AddRange(new object[] {
            "AAA",
            "MSAA 4X"});
            this.cbAntialiasing.Location = new System.Drawing.Point(93, 99);
            this.cbAntialiasing.Name = "cbAntialiasing";
            this.cbAntialiasing.Size = new System.Drawing.Size(126, 21);
            this.cbAntialiasing.TabIndex = 3;
            this.cbAntialiasing.SelectedIndexChanged += new System.EventHandler(this.cbAntialiasing_SelectedIndexChanged);
            // 
            // cbResolution
            // 
            this.cbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResolution.FormattingEnabled = true;
            this.cbResolution.Location = new System.Drawing.Point(93, 45);
            this.cbResolution.Name = "cbResolution";
            this.cbResolution.Size = new System.Drawing.Size(126, 21);
            this.cbResolution.TabIndex = 1;
            this.cbResolution.SelectedIndexChanged += new System.EventHandler(this.cbResolution_SelectedIndexChanged);
            // 
            // cbTextureFiltering
            // 
            this.cbTextureFiltering.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTextureFiltering.FormattingEnabled = true;
            this.cbTextureFiltering.Items.AddRange(new object[] {
            "AF 4X",
            "AF 16X"});
            this.cbTextureFiltering.Location = new System.Drawing.Point(93, 126);
            this.cbTextureFiltering.Name = "cbTextureFiltering";
            this.cbTextureFiltering.Size = new System.Drawing.Size(126, 21);
            this.cbTextureFiltering.TabIndex = 4;
            this.cbTextureFiltering.SelectedIndexChanged += new System.EventHandler(this.cbTextureFiltering_SelectedIndexChanged);
            // 
            // lblTextureFiltering
            // 
            this.lblTextureFiltering.AutoSize = true;
            this.lblTextureFiltering.Location = new System.Drawing.Point(8, 129);
            this.lblTextureFiltering.Name = "lblTextureFiltering";
            this.lblTextureFiltering.Size = new System.Drawing.Size(79, 13);
            this.lblTextureFiltering.TabIndex = 14;
            this.lblTextureFiltering.Text = "Texture filtering";
            // 
            // cbDirectX
            // 
            this.cbDirectX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDirectX.FormattingEnabled = true;
            this.cbDirectX.Location = new System.Drawing.Point(93, 19);
            this.cbDirectX.Name = "cbDirectX";
            this.cbDirectX.Size = new System.Drawing.Size(126, 21);
            this.cbDirectX.TabIndex = 0;
            this.cbDirectX.SelectedIndexChanged += new System.EventHandler(this.cbDirectX_SelectedIndexChanged);
            // 
            // lblDirectX
            // 
            this.lblDirectX.AutoSize = true;
            this.lblDirectX.Location = new System.Drawing.Point(8, 22);
            this.lblDirectX.Name = "lblDirectX";
            this.lblDirectX.Size = new System.Drawing.Size(42, 13);
            this.lblDirectX.TabIndex = 10;
            this.lblDirectX.Text = "DirectX";
            // 
            // grpDescription
            // 
            this.grpDescription.Controls.Add(this.lblVolumetricTexturingDesc);
            this.grpDescription.Controls.Add(this.lblGeometricDetailDesc);
            this.grpDescription.Controls.Add(this.lblAnalyticalAntiAliasingDesc);
            this.grpDescription.Controls.Add(this.lblLightMaterialInteractionDesc);
            this.grpDescription.Controls.Add(this.lblShadowFilteringDesc);
            this.grpDescription.Controls.Add(this.lblShadowResolutionDesc);
            this.grpDescription.Controls.Add(this.lblParallaxMappingDesc);
            this.grpDescription.Controls.Add(this.lblSoftParticlesDesc);
            this.grpDescription.Controls.Add(this.lblImagePostProcessingDesc);
            this.grpDescription.Controls.Add(this.lblBumpMappingDesc);
            this.grpDescription.Controls.Add(this.lblAmbientOcclusionDesc);
            this.grpDescription.Controls.Add(this.lblSkinShadingDesc);
            this.grpDescription.Controls.Add(this.lblDetailTexturingDesc);
            this.grpDescription.Controls.Add(this.lblMotionBlurDesc);
            this.grpDescription.Controls.Add(this.lblVolumetricTexturing);
            this.grpDescription.Controls.Add(this.lblAnalyticalAntiAliasing);
            this.grpDescription.Controls.Add(this.lblGeometricDetail);
            this.grpDescription.Controls.Add(this.lblShadowFiltering);
            this.grpDescription.Controls.Add(this.lblLightMaterialInteraction);
            this.grpDescription.Controls.Add(this.lblParallaxMapping);
            this.grpDescription.Controls.Add(this.lblShadowResolution);
            this.grpDescription.Controls.Add(this.lblImagePostProcessing);
            this.grpDescription.Controls.Add(this.lblSoftParticles);
            this.grpDescription.Controls.Add(this.lblAmbientOcclusion);
            this.grpDescription.Controls.Add(this.lblBumpMapping);
            this.grpDescription.Controls.Add(this.lblDetailTexturing);
            this.grpDescription.Controls.Add(this.lblSkinShading);
            this.grpDescription.Controls.Add(this.lblMotionBlur);
            this.grpDescription.Location = new System.Drawing.Point(6, 201);
            this.grpDescription.Name = "grpDescription";
            this.grpDescription.Size = new System.Drawing.Size(352, 224);
            this.grpDescription.TabIndex = 4;
            this.grpDescription.TabStop = false;
            this.grpDescription.Text = "Description";
            // 
            // lblVolumetricTexturingDesc
            // 
            this.lblVolumetricTexturingDesc.AutoSize = true;
            this.lblVolumetricTexturingDesc.Location = new System.Drawing.Point(176, 189);
            this.lblVolumetricTexturingDesc.Name = "lblVolumetricTexturingDesc";
            this.lblVolumetricTexturingDesc.Size = new System.Drawing.Size(35, 13);
            this.lblVolumetricTexturingDesc.TabIndex = 1;
            this.lblVolumetricTexturingDesc.Text = "label2";
            // 
            // lblGeometricDetailDesc
            // 
            this.lblGeometricDetailDesc.AutoSize = true;
            this.lblGeometricDetailDesc.Location = new System.Drawing.Point(176, 98);
            this.lblGeometricDetailDesc.Name = "lblGeometricDetailDesc";
            this.lblGeometricDetailDesc.Size = new System.Drawing.Size(35, 13);
            this.lblGeometricDetailDesc.TabIndex = 1;
            this.lblGeometricDetailDesc.Text = "label2";
            // 
            // lblAnalyticalAntiAliasingDesc
            // 
            this.lblAnalyticalAntiAliasingDesc.AutoSize = true;
            this.lblAnalyticalAntiAliasingDesc.Location = new System.Drawing.Point(176, 176);
            this.lblAnalyticalAntiAliasingDesc.Name = "lblAnalyticalAntiAliasingDesc";
            this.lblAnalyticalAntiAliasingDesc.Size = new System.Drawing.Size(35, 13);
            this.lblAnalyticalAntiAliasingDesc.TabIndex = 1;
            this.lblAnalyticalAntiAliasingDesc.Text = "label2";
            // 
            // lblLightMaterialInteractionDesc
            // 
            this.lblLightMaterialInteractionDesc.AutoSize = true;
            this.lblLightMaterialInteractionDesc.Location = new System.Drawing.Point(176, 85);
            this.lblLightMaterialInteractionDesc.Name = "lblLightMaterialInteractionDesc";
            this.lblLightMaterialInteractionDesc.Size = new System.Drawing.Size(35, 13);
            this.lblLightMaterialInteractionDesc.TabIndex = 1;
            this.lblLightMaterialInteractionDesc.Text = "label2";
            // 
            // lblShadowFilteringDesc
            // 
            this.lblShadowFilteringDesc.AutoSize = true;
            this.lblShadowFilteringDesc.Location = new System.Drawing.Point(176, 163);
            this.lblShadowFilteringDesc.Name = "lblShadowFilteringDesc";
            this.lblShadowFilteringDesc.Size = new System.Drawing.Size(35, 13);
            this.lblShadowFilteringDesc.TabIndex = 1;
            this.lblShadowFilteringDesc.Text = "label2";
            // 
            // lblShadowResolutionDesc
            // 
            this.lblShadowResolutionDesc.AutoSize = true;
            this.lblShadowResolutionDesc.Location = new System.Drawing.Point(176, 72);
            this.lblShadowResolutionDesc.Name = "lblShadowResolutionDesc";
            this.lblShadowResolutionDesc.Size = new System.Drawing.Size(35, 13);
            this.lblShadowResolutionDesc.TabIndex = 1;
            this.lblShadowResolutionDesc.Text = "label2";
            // 
            // lblParallaxMappingDesc
            // 
            this.lblParallaxMappingDesc.AutoSize = true;
            this.lblParallaxMappingDesc.Location = new System.Drawing.Point(176, 150);
            this.lblParallaxMappingDesc.Name = "lblParallaxMappingDesc";
            this.lblParallaxMappingDesc.Size = new System.Drawing.Size(35, 13);
            this.lblParallaxMappingDesc.TabIndex = 1;
            this.lblParallaxMappingDesc.Text = "label2";
            // 
            // lblSoftParticlesDesc
            // 
            this.lblSoftParticlesDesc.AutoSize = true;
            this.lblSoftParticlesDesc.Location = new System.Drawing.Point(176, 59);
            this.lblSoftParticlesDesc.Name = "lblSoftParticlesDesc";
            this.lblSoftParticlesDesc.Size = new System.Drawing.Size(35, 13);
            this.lblSoftParticlesDesc.TabIndex = 1;
            this.lblSoftParticlesDesc.Text = "label2";
            // 
            // lblImagePostProcessingDesc
            // 
            this.lblImagePostProcessingDesc.AutoSize = true;
            this.lblImagePostProcessingDesc.Location = new System.Drawing.Point(176, 137);
            this.lblImagePostProcessingDesc.Name = "lblImagePostProcessingDesc";
            this.lblImagePostProcessingDesc.Size = new System.Drawing.Size(35, 13);
            this.lblImagePostProcessingDesc.TabIndex = 1;
            this.lblImagePostProcessingDesc.Text = "label2";
            // 
            // lblBumpMappingDesc
            // 
            this.lblBumpMappingDesc.AutoSize = true;
            this.lblBumpMappingDesc.Location = new System.Drawing.Point(176, 46);
            this.lblBumpMappingDesc.Name = "lblBumpMappingDesc";
            this.lblBumpMappingDesc.Size = new System.Drawing.Size(35, 13);
            this.lblBumpMappingDesc.TabIndex = 1;
            this.lblBumpMappingDesc.Text = "label2";
            // 
            // lblAmbientOcclusionDesc
            // 
            this.lblAmbientOcclusionDesc.AutoSize = true;
            this.lblAmbientOcclusionDesc.Location = new System.Drawing.Point(176, 124);
            this.lblAmbientOcclusionDesc.Name = "lblAmbientOcclusionDesc";
            this.lblAmbientOcclusionDesc.Size = new System.Drawing.Size(35, 13);
            this.lblAmbientOcclusionDesc.TabIndex = 1;
            this.lblAmbientOcclusionDesc.Text = "label2";
            // 
            // lblSkinShadingDesc
            // 
            this.lblSkinShadingDesc.AutoSize = true;
            this.lblSkinShadingDesc.Location = new System.Drawing.Point(176, 33);
            this.lblSkinShadingDesc.Name = "lblSkinShadingDesc";
            this.lblSkinShadingDesc.Size = new System.Drawing.Size(35, 13);
            this.lblSkinShadingDesc.TabIndex = 1;
            this.lblSkinShadingDesc.Text = "label2";
            // 
            // lblDetailTexturingDesc
            // 
            this.lblDetailTexturingDesc.AutoSize = true;
            this.lblDetailTexturingDesc.Location = new System.Drawing.Point(176, 111);
            this.lblDetailTexturingDesc.Name = "lblDetailTexturingDesc";
            this.lblDetailTexturingDesc.Size = new System.Drawing.Size(35, 13);
            this.lblDetailTexturingDesc.TabIndex = 1;
            this.lblDetailTexturingDesc.Text = "label2";
            // 
            // lblMotionBlurDesc
            // 
            this.lblMotionBlurDesc.AutoSize = true;
            this.lblMotionBlurDesc.Location = new System.Drawing.Point(176, 20);
            this.lblMotionBlurDesc.Name = "lblMotionBlurDesc";
            this.lblMotionBlurDesc.Size = new System.Drawing.Size(35, 13);
            this.lblMotionBlurDesc.TabIndex = 1;
            this.lblMotionBlurDesc.Text = "label2";
            // 
            // lblVolumetricTexturing
            // 
            this.lblVolumetricTexturing.AutoSize = true;
            this.lblVolumetricTexturing.Location = new System.Drawing.Point(11, 189);
            this.lblVolumetricTexturing.Name = "lblVolumetricTexturing";
            this.lblVolumetricTexturing.Size = new System.Drawing.Size(99, 13);
            this.lblVolumetricTexturing.TabIndex = 0;
            this.lblVolumetricTexturing.Text = "Volumetric texturing";
            // 
            // lblAnalyticalAntiAliasing
            // 
            this.lblAnalyticalAntiAliasing.AutoSize = true;
            this.lblAnalyticalAntiAliasing.Location = new System.Drawing.Point(11, 176);
            this.lblAnalyticalAntiAliasing.Name = "lblAnalyticalAntiAliasing";
            this.lblAnalyticalAntiAliasing.Size = new System.Drawing.Size(110, 13);
            this.lblAnalyticalAntiAliasing.TabIndex = 0;
            this.lblAnalyticalAntiAliasing.Text = "Analytical anti-aliasing";
            // 
            // lblGeometricDetail
            // 
            this.lblGeometricDetail.AutoSize = true;
            this.lblGeometricDetail.Location = new System.Drawing.Point(11, 98);
            this.lblGeometricDetail.Name = "lblGeometricDetail";
            this.lblGeometricDetail.Size = new System.Drawing.Size(83, 13);
            this.lblGeometricDetail.TabIndex = 0;
            this.lblGeometricDetail.Text = "Geometric detail";
            // 
            // lblShadowFiltering
            // 
            this.lblShadowFiltering.AutoSize = true;
            this.lblShadowFiltering.Location = new System.Drawing.Point(11, 163);
            this.lblShadowFiltering.Name = "lblShadowFiltering";
            this.lblShadowFiltering.Size = new System.Drawing.Size(82, 13);
            this.lblShadowFiltering.TabIndex = 0;
            this.lblShadowFiltering.Text = "Shadow filtering";
            // 
            // lblLightMaterialInteraction
            // 
            this.lblLightMaterialInteraction.AutoSize = true;
            this.lblLightMaterialInteraction.Location = new System.Drawing.Point(11, 85);
            this.lblLightMaterialInteraction.Name = "lblLightMaterialInteraction";
            this.lblLightMaterialInteraction.Size = new System.Drawing.Size(121, 13);
            this.lblLightMaterialInteraction.TabIndex = 0;
            this.lblLightMaterialInteraction.Text = "Light-material interaction";
            // 
            // lblParallaxMapping
            // 
            this.lblParallaxMapping.AutoSize = true;
            this.lblParallaxMapping.Location = new System.Drawing.Point(11, 150);
            this.lblParallaxMapping.Name = "lblParallaxMapping";
            this.lblParallaxMapping.Size = new System.Drawing.Size(87, 13);
            this.lblParallaxMapping.TabIndex = 0;
            this.lblParallaxMapping.Text = "Parallax mapping";
            // 
            // lblShadowResolution
            // 
            this.lblShadowResolution.AutoSize = true;
            this.lblShadowResolution.Location = new System.Drawing.Point(11, 72);
            this.lblShadowResolution.Name = "lblShadowResolution";
            this.lblShadowResolution.Size = new System.Drawing.Size(94, 13);
            this.lblShadowResolution.TabIndex = 0;
            this.lblShadowResolution.Text = "Shadow resolution";
            // 
            // lblImagePostProcessing
            // 
            this.lblImagePostProcessing.AutoSize = true;
            this.lblImagePostProcessing.Location = new System.Drawing.Point(11, 137);
            this.lblImagePostProcessing.Name = "lblImagePostProcessing";
            this.lblImagePostProcessing.Size = new System.Drawing.Size(113, 13);
            this.lblImagePostProcessing.TabIndex = 0;
            this.lblImagePostProcessing.Text = "Image post-processing";
            // 
            // lblSoftParticles
            // 
            this.lblSoftParticles.AutoSize = true;
            this.lblSoftParticles.Location = new System.Drawing.Point(11, 59);
            this.lblSoftParticles.Name = "lblSoftParticles";
            this.lblSoftParticles.Size = new System.Drawing.Size(68, 13);
            this.lblSoftParticles.TabIndex = 0;
            this.lblSoftParticles.Text = "Soft particles";
            // 
            // lblAmbientOcclusion
            // 
            this.lblAmbientOcclusion.AutoSize = true;
            this.lblAmbientOcclusion.Location = new System.Drawing.Point(11, 124);
            this.lblAmbientOcclusion.Name = "lblAmbientOcclusion";
            this.lblAmbientOcclusion.Size = new System.Drawing.Size(93, 13);
            this.lblAmbientOcclusion.TabIndex = 0;
            this.lblAmbientOcclusion.Text = "Ambient occlusion";
            // 
            // lblBumpMapping
            // 
            this.lblBumpMapping.AutoSize = true;
            this.lblBumpMapping.Location = new System.Drawing.Point(11, 46);
            this.lblBumpMapping.Name = "lblBumpMapping";
            this.lblBumpMapping.Size = new System.Drawing.Size(77, 13);
            this.lblBumpMapping.TabIndex = 0;
            this.lblBumpMapping.Text = "Bump mapping";
            // 
            // lblDetailTexturing
            // 
            this.lblDetailTexturing.AutoSize = true;
            this.lblDetailTexturing.Location = new System.Drawing.Point(11, 111);
            this.lblDetailTexturing.Name = "lblDetailTexturing";
            this.lblDetailTexturing.Size = new System.Drawing.Size(77, 13);
            this.lblDetailTexturing.TabIndex = 0;
            this.lblDetailTexturing.Text = "Detail texturing";
            // 
            // lblSkinShading
            // 
            this.lblSkinShading.AutoSize = true;
            this.lblSkinShading.Location = new System.Drawing.Point(11, 33);
            this.lblSkinShading.Name = "lblSkinShading";
            this.lblSkinShading.Size = new System.Drawing.Size(68, 13);
            this.lblSkinShading.TabIndex = 0;
            this.lblSkinShading.Text = "Skin shading";
            // 
            // lblMotionBlur
            // 
            this.lblMotionBlur.AutoSize = true;
            this.lblMotionBlur.Location = new System.Drawing.Point(11, 20);
            this.lblMotionBlur.Name = "lblMotionBlur";
            this.lblMotionBlur.Size = new System.Drawing.Size(59, 13);
            this.lblMotionBlur.TabIndex = 0;
            this.lblMotionBlur.Text = "Motion blur";
            // 
            // pbBenchLogo
            // 
            this.pbBenchLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbBenchLogo.Image")));
            this.pbBenchLogo.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbBenchLogo.InitialImage")));
            this.pbBenchLogo.Location = new System.Drawing.Point(7, 18);
            this.pbBenchLogo.Name = "pbBenchLogo";
            this.pbBenchLogo.Size = new System.Drawing.Size(117, 425);
            this.pbBenchLogo.TabIndex = 7;
            this.pbBenchLogo.TabStop = false;
            // 
            // benchmark_window
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 485);
            this.Controls.Add(this.pbReportBackground);
            this.Controls.Add(this.pbBenchLogo);
            this.Controls.Add(this.grpParams);
            this.Controls.Add(this.grpPresets);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRunBenchmark);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "benchmark_window";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "METRO 2033 Benchmark [v1.02]";
            this.Load += new System.EventHandler(this.benchmark_window_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.benchmark_window_FormClosing);
            this.grpPresets.ResumeLayout(false);
            this.grpPresets.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbReportBackground)).EndInit();
            this.grpParams.ResumeLayout(false);
            this.grpAdditional.ResumeLayout(false);
            this.grpAdditional.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.numRuns).EndInit();
            this.grpDirectX11.ResumeLayout(false);
            this.grpDirectX11.PerformLayout();
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.grpDescription.ResumeLayout(false);
            this.grpDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBenchLogo)).EndInit();
            this.ResumeLayout(false);

        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnOpenPreset_Click(object sender, EventArgs e)
        {
            this.openFileDialog.Filter = "Metro 2033 benchmark|*.mbcfg|All Files|*.*";
            if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bench_params bp = new bench_params(this.openFileDialog.SafeFileName, 0, 0, 0, 0, 0, 0, 0, false, false, false, 0, 3);
                if (bp.load(this.openFileDialog.FileName))
                {
                    // validate support
                    this.check_supported_api_and_resolutions(bp);
                    // check if nothing else with the same name
                    bench_params listed;
                    for (int i = 0; i < this.lbPresets.Items.Count; i++)
                    {
                        listed = (bench_params)this.lbPresets.Items[i];
                        if (listed._name == bp._name)
                        {
                            if (listed.is_equal(bp) != 0)
                            {
                                MessageBox.Show("Preset [" + listed._name + "] already exist!");
                            }
                            else if (MessageBox.Show("Replace old preset [" + listed._name + "]?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // select the preset of the same name
                                lbPresets.SelectedIndex = i;
                                // replace internal values
                                listed._dx_api = bp._dx_api;
                                listed._resolution._res_height = bp._resolution._res_height;
                                listed._resolution._res_width = bp._resolution._res_width;
                                listed._resolution._res_index = bp._resolution._res_index;
                                listed._quality = bp._quality;
                                listed._antialiasing = bp._antialiasing;
                                listed._texture_filtering = bp._texture_filtering;
                                listed._physx = bp._physx;
                                listed._tesselation = bp._tesselation;
                                listed._dof = bp._dof;
                                listed._scene = bp._scene;
                                listed._runs = bp._runs;
                                // update controls
                                update_selected_preset();
                            }
                            return;
                        }
                    }

                    // add new record
                    this.lbPresets.Items.Add(bp);
                    this.lbPresets.SelectedIndex = this.lbPresets.Items.Count - 1;
                }
                else
                    bp.Dispose();

            }
        }

        private void btnSavePreset_Click(object sender, EventArgs e)
        {
            bench_params bp = ((bench_params)this.lbPresets.Items[lbPresets.SelectedIndex]);
            this.saveFileDialog.FileName = bp._name + ".mbcfg";
            this.saveFileDialog.Filter = "Metro 2033 benchmark|*.mbcfg|All Files|*.*";
            if (!bp._saved && this.saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // save file to disk
                if (bp.save(this.saveFileDialog.FileName))
                    update_params_access();
            }
        }

        private void btnDeletePreset_Click(object sender, EventArgs e)
        {
            int new_index;
            int prior_index;
            if (this.lbPresets.SelectedIndex == 0)
            {
                prior_index = 0;
            }
            else
            {
                prior_index = this.lbPresets.SelectedIndex - 1;
            }
            this.lbPresets.Items.Remove(this.lbPresets.SelectedItem);
            if (this.lbPresets.Items.Count == 0)
            {
                new_index = -1;
            }
            else
            {
                new_index = prior_index;
            }
            this.lbPresets.SelectedIndex = new_index;
            // the list may report the change of selection before the item is gone, so the buttons
            // are set again for the list as it is now
            update_params_access();
        }

        private void benchmark_window_FormClosing(object sender, FormClosingEventArgs e)
        {

            bench_params bp;
            // make it all saved or ask to save them
            string[] preset_files = new string[0];
            for (int i = 0; i < lbPresets.Items.Count; i++)
            {
                bp = ((bench_params)this.lbPresets.Items[i]);
                if (!bp._saved)
                {
                    // save changes if we have some
                    if (_save_changes_on_exit && bp.file_name() != "")
                    {
                        if (!bp.save(bp.file_name()))
                            continue;
                    }
                    else
                    {
                        // ask to save changes
                        this.saveFileDialog.FileName = bp._name + ".mbcfg";
                        this.saveFileDialog.Filter = "Metro 2033 benchmark|*.mbcfg|All Files|*.*";
                        if (this.saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK || !bp.save(this.saveFileDialog.FileName))
                            continue;
                    }
                }
                Array.Resize<string>(ref preset_files, preset_files.Length + 1);
                preset_files[preset_files.Length - 1] = bp.file_name();
            }
            Registry.SetValue(registry_key, "Presets", preset_files);
        }

        private void cbDirectX_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lbPresets.SelectedIndex >= 0 && ((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._dx_api != (ushort)this.cbDirectX.SelectedIndex)
            {
                ((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._dx_api = (ushort)this.cbDirectX.SelectedIndex;
                this.chkTesselation.Checked=(this.cbDirectX.SelectedIndex == 2);
                this.mark_preset_unsaved(this.lbPresets.SelectedIndex);
            }
        }

        private void cbResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbPresets.SelectedIndex >= 0)
            {
                bench_params bp = ((bench_params)this.lbPresets.Items[lbPresets.SelectedIndex]);
                resolution_params res_new=((resolution_params)this.cbResolution.Items[cbResolution.SelectedIndex]);
                resolution_params res=bp._resolution;
                if (((res._res_width != res_new._res_width) ||
                    (res._res_height != res_new._res_height)) ||
                    (res._res_index != res_new._res_index))
                {
                    res._res_width=res_new._res_width;
                    bp._resolution._res_height=res_new._res_height;
                    bp._resolution._res_index=res_new._res_index;
                    lbPresets.Items[lbPresets.SelectedIndex] = bp;
                    this.mark_preset_unsaved(lbPresets.SelectedIndex);
                }
            }
        }

        private void cbQuality_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lbPresets.SelectedIndex >= 0)
            {
                // make changes to quality table
                this.update_quality_descriptions();
                if (((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._quality != (ushort)this.cbQuality.SelectedIndex)
                {
                    // mark preset unsaved
                    ((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._quality = (ushort)this.cbQuality.SelectedIndex;
                    this.mark_preset_unsaved(this.lbPresets.SelectedIndex);
                }
            }
        }

        private void cbAntialiasing_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lbPresets.SelectedIndex >= 0 && ((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._antialiasing != (ushort)this.cbAntialiasing.SelectedIndex)
            {
                ((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._antialiasing = (ushort)this.cbAntialiasing.SelectedIndex;
                this.mark_preset_unsaved(this.lbPresets.SelectedIndex);
            }
        }

        private void cbTextureFiltering_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lbPresets.SelectedIndex >= 0 && ((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._texture_filtering != (ushort)this.cbTextureFiltering.SelectedIndex)
            {
                ((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._texture_filtering = (ushort)this.cbTextureFiltering.SelectedIndex;
                this.mark_preset_unsaved(this.lbPresets.SelectedIndex);
            }
        }

        private void chkTesselation_CheckedChanged(object sender, EventArgs e)
        {
            if (this.lbPresets.SelectedIndex >= 0 && ((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._tesselation != this.chkTesselation.Checked)
            {
                ((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._tesselation = this.chkTesselation.Checked;
                this.mark_preset_unsaved(this.lbPresets.SelectedIndex);
            }
        }

        private void chkDOF_CheckedChanged(object sender, EventArgs e)
        {
            if (this.lbPresets.SelectedIndex >= 0 && ((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._dof != this.chkDOF.Checked)
            {
                ((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._dof = this.chkDOF.Checked;
                this.mark_preset_unsaved(this.lbPresets.SelectedIndex);
            }
        }

        private void cbScene_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lbPresets.SelectedIndex >= 0 && ((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._scene != (ushort)this.cbScene.SelectedIndex)
            {
                ((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._scene = (ushort)this.cbScene.SelectedIndex;
                this.mark_preset_unsaved(this.lbPresets.SelectedIndex);
            }
        }

        private void lbPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.update_selected_preset();
        }

        private void chkLoadLast_CheckedChanged(object sender, EventArgs e)
        {
            _load_last_preset = this.chkLoadLast.Checked;
            Registry.SetValue(registry_key, "LoadLast", _load_last_preset);
        }

        private void chkSaveOnExit_CheckedChanged(object sender, EventArgs e)
        {
            _save_changes_on_exit = this.chkSaveOnExit.Checked;
            Registry.SetValue(registry_key, "AutoSaveChanges", _save_changes_on_exit);
        }

        private void numRuns_ValueChanged(object sender, EventArgs e)
        {
            if (lbPresets.SelectedIndex >= 0)
            {
                decimal runs=numRuns.Value;
                if (((bench_params)lbPresets.Items[lbPresets.SelectedIndex])._runs != System.Convert.ToUInt16(runs))
                {
                    ((bench_params)this.lbPresets.Items[this.lbPresets.SelectedIndex])._runs = System.Convert.ToUInt16(runs);
                    this.mark_preset_unsaved(this.lbPresets.SelectedIndex);
                }
            }
        }

        private void chkPhysX_CheckedChanged(object sender, EventArgs e)
        {
            if (lbPresets.SelectedIndex >= 0 && ((bench_params)lbPresets.Items[lbPresets.SelectedIndex])._physx != chkPhysX.Checked)
            {
                ((bench_params)lbPresets.Items[lbPresets.SelectedIndex])._physx = chkPhysX.Checked;
                this.mark_preset_unsaved(lbPresets.SelectedIndex);
            }
        }
	}
}
