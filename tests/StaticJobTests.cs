using System.Collections.Generic;
using RensaNix.CatRun.Battle.Utility;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    public class StaticJobTests
    {
        [Fact]
        public void PrintWritesEachItemInBraces()
        {
            Assert.Equal("{1.500}  {2.000}  ", ArrayUtility.PrintFloat(new List<float> { 1.5f, 2f }));
            Assert.Equal("{3}  {4}  ", ArrayUtility.PrintInt(new List<int> { 3, 4 }));
            Assert.Equal("{a}  ", ArrayUtility.Print(new List<string> { "a" }));
            Assert.Equal("", ArrayUtility.Print(new List<string>()));
        }
    }
}
