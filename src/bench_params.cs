/*
 * Holds one benchmark configuration (graphics settings, scene and run count) and persists it as a
 * small XML file. save writes each setting as a child element of a bench root and records the
 * path. load reads those elements back by tag name, falling back to defaults for any that are
 * missing, and takes the display name from the file name. _saved and _file_name are set only by
 * these two methods.
 */
using System;
using System.IO;
using System.Xml;

namespace uBenchmark {
	/// <summary>
	/// Width and height are what the user sees; _res_index is kept and saved separately from them.
	/// </summary>
	public class resolution_params {
		// current resolution
		public UInt16 _res_width;
		public UInt16 _res_height;
		public UInt32 _res_index;

		public resolution_params(UInt16 res_width, UInt16 res_height, UInt32 res_index) {
			_res_width  = res_width;
			_res_height = res_height;
			_res_index  = res_index;
		}

		// shown in the resolution list and the report, e.g. "1280x1024"
		public override string ToString() {
			// UInt16 values concatenate as decimal text, so width 1280 and height 1024 give
			// "1280x1024".
			return _res_width + "x" + _res_height;
		}
	}

	public class bench_params : IDisposable {
		// default settings
		public string _name;
		public UInt16 _dx_api;
		/// <summary>
		/// The reference never changes, but load overwrites its three fields in place, so any other
		/// holder of this object sees the loaded values.
		/// </summary>
		public readonly resolution_params _resolution;
		public UInt16 _quality;
		public UInt16 _antialiasing;
		public UInt16 _texture_filtering;
		public Boolean _physx;
		public Boolean _tesselation;
		public Boolean _dof;
		public Boolean _saved;
		public UInt16 _scene;
		public UInt16 _runs;
		private string _file_name;

		public bench_params(string name, UInt16 dx_api, UInt16 res_w, UInt16 res_h, UInt32 res_idx, UInt16 quality, UInt16 antialiasing,
							   UInt16 texture_filtering, bool physx, bool tesselation, bool dof, UInt16 scene, UInt16 runs) {
			_name               = name;
			_dx_api             = dx_api;
			_resolution         = new resolution_params(res_w, res_h, res_idx);
			_quality            = quality;
			_antialiasing       = antialiasing;
			_texture_filtering  = texture_filtering;
			_physx              = physx;
			_tesselation        = tesselation;
			_dof                = dof;
			_saved              = false;
			_scene              = scene;
			_runs               = runs;
			// A new object counts as unsaved with no path until save or load succeeds.
			_file_name          = "";
		}

		private void destructor() {
			// intentionally nothing :)
		}

		public bool save(string name) {
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			// The root carries a ver attribute of 0, and each setting below becomes one child
			// element holding its value as text.
			doc.LoadXml("<bench ver='0'></bench>");

			// root node
				// dx_api
				doc.DocumentElement.AppendChild(doc.CreateElement("dx_api"));
				doc.DocumentElement.LastChild.AppendChild(doc.CreateTextNode( Convert.ToString( this._dx_api )));

				// res_width
				doc.DocumentElement.AppendChild(doc.CreateElement("res_w"));
				doc.DocumentElement.LastChild.AppendChild(doc.CreateTextNode( Convert.ToString( this._resolution._res_width )));

				// res_height
				doc.DocumentElement.AppendChild(doc.CreateElement("res_h"));
				doc.DocumentElement.LastChild.AppendChild(doc.CreateTextNode( Convert.ToString( this._resolution._res_height )));

				// res_index
				doc.DocumentElement.AppendChild(doc.CreateElement("res_idx"));
				doc.DocumentElement.LastChild.AppendChild(doc.CreateTextNode( Convert.ToString( this._resolution._res_index )));

				// quality
				doc.DocumentElement.AppendChild(doc.CreateElement("quality"));
				doc.DocumentElement.LastChild.AppendChild(doc.CreateTextNode( Convert.ToString( this._quality )));

				// antialiasing quality
				doc.DocumentElement.AppendChild(doc.CreateElement("antialiasing"));
				doc.DocumentElement.LastChild.AppendChild(doc.CreateTextNode( Convert.ToString( this._antialiasing )));

				// texture filtering quality
				doc.DocumentElement.AppendChild(doc.CreateElement("texture_filtering"));
				doc.DocumentElement.LastChild.AppendChild(doc.CreateTextNode( Convert.ToString( this._texture_filtering )));

				// physx
				doc.DocumentElement.AppendChild(doc.CreateElement("physx"));
				// Booleans are written as "True" or "False", which Convert.ToBoolean in load
				// parses back.
				doc.DocumentElement.LastChild.AppendChild(doc.CreateTextNode( Convert.ToString( this._physx )));

				// tesselation
				doc.DocumentElement.AppendChild(doc.CreateElement("tesselation"));
				doc.DocumentElement.LastChild.AppendChild(doc.CreateTextNode( Convert.ToString( this._tesselation )));

				// dof
				doc.DocumentElement.AppendChild(doc.CreateElement("dof"));
				doc.DocumentElement.LastChild.AppendChild(doc.CreateTextNode( Convert.ToString( this._dof )));

				// scene
				doc.DocumentElement.AppendChild(doc.CreateElement("scene"));
				doc.DocumentElement.LastChild.AppendChild(doc.CreateTextNode( Convert.ToString( this._scene )));

				// runs
				doc.DocumentElement.AppendChild(doc.CreateElement("runs"));
				// _name is not written to the file; load derives it from the file name instead.
				doc.DocumentElement.LastChild.AppendChild(doc.CreateTextNode( Convert.ToString( this._runs )));

				// save file
				doc.Save(name);

			// set fields
			_saved     = true;
			// These are reached only after doc.Save returns, so if writing throws, the object
			// still reports its previous saved state and path.
			_file_name = name;

			// ok
			return true;
		}

