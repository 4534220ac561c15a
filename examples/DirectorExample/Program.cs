/*
 * Reads an optional recipe path from the first argument, creates the event environment and
 * registers the directors, then handles standard input line by line. The line "update" publishes a
 * RecipeUpdate event; any other line is read as a position, which each sub-system's teaching and
 * align directors transform in turn, printing the results.
 */
using Aurora.Api;
using Aurora.Api.Devices;
using System;
using System.Linq;
using VisionCommon;
using VisionDirector;

if (args.Length > 0)
{
    VisionEnv.RecipeFile = args[0];
}
VisionEnv.AuroraEnv = new AuroraEnv();
MotionDirectorFactory.Register();

string line;
while ((line = Console.ReadLine()) != null)
{
    if (line == "update")
    {
        VisionEnv.AuroraEnv.Publish(new EventMessage(VisionEventId.RecipeUpdate));
        continue;
    }
    // The line must hold four numbers, X Y T Z, separated by spaces, so "1 2 0.5 3" gives X=1,
    // Y=2, T=0.5, Z=3. A non-numeric token throws FormatException, fewer than four throws
    // IndexOutOfRangeException, and extra values are ignored.
    var values = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(double.Parse).ToArray();
    var position = new Position() { X = values[0], Y = values[1], T = values[2], Z = values[3] };
    // The recipe manager rereads the recipe file on each of these calls, so an edited file shows
    // up on the next input line.
    foreach (eUnitId unitId in VisionRecipeManager.GetUnitIds())
    {
        foreach (SubSysInfo subSysInfo in VisionRecipeManager.GetSubSysInfos(unitId))
        {
            Print(subSysInfo, "Teaching", TeachingDirectorManager.Instance, position);
            Print(subSysInfo, "Align", AlignDirectorManager.Instance, position);
        }
    }
}

static void Print(SubSysInfo subSysInfo, string name, MotionDirectorManager manager, Position position)
{
    var result = manager.GetDirector(subSysInfo).ApplyDirection(position);
    Console.WriteLine($"{subSysInfo.UnitId}/{subSysInfo.SubSysId} {name}: X={result.X} Y={result.Y} T={result.T} Z={result.Z}");
}
