/*
 * Exercises the static helpers and small data types with plain inputs. These cover list printing
 * and lookup, probability wording, percent text, random and weighted picks, clamped values, range
 * rolling and parameter merging. Random helpers run 50 rounds each, and error paths are checked by
 * the text they write to Console.Error and the null they return.
 */
using System.Collections.Generic;
using System.Linq;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Battle.Utility;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.Map.Battle.Value;
using UnityEngine;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    public class StaticJobTests
    {
        [Fact]
        public void PrintWritesEachItemInBraces()
        {
            // Floats print with three decimals, each item is wrapped in braces and followed by two
            // spaces, and an empty list prints nothing.
            Assert.Equal("{1.500}  {2.000}  ", ArrayUtility.PrintFloat(new List<float> { 1.5f, 2f }));
            Assert.Equal("{3}  {4}  ", ArrayUtility.PrintInt(new List<int> { 3, 4 }));
            Assert.Equal("{a}  ", ArrayUtility.Print(new List<string> { "a" }));
            Assert.Equal("", ArrayUtility.Print(new List<string>()));
        }

        [Fact]
        public void GetElementsTakesTheIndicesInOrder()
        {
            // Indices may repeat and are taken in the given order, so 3,0,3 yields d,a,d.
            Assert.Equal(new[] { "d", "a", "d" }, new[] { "a", "b", "c", "d" }.GetElements(new[] { 3, 0, 3 }));
        }

        /// <summary>
        /// Each edge belongs to the lower band: 0.2 still gives the first word and 0.21 the next,
        /// and likewise 0.8 and 0.81. Weights use the same edges as whole percents.
        /// </summary>
        [Theory]
        [InlineData(0.2f, 20, "略微")]
        [InlineData(0.21f, 21, "小幅")]
        [InlineData(0.4f, 40, "小幅")]
        [InlineData(0.6f, 60, "中幅")]
        [InlineData(0.8f, 80, "大幅")]
        [InlineData(0.81f, 81, "极大")]
        public void DescriptionsChangeAfterEachBandEdge(float probability, int weight, string word)
        {
            Assert.Equal(word, ProbabilityUtility.GetProbabilityDescription(probability));
            Assert.Equal(word, ProbabilityUtility.GetWeightDescription(weight));
        }

        [Fact]
        public void WeightDescriptionByRangeTakesTwoOrFourBounds()
        {
            // With two bounds, a weight up to the first bound gets the low word, one up to the
            // second gets the middle word, and one above it gets the high word, so 10, 11, 30 and
            // 31 map to three words.
            var two = new[] { 10, 30 };
            Assert.Equal(new[] { "小幅", "中幅", "中幅", "大幅" },
                new[] { 10, 11, 30, 31 }.Select(w => ProbabilityUtility.GetWeightDescription(w, two)));
            // Four bounds split weights into five words, and each bound again closes its own band.
            var four = new[] { 10, 20, 30, 40 };
            Assert.Equal(new[] { "略微", "小幅", "中幅", "大幅", "极大" },
                new[] { 10, 20, 30, 40, 41 }.Select(w => ProbabilityUtility.GetWeightDescription(w, four)));
            // The word starts as an empty string, so the Null check proves the three-bound call
            // returned null after logging the count.
            string word = "";
            Assert.Contains("range count is 3",
                Log.Errors(() => word = ProbabilityUtility.GetWeightDescription(5, new[] { 1, 2, 3 })));
            Assert.Null(word);
        }

        [Fact]
        public void PercentTextIsRoundedAndSigned()
        {
            // Values print as rounded percents, so 0.256 becomes 26, and the true flag appends a
            // percent sign.
            Assert.Equal("29", ProbabilityUtility.FloatToPercent(0.29f));
            Assert.Equal("26%", ProbabilityUtility.FloatToPercent(0.256f, 2, true));
            // A positive value gets a plus prefix, and a negative one keeps its minus.
            Assert.Equal("+29", ProbabilityUtility.ToSignPercent(0.29f));
            Assert.Equal("-29%", ProbabilityUtility.ToSignPercent(-0.29f, 2, true));
        }

        [Fact]
        public void RandomPicksAreDistinctShufflesKeepEveryItemAndInputStays()
        {
            var list = new List<int> { 1, 2, 3, 4, 5 };
            IReadOnlyList<int> readOnly = list.ToArray();
            // Both the List and IReadOnlyList overloads must draw three distinct items from the
            // list and shuffle into a permutation, and RandomIntInFloat must stay within
            // -100000..99999.
            for (var draw = 0; draw < 50; draw++)
            {
                foreach (var picked in new[] { RandomUtility.RandomGetElements(list, 3), RandomUtility.RandomGetElements(readOnly, 3) })
                {
                    Assert.Equal(3, picked.Distinct().Count());
                    Assert.Subset(new HashSet<int>(list), new HashSet<int>(picked));
                }
                Assert.Equal(list, RandomUtility.Scramble(list).OrderBy(x => x));
                Assert.Equal(list, RandomUtility.Scramble(readOnly).OrderBy(x => x));
                Assert.InRange(RandomUtility.RandomIntInFloat(), -100000, 99999);
                // Called only to show it runs without throwing.
                RandomUtility.RandomInt();
            }
            // The input is never reordered, and asking for all items, or for more than exist,
            // returns them in their original order.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, list);
            Assert.Equal(list, RandomUtility.RandomGetElements(list, 5));
            Assert.Equal(list, RandomUtility.RandomGetElements(readOnly, 9));
        }

        [Fact]
        public void WeightedPicksAreDistinctAndNeverTakeAZeroWeight()
        {
            var weights = new List<int> { 10, 0, 30, 60 };
            for (var draw = 0; draw < 50; draw++)
            {
                // Index 1 has weight zero, so three distinct picks out of four must be exactly 0,
                // 2 and 3.
                var indexs = WeightUtility.RandomGetIndexs(weights, 3);
                Assert.Equal(new[] { 0, 2, 3 }, indexs.OrderBy(i => i));
            }
            Assert.Equal(new List<int> { 10, 0, 30, 60 }, weights);
            // Asking for 5 indices from 4 weights logs the message and returns null, which
            // replaces the empty array.
            int[] tooMany = { };
            Assert.Contains("Count less than elements", Log.Errors(() => tooMany = WeightUtility.RandomGetIndexs(weights, 5)));
            Assert.Null(tooMany);
        }

        [Fact]
        public void ValueIntClampsOnRead()
        {
            // Value clamps 250 into 0..200 while RealValue keeps 250. GetPercent uses the clamped
            // value, so 200 gives 1 and 50 gives 0.25.
            var value = new ValueInt(250, 0, 200);
            Assert.Equal(200, value.Value);
            Assert.Equal(250, value.RealValue);
            Assert.Equal(1f, value.GetPercent());
            Assert.Equal(0.25f, new ValueInt(50, 0, 200).GetPercent());
            Assert.Equal(0, new ValueInt(-5, 0, 200).Value);
            // When min equals max, Value is 5 and GetPercent returns 0.5.
            var equalBounds = new ValueInt(9, 5, 5);
            Assert.Equal(5, equalBounds.Value);
            Assert.Equal(0.5f, equalBounds.GetPercent());
        }

        [Fact]
        public void CreateValueDataRollsEachParameterInItsRange()
        {
            var range = new BaseRangeData
            {
                Id = 7,
                Parameters = new[] { new RangeFloat { Min = 1f, Max = 2f }, new RangeFloat { Min = -5f, Max = -4f } }
            };
            // Each roll keeps Id 7 and puts each parameter inside its own range, including the
            // negative one.
            for (var draw = 0; draw < 50; draw++)
            {
                var data = range.CreateValueData();
                Assert.Equal(7, data.Id);
                Assert.InRange(data.Parameters[0], 1f, 2f);
                Assert.InRange(data.Parameters[1], -5f, -4f);
            }
            // A range with no Parameters yields data whose Parameters is null.
            Assert.Null(new BaseRangeData().CreateValueData().Parameters);
        }

        [Fact]
        public void MergeAddsAndUnMergeSubtracts()
        {
            // Merge adds element by element over the archive's two entries only, so {1,2} plus
            // {0.5,-4} gives {1.5,-2} and the passive's third value 9 is ignored. UnMerge
            // subtracts the same values back.
            var archive = new ArchivePassiveData { Parameters = new[] { 1f, 2f } };
            var passive = new PassiveAbilityValueData { Parameters = new[] { 0.5f, -4f, 9f } };
            archive.Merge(passive);
            Assert.Equal(new[] { 1.5f, -2f }, archive.Parameters);
            archive.UnMerge(passive);
            Assert.Equal(new[] { 1f, 2f }, archive.Parameters);
        }

        [Fact]
        public void CardPointsKeepMaxAndMinApart()
        {
            // MaxPoint, MinPoint, Amount and BindAbility are copied to their matching fields, and
            // LoaderType stays at its default.
            var entity = new CardPointData { MinPoint = 1, MaxPoint = 6, Amount = 2, BindAbility = 4 }.ToPointAmountValue();
            Assert.Equal(new[] { 6, 1, 2, 4 }, new[] { entity.MaxPoint, entity.MinPoint, entity.Amount, entity.BindAbility });
            Assert.Equal(default(Dice.DiceLoaderType), entity.LoaderType);
        }

        [Fact]
        public void AbilityTableHoldsRowsAndMapsIdToType()
        {
            var table = ScriptableObject.CreateInstance<ActiveAbilityDataContainer>();
            table.Contents = new List<ActiveAbilityData> { new ActiveAbilityData { Id = 3, Name = "Dash" } };
            // GetAbilityType turns the row's Id 3 into enum value 3.
            Assert.Equal((ActiveAbilityType)3, table.Contents.Single().GetAbilityType());
        }
    }
}