		/// <summary>
		/// Returns false only when the file does not exist. Malformed XML, or element text that
		/// does not parse as the target type, throws instead of returning false.
		/// </summary>
		public bool load(string name) {
			// xml reader
			XmlDocument doc = new XmlDocument();
			// With no resolver, Load does not fetch external resources that the file refers to.
			doc.XmlResolver = null;

			// load file
			if (!File.Exists(name)) return false;

			// Each setting below is looked up by tag name anywhere under the root, and the first
			// match wins, so element order in the file does not matter. A missing element yields a
			// default: 1280x1024 for the resolution, 3 runs, and 0 or false for everything else.
			doc.Load(name);

			// get attributes
				// dx_api
				_dx_api                 = doc.DocumentElement.GetElementsByTagName("dx_api").Count > 0 ? Convert.ToUInt16(doc.DocumentElement.GetElementsByTagName("dx_api").Item(0).InnerText) : (UInt16)0;
				// res_index
				_resolution._res_index  = doc.DocumentElement.GetElementsByTagName("res_idx").Count > 0 ? Convert.ToUInt32(doc.DocumentElement.GetElementsByTagName("res_idx").Item(0).InnerText) : (UInt32)0;
				// res_width
				_resolution._res_width  = doc.DocumentElement.GetElementsByTagName("res_w").Count > 0 ? Convert.ToUInt16(doc.DocumentElement.GetElementsByTagName("res_w").Item(0).InnerText) : (UInt16)1280;
				// res_height
				_resolution._res_height = doc.DocumentElement.GetElementsByTagName("res_h").Count > 0 ? Convert.ToUInt16(doc.DocumentElement.GetElementsByTagName("res_h").Item(0).InnerText) : (UInt16)1024;
				// quality
				_quality                = doc.DocumentElement.GetElementsByTagName("quality").Count > 0 ? Convert.ToUInt16(doc.DocumentElement.GetElementsByTagName("quality").Item(0).InnerText) : (UInt16)0;
				// antialiasing
				_antialiasing           = doc.DocumentElement.GetElementsByTagName("antialiasing").Count > 0 ? Convert.ToUInt16(doc.DocumentElement.GetElementsByTagName("antialiasing").Item(0).InnerText) : (UInt16)0;
				// texture filtering
				_texture_filtering      = doc.DocumentElement.GetElementsByTagName("texture_filtering").Count > 0 ? Convert.ToUInt16(doc.DocumentElement.GetElementsByTagName("texture_filtering").Item(0).InnerText) : (UInt16)0;
				// physics
				_physx                  = doc.DocumentElement.GetElementsByTagName("physx").Count > 0 ? Convert.ToBoolean(doc.DocumentElement.GetElementsByTagName("physx").Item(0).InnerText) : false;
				// tesselation
				_tesselation            = doc.DocumentElement.GetElementsByTagName("tesselation").Count > 0 ? Convert.ToBoolean(doc.DocumentElement.GetElementsByTagName("tesselation").Item(0).InnerText) : false;
				// DoF
				_dof                    = doc.DocumentElement.GetElementsByTagName("dof").Count > 0 ? Convert.ToBoolean(doc.DocumentElement.GetElementsByTagName("dof").Item(0).InnerText) : false;
				// scene
				_scene                  = doc.DocumentElement.GetElementsByTagName("scene").Count > 0 ? Convert.ToUInt16(doc.DocumentElement.GetElementsByTagName("scene").Item(0).InnerText) : (UInt16)0;
				// runs
				_runs                   = doc.DocumentElement.GetElementsByTagName("runs").Count > 0 ? Convert.ToUInt16(doc.DocumentElement.GetElementsByTagName("runs").Item(0).InnerText) : (UInt16)3;

			// cut the name at the first delimiter
			char[] delimiters = {'.', '\u0001'};

			string[] name_parts = Path.GetFileName(name).Split(delimiters);
			if (name_parts.Length > 0) _name = name_parts[0];

			// set fields
			_saved     = true;
			// A successful load marks the object as saved, because its state now matches the file
			// at this path.
			_file_name = name;

			// ok
			return true;
		}

		public override string ToString() {
			// This is the label shown for the benchmark, which after load is the file-derived
			// name.
			return _name;
		}

		public string file_name() {
			return _file_name;
		}

		// comparator for two benchmarks
		public int is_equal(bench_params bp) {
			// Returns 1 or 0 rather than a bool. _name is part of the test, so identical settings
			// stored under different names compare as 0, and _res_index is not compared.
			return _name == bp._name && _dx_api == bp._dx_api && _resolution._res_height == bp._resolution._res_height && _resolution._res_width == bp._resolution._res_width && _quality == bp._quality && _antialiasing == bp._antialiasing &&
					_texture_filtering == bp._texture_filtering && _tesselation == bp._tesselation && _dof == bp._dof
					&& _scene == bp._scene && _runs == bp._runs ? 1 : 0;
		}

		/// <summary>
		/// There are no fields to release, so the disposing flag is not used.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			// nothing to release; the base finalizer does no work
		}

		public void Dispose() {
			Dispose(true);
			// Suppressing finalization after Dispose(true) keeps the runtime from queuing this
			// object for a finalizer pass.
			GC.SuppressFinalize(this);
		}
	}
}
