// Stand-in for the game engine, a host program that can't be had here. It renders nothing:
// it takes the options of one benchmark run as the launcher passes them, and writes the file
// of frame times that the launcher reads back, each frame's time computed from those options.
using System;
using System.Collections.Generic;
using System.IO;

namespace engine
{
    static class engine
    {
        // frames in one run
        const int frame_count = 1000;

        // usage: engine -scene N -dx N -width N -height N -quality N -aa N -af N -physx 0|1 -tesselation 0|1 -dof 0|1 -out FILE
        static int Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                options[args[i].TrimStart('-')] = args[i + 1];
            }
            int scene = Convert.ToInt32(options["scene"]);
            int dx = Convert.ToInt32(options["dx"]);

            // work of one frame: more pixels, higher quality and each extra feature make it longer;
            // DirectX 9 has no multisampling, tesselation and DOF need DirectX 11
            double cost = Convert.ToInt32(options["width"]) * Convert.ToInt32(options["height"]) / 1000000.0;
            cost *= 1.0 + 0.1 * dx;
            cost *= 1.0 + 0.45 * Convert.ToInt32(options["quality"]);
            cost *= (dx > 0 && options["aa"] == "1") ? 1.4 : 1.08;
            cost *= 1.0 + 0.06 * Convert.ToInt32(options["af"]);
            if (options["physx"] == "1") cost *= 1.3;
            if (dx == 2 && options["tesselation"] == "1") cost *= 1.2;
            if (dx == 2 && options["dof"] == "1") cost *= 1.15;
            // each scene loads the engine more than the one before it
            double frame_us = 2500 + 7000 * cost * (1.0 + 0.2 * scene);

            using (StreamWriter out_file = new StreamWriter(options["out"]))
            {
                for (int i = 0; i < frame_count; i++)
                {
                    // the load rises and falls along the run, in a pattern of its own for each scene
                    double shape = 1.0 + 0.35 * Math.Sin(2 * Math.PI * i * (2 + scene) / frame_count + scene) + 0.08 * Math.Sin(2 * Math.PI * i / 23.0);
                    out_file.WriteLine((uint)(frame_us * shape));
                }
            }
            return 0;
        }
    }
}
