/*
 * Writes an assembly's name and version to standard output as one line.
 */
using System;
using System.Reflection;

namespace VisionCommon
{
    public static class VersionChecker
    {
        public static void Print(AssemblyName assemblyName)
        {
            Console.WriteLine($"{assemblyName.Name} {assemblyName.Version}");
        }
    }
}
