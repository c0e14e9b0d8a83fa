using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

/// <summary>
/// The simulated M2K's calibration entry, on file before any test runs: a first connection
/// without it stops on a message box, and every window test connects through the main window's poll.
/// </summary>
static class TestCalibration
{
    public static readonly string File = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DalneRel", "DalneRelCalibration.xml");

    [ModuleInitializer]
    public static void Write()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(File));
        System.IO.File.WriteAllText(File, "<Calibration><ID serialNumber=\"" + M2kSimulator.Serial + "\" deviceType=\"M2K\" calibrationDate=\"1/1/2024\"><dacOffset0>2050</dacOffset0><transientOffset0>0</transientOffset0><transientOffset1>0</transientOffset1></ID></Calibration>");
    }
}
