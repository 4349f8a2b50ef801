// Stands in for the GDAL C# bindings (OSGeo.GDAL, gdal_csharp.dll), which are not served.
// It holds only the members the add-in calls; CreateCopy hands the conversion to gdal_translate.
using System;
using System.Diagnostics;

namespace OSGeo.GDAL
{
    public enum Access { GA_ReadOnly }

    public class Gdal
    {
        public delegate int GDALProgressFuncDelegate(double complete, IntPtr message, IntPtr data);

        public static void AllRegister()
        {
        }

        public static Driver GetDriverByName(string name)
        {
            return new Driver(name);
        }

        public static Dataset Open(string fileName, Access access)
        {
            return new Dataset(fileName);
        }
    }

    public class Driver
    {
        private readonly string name;

        internal Driver(string name)
        {
            this.name = name;
        }

        public Dataset CreateCopy(string fileName, Dataset src, int strict, string[] options, Gdal.GDALProgressFuncDelegate callback, string callbackData)
        {
            string args = "-of " + Quote(name) + (strict != 0 ? " -strict" : "");
            foreach (string option in options ?? new string[0])
                args += " -co " + Quote(option);
            args += " " + Quote(src.FileName) + " " + Quote(fileName);

            using (Process p = Process.Start(new ProcessStartInfo("gdal_translate", args) { UseShellExecute = false }))
            {
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException("gdal_translate failed with exit code " + p.ExitCode + ".");
            }
            // The progress callback is called once, with 1.0, after gdal_translate exits, and its
            // return is ignored, whereas GDAL calls it repeatedly during the copy and stops when
            // it returns 0.
            if (callback != null)
                callback(1.0, IntPtr.Zero, IntPtr.Zero);
            return new Dataset(fileName);
        }

        private static string Quote(string s)
        {
            return "\"" + s.Replace("\"", "\\\"") + "\"";
        }
    }

    public class Dataset
    {
        internal readonly string FileName;

        internal Dataset(string fileName)
        {
            FileName = fileName;
        }

        public void FlushCache()
        {
        }

        public void Dispose()
        {
        }
    }
}
