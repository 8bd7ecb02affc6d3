/*
 * Lists every ordering of the input chars as n! blocks of n chars in one array, where each pass
 * rotates a longer tail of every existing block and copies each rotation out.
 */
namespace OptimizedPermutationCalculator
{
    public class OptimizedPermutationCalculator
    {
        int Factorial(int cnt)
        {
            int i = 1;
            while (cnt > 0)
            {
                i *= cnt;
                cnt--;
            }
            return i;
        }

        public char[] Calculate(char[] items)
        {
            int itemsCnt = items.Length;
            char[] result = new char[Factorial(itemsCnt) * itemsCnt];
            System.Array.Copy(items, result, itemsCnt);

            for (int i = itemsCnt - 1, itemIndex = 1; i > 0; i--)
            {
                // k snapshots the block count, so blocks appended during this pass are not
                // expanded again.
                for (int k = itemIndex, itemSet = 0; itemSet < k; itemSet++)
                {
                    int cnt = itemsCnt - i;
                    if (cnt > 0)
                    {
                        int first = itemSet * itemsCnt + (i - 1);
                        int second = (itemSet + 1) * itemsCnt - 1;
                        while (cnt > 0)
                        {
                            // With abc and a tail starting at index 1, the rotation gives acb,
                            // which is copied to block 1.
                            RotateRight(result, first, second);
                            System.Array.Copy(result, itemSet * itemsCnt, result, itemIndex * itemsCnt, itemsCnt);
                            ++itemIndex;

                            --cnt;
                        }
                        // A tail of n-i+1 chars rotated n-i+1 times returns the source block to
                        // its order.
                        RotateRight(result, first, second);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Array.Copy handles the overlapping right shift of the chars before lastIndex.
        /// </summary>
        public void RotateRight(char[] items, int startIndex, int lastIndex)
        {
            char tmp = items[lastIndex];
            System.Array.Copy(items, startIndex, items, startIndex + 1, lastIndex - startIndex);
            items[startIndex] = tmp;
        }
    }
}
