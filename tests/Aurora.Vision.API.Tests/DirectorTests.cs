/*
 * Tests the director factory and the directors against the default recipe file. These tests depend
 * on that file containing Unit1/0, Unit1/1 and Unit2/0 but not Unit2/1. The tests change static
 * VisionEnv settings and Console.Error. xUnit creates a new instance for each test and disposes it
 * afterwards, so the originals captured in the fields are restored after every test.
 */
using Aurora.Api;
using Aurora.Api.Devices;
using System;
using System.IO;
using VisionCommon;
using VisionDirector;
using Xunit;

namespace Aurora.Vision.API.Tests
{
    public class DirectorTests : IDisposable
    {
        /// <summary>
        /// Field initializers run when each test's instance is built, before the test changes
        /// anything.
        /// </summary>
        private readonly string _recipeFile = VisionEnv.RecipeFile;
        private readonly TextWriter _error = Console.Error;

        public void Dispose()
        {
            VisionEnv.RecipeFile = _recipeFile;
            VisionEnv.AuroraEnv = null;
            Console.SetError(_error);
        }

        private static SubSysInfo SubSys(eUnitId unitId, int subSysId)
        {
            return new SubSysInfo() { UnitId = unitId, SubSysId = subSysId };
        }

        [Fact]
        public void Register_RegistersBothDirectorsForEverySubSys()
        {
            MotionDirectorFactory.Register();

            foreach (var subSysInfo in new[] { SubSys(eUnitId.Unit1, 0), SubSys(eUnitId.Unit1, 1), SubSys(eUnitId.Unit2, 0) })
            {
                Assert.IsType<TeachingDirector>(TeachingDirectorManager.Instance.GetDirector(subSysInfo));
                Assert.IsType<AlignDirector>(AlignDirectorManager.Instance.GetDirector(subSysInfo));
            }
            // Unit2/1 is not in the recipe, so no director is expected for it.
            Assert.Null(TeachingDirectorManager.Instance.GetDirector(SubSys(eUnitId.Unit2, 1)));
        }

        [Fact]
        public void Register_WithMissingRecipe_LogsAndDoesNotThrow()
        {
            var error = new StringWriter();
            Console.SetError(error);
            // This relative path does not exist. The test expects Register to write the path to
            // standard error, and it expects Register not to throw, since reaching the assertion
            // requires that.
            VisionEnv.RecipeFile = "missing.xml";

            MotionDirectorFactory.Register();

            Assert.Contains("missing.xml", error.ToString());
        }

        [Fact]
        public void ApplyDirection_UsesEachDirectorsOwnRecipe()
        {
            MotionDirectorFactory.Register();
            var position = new Position() { X = 1, Y = 2, T = 0.5, Z = 3 };
            var subSysInfo = SubSys(eUnitId.Unit1, 0);

            var teaching = TeachingDirectorManager.Instance.GetDirector(subSysInfo).ApplyDirection(position);
            var align = AlignDirectorManager.Instance.GetDirector(subSysInfo).ApplyDirection(position);

            // For position (1,2,0.5,3), the expected results imply that Unit1/0's teaching factors
            // are X=1, Y=-1, T=-1, Z=1 and its align factors are X=-1, Y=-1, T=1, Z=-1.
            Assert.Equal((1, -2, -0.5, 3), (teaching.X, teaching.Y, teaching.T, teaching.Z));
            Assert.Equal((-1, -2, 0.5, -3), (align.X, align.Y, align.T, align.Z));
        }

        [Fact]
        public void Director_ReloadsOnRecipeUpdate_UntilDisposed()
        {
            // A temporary copy lets the test edit the recipe without changing the shared file.
            VisionEnv.RecipeFile = Path.GetTempFileName();
            VisionEnv.AuroraEnv = new AuroraEnv();
            // The copy is made before the director is constructed, so the director starts with the
            // original T=-1.
            File.Copy(_recipeFile, VisionEnv.RecipeFile, true);
            var director = new TeachingDirector(SubSys(eUnitId.Unit1, 0));
            // Removing the T="-1" attributes makes T default to 1 in CoordSystem.
            File.WriteAllText(VisionEnv.RecipeFile, File.ReadAllText(_recipeFile).Replace("T=\"-1\"", ""));

            // An event with any other Id is filtered out, so no reload happens and 0.5 still
            // becomes -0.5.
            VisionEnv.AuroraEnv.Publish(new EventMessage(VisionEventId.RecipeUpdate + 1));
            Assert.Equal(-0.5, director.ApplyDirectionT(0.5));
            // A RecipeUpdate event triggers a reload, so T is now 1 and 0.5 is returned unchanged.
            VisionEnv.AuroraEnv.Publish(new EventMessage(VisionEventId.RecipeUpdate));
            Assert.Equal(0.5, director.ApplyDirectionT(0.5));

            director.Dispose();
            // The original file, with T=-1, is restored and the update is published again. The
            // result stays 0.5 because the disposed director no longer reloads.
            File.Copy(_recipeFile, VisionEnv.RecipeFile, true);
            VisionEnv.AuroraEnv.Publish(new EventMessage(VisionEventId.RecipeUpdate));
            Assert.Equal(0.5, director.ApplyDirectionT(0.5));
            File.Delete(VisionEnv.RecipeFile);
        }
    }
}
