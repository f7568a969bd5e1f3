using System;
using System.Windows.Forms;

namespace uBenchmark
{
    static class Program
    {
        // entry point: runs the main benchmark window
        [STAThread]
        static void Main()
        {
            Application.Run(new benchmark_window());
        }
    }
}
