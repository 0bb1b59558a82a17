using RensaNix.CatRun.Battle.Utility;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one screen, one clock and one list of tweens.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RensaNix.CatRun.Tests
{
    public class ScreenFitTests
    {
        private static float FitZ(int width, int height)
        {
            Screen.SetResolution(width, height, true);
            var fit = new GameObject("Camera").AddComponent<AutoFitScreen>(new { DisZ2720 = -52f, DisZ2411 = -18f });
            return fit.transform.localPosition.z;
        }

        [Theory]
        [InlineData(1920, 1080, -22.23014f)] // 16:9 snaps
        [InlineData(1550, 1000, -40.75f)] // halfway from 3:2 to 16:10
        [InlineData(1000, 1000, -52f)] // below 27:20 clamps
        [InlineData(2560, 1080, -18f)] // above 16:9, unlisted
        public void AutoFitScreenSetsZFromAspect(int width, int height, float z)
        {
            Assert.Equal(z, FitZ(width, height), 3);
        }
    }
}
