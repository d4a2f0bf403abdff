// STAND-IN: replaces the virtual COM port library that lists the controllers plugged in. The
// "controllers" are the simulated ones of ConexCC.cs, named by the PELREVAN_SIMULATED_INSTRUMENTS
// environment variable (keys separated by ';' or ','); none are found when it is unset.
using System;

namespace Pelrevan.Communication.VCP
{
    public static class VCPWrap
    {
        public const string SettingName = "PELREVAN_SIMULATED_INSTRUMENTS";

        public static string[] GetInstruments()
        {
            string keys = Environment.GetEnvironmentVariable(SettingName) ?? string.Empty;
            string[] list = keys.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = list[i].Trim();
            }
            return list;
        }
    }
}
