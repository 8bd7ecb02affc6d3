using System;

namespace PermutationCalculator2
{
    public class PermutationCalculator
    {
        /// <summary>
        /// Get the factorial of a number
        /// Example:
        /// Factorial(4) == 4*3*2*1 = 24.
        /// </summary>
        private int Factorial(int cnt)
        {
            // The int result overflows above 12!, which makes the array allocation below fail or
            // come out too short. 0! is 1, so empty input still yields one empty ordering.
            var n = 1;
            while (cnt > 0)
            {
                n *= cnt;
                cnt--;
            }
            return n;
        }

        /// <summary>
        /// Generates the ordered permutations of an array of unique items.
        /// </summary>
        public char[][] Calculate(char[] items)
        {
            var totalLength = items.Length;
            // Repeated characters are not merged, so "aab" gives 6 orderings, some identical.
            var sequence = new char[Factorial(totalLength)][];

            var left = totalLength - 1;
            var insertAt = 0; // insert next sequence item at next index
            // Aliases the input itself. Every rotation of row 0 changes the caller's array, but a
            // full cycle leaves it as it started.
            sequence[insertAt++] = items; // alias for first sequence index entry

            while (left > 0)
            {
                int nInner = insertAt;
                for (int j = 0; j < nInner; j++)
                {
                    var fromStartToIndex = totalLength - left;
                    char[] row = sequence[j];

                    char[] outarr;
                    // Each existing row gives (totalLength - left) new rows. For 3 items, 1 row
                    // becomes 2, then 2 rows become 6.
                    if (fromStartToIndex > 0)
                    {
                        while (fromStartToIndex > 0)
                        {
                            RotateRight(row, left - 1);
                            outarr = new char[totalLength];
                            row.CopyTo(outarr, 0);
                            sequence[insertAt++] = outarr;
                            fromStartToIndex--;
                        }
                        // This is the final rotation of the suffix's full cycle, which brings row
                        // j back to its previous order.
                        RotateRight(row, left - 1);
                    }
                }

                left--;
            }

            return sequence;
        }

        /// <summary>
        /// rotate inline the items, start at startIndex and rotate to the right end. then items[startIndex] <- items[last index position]
        /// </summary>
        public void RotateRight(char[] items, int startIndex)
        {
            var lastItemIndex = items.Length - 1;
            var lastItem = items[lastItemIndex];
            // For "abcd" with startIndex 1, the result is "adbc". When startIndex is the last
            // index, nothing moves.
            Array.Copy(items, startIndex, items, startIndex + 1, items.Length - (startIndex + 1));
            items[startIndex] = lastItem;

        }
    }
}
