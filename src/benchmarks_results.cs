using System;
using System.Runtime.InteropServices;

namespace uBenchmark {
	/// <summary>
	/// Frame times of one run, in microseconds, in frame order.
	/// </summary>
	public unsafe struct frame_times {
		private UInt32* _times;
		private UInt32 _count;

		public UInt32 size() {
			return _count;
		}

		public UInt32 at(UInt32 i) {
			return _times[i];
		}

		public void fill(UInt32[] times) {
			_count = (UInt32)times.Length;
			_times = (UInt32*)Marshal.AllocHGlobal(sizeof(UInt32) * Math.Max(times.Length, 1));
			for (int i = 0; i < times.Length; i++) _times[i] = times[i];
		}

		public void free() {
			Marshal.FreeHGlobal((IntPtr)_times);
			_times = null;
			_count = 0;
		}
	}

	/// <summary>
	/// Result of one run of a preset.
	/// </summary>
	public struct run_result {
		public frame_times data;
	}

	/// <summary>
	/// Results of all runs of one preset; the memory it holds stays until free is called.
	/// </summary>
	public unsafe struct benchmarks_results {
		private run_result* _runs;
		private UInt32 _count;

		public UInt32 size() {
			return _count;
		}

		public run_result* at(UInt32 run) {
			return _runs + run;
		}

		// appends a run with the given frame times
		public void add_run(UInt32[] times) {
			_runs = (run_result*)(_runs == null ? Marshal.AllocHGlobal(sizeof(run_result) * (int)(_count + 1))
			                                    : Marshal.ReAllocHGlobal((IntPtr)_runs, (IntPtr)(sizeof(run_result) * (_count + 1))));
			_runs[_count].data.fill(times);
			_count++;
		}

		public void free() {
			for (UInt32 i = 0; i < _count; i++) _runs[i].data.free();
			Marshal.FreeHGlobal((IntPtr)_runs);
			_runs = null;
			_count = 0;
		}
	}
}
