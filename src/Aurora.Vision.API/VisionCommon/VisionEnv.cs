/*
 * Process-wide settings shared through static properties: the platform environment and the recipe
 * file path, which defaults to Recipe/VisionRecipe.xml beside this assembly.
 */
using Aurora.Api;
using System;
using System.IO;
using System.Reactive.Linq;

namespace VisionCommon
{
    public static class VisionEnv
    {
        public static AuroraEnv AuroraEnv { get; set; }
        public static string RecipeFile { get; set; } =
            Path.Combine(Path.GetDirectoryName(typeof(VisionEnv).Assembly.Location), "Recipe", "VisionRecipe.xml");
    }

    public static class VisionEventId
    {
        public const int RecipeUpdate = 1;

        /// <summary>
        /// AuroraEnv must be assigned first, or reading Events throws NullReferenceException. Its
        /// value is read once per call, so if AuroraEnv is replaced later, an observable obtained
        /// earlier still filters the old environment.
        /// </summary>
        public static IObservable<EventMessage> GetRecipeUpdateObservable()
        {
            return VisionEnv.AuroraEnv.Events.Where(eventMessage => eventMessage.Id == RecipeUpdate);
        }
    }
}
