// Stand-in for the list of monitors that Windows reports as attached. The model names come from
// the environment variable MONITOR_MODELS (comma-separated, read on each call); the monitors get
// the handles 1, 2, ... in that order, which the HDMI_DDC stand-in takes as its monitors.
using System;
using System.Collections.Generic;

namespace SidekickPIPESvr.Helper
{
    public class WindowsMonitor
    {
        public struct A_WinMonitor
        {
            public string ModelName;
            public IntPtr hdl;
        }

        public static List<A_WinMonitor> GetMonitor_Array()
        {
            List<A_WinMonitor> ret = new List<A_WinMonitor>();
            string models = Environment.GetEnvironmentVariable("MONITOR_MODELS");
            if (string.IsNullOrEmpty(models))
                return ret;

            foreach (string model in models.Split(','))
            {
                ret.Add(new A_WinMonitor { ModelName = model.Trim(), hdl = ret.Count + 1 });
            }
            return ret;
        }
    }
}
