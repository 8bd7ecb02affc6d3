/*
 * Xunit tests pin down two permutation calculators that list orderings in the same sequence. One
 * packs every ordering back to back into a single flat char array, and the other returns one array
 * per ordering. Both RotateRight helpers are checked on small arrays. One test also starts the
 * first assembly as a separate dotnet process and feeds it one empty line.
 */
using Xunit;

namespace Tests
{
    public class OptimizedPermutationCalculatorTests
    {
        [Fact]
        public void CalculateGivesEveryOrderingAsOneBlockEach()
        {
            var result = new OptimizedPermutationCalculator.OptimizedPermutationCalculator().Calculate("abc".ToCharArray());

            // Six orderings of three chars fill 18 chars: abc, acb, cab, bca, bac, cba.
            Assert.Equal("abcacbcabbcabaccba", new string(result));
        }

        [Fact]
        public void RotateRightMovesTheLastIndexToTheStartWithinTheRangeOnly()
        {
            var items = "abcdef".ToCharArray();

            // The end index 3 is inclusive: "bcd" at indices 1 to 3 becomes "dbc", and e and f
            // stay put.
            new OptimizedPermutationCalculator.OptimizedPermutationCalculator().RotateRight(items, 1, 3);

            Assert.Equal("adbcef", new string(items));
        }

        [Fact]
        public void ProgramPrintsOneEmptyOrderingForAnEmptyLine()
        {
            var program = typeof(OptimizedPermutationCalculator.OptimizedPermutationCalculator).Assembly.Location;
            var start = new System.Diagnostics.ProcessStartInfo("dotnet", new[] { program })
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
            };
            using var process = System.Diagnostics.Process.Start(start);
            process.StandardInput.WriteLine();
            // Closing input lets the program see end of input after the single line.
            process.StandardInput.Close();

            // With its input redirected, the program's closing key wait throws after the output.
            Assert.Equal("Number of items:1\n\n", process.StandardOutput.ReadToEnd());
            process.WaitForExit();
        }
    }

    public class PermutationCalculatorTests
    {
        /// <summary>
        /// Turning each row into a string lets expected orderings be written as string literals.
        /// </summary>
        static string[] Rows(char[][] rows) => System.Array.ConvertAll(rows, row => new string(row));

        [Fact]
        public void CalculateGivesEveryOrderingAsOneRowEach()
        {
            var result = new PermutationCalculator2.PermutationCalculator().Calculate("abc".ToCharArray());

            Assert.Equal(new[] { "abc", "acb", "cab", "bca", "bac", "cba" }, Rows(result));
        }

        [Fact]
        public void CalculateOfEmptyInputGivesOneEmptyOrdering()
        {
            // An empty input still yields one ordering, the empty one, matching 0! = 1.
            var result = new PermutationCalculator2.PermutationCalculator().Calculate(new char[0]);

            Assert.Equal(new[] { "" }, Rows(result));
        }

        [Fact]
        public void CalculateLeavesTheCallersArrayAsItStarted()
        {
            var items = "abcd".ToCharArray();

            new PermutationCalculator2.PermutationCalculator().Calculate(items);

            Assert.Equal("abcd", new string(items));
        }

        [Theory]
        [InlineData(1, "adbc")]
        [InlineData(3, "abcd")]
        public void RotateRightMovesTheLastItemToTheStartIndex(int startIndex, string expected)
        {
            var items = "abcd".ToCharArray();

            // The rotation runs from startIndex to the array's end, so startIndex 3 covers only
            // "d" and changes nothing.
            new PermutationCalculator2.PermutationCalculator().RotateRight(items, startIndex);

            Assert.Equal(expected, new string(items));
        }
    }
}
