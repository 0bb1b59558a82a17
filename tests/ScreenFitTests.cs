/*
 * Checks that the camera and canvas fit components choose a value from the screen's aspect ratio.
 * A listed ratio gives its own value, and a ratio between two listed ones gives a value in
 * between. A ratio below 27:20 clamps to the 27:20 value, and a ratio wider than 16:9 takes the
 * 24:11 value.
 */
using RensaNix.CatRun.Battle.Utility;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one screen, one clock and one list of tweens.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RensaNix.CatRun.Tests
{
    public class ScreenFitTests
    {
        /// <summary>
        /// 1550x1000 is 1.55, midway between 3:2 (1.5) and 16:10 (1.6), so z lands midway between
        /// those two distances; 1000x1000 is 1.0, so it takes DisZ2720.
        /// </summary>
        [Theory]
        [InlineData(1920, 1080, -22.23014f)] // 16:9 snaps
        [InlineData(1550, 1000, -40.75f)] // halfway from 3:2 to 16:10
        [InlineData(1000, 1000, -52f)] // below 27:20 clamps
        [InlineData(2560, 1080, -18f)] // above 16:9, unlisted
        public void AutoFitScreenSetsZFromAspect(int width, int height, float z)
        {
            Screen.SetResolution(width, height, true);
            var fit = new GameObject("Camera").AddComponent<AutoFitScreen>(new { DisZ2720 = -52f, DisZ2411 = -18f });
            // Compared to three decimal places.
            Assert.Equal(z, fit.transform.localPosition.z, 3);
        }

        /// <summary>
        /// 1550x1000 gives 0.875, the mean of Scale3_2 0.85 and Scale16_10 0.9; 800x1000 is 0.8
        /// wide, below 27:20, so it clamps to Scale27_20.
        /// </summary>
        [Theory]
        [InlineData(1440, 900, 0.9f)] // 16:10 snaps
        [InlineData(1550, 1000, 0.875f)] // halfway from 3:2 to 16:10
        [InlineData(800, 1000, 0.8f)] // below 27:20 clamps
        [InlineData(2560, 1080, 1.1f)] // above 16:9, unlisted
        public void UIAutoFitScreenScalesFromAspect(int width, int height, float scale)
        {
            Screen.SetResolution(width, height, true);
            var fit = new GameObject("Canvas").AddComponent<UIAutoFitScreen>(new
            {
                Scale16_9 = 1f, Scale16_10 = 0.9f, Scale3_2 = 0.85f, Scale27_20 = 0.8f, Scale24_11 = 1.1f
            });
            var localScale = fit.transform.localScale;
            Assert.Equal(scale, localScale.x, 3);
            // The scale must be uniform, with y and z equal to x.
            Assert.Equal(new[] { localScale.x, localScale.x }, new[] { localScale.y, localScale.z });
        }
    }
}
