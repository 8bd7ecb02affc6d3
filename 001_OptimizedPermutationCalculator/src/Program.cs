using System;
using System.Linq;

namespace OptimizedPermutationCalculator
{
    class Program
    {
        static void Main(string[] args)
        {
            string seed = Console.ReadLine();
            var itemsCnt = seed.Length;

            OptimizedPermutationCalculator calc = new OptimizedPermutationCalculator();
            var result = calc.Calculate(seed.ToCharArray());

            // An empty line has one ordering, the empty one, though it takes no chars in result.
            var itemSetLength = itemsCnt == 0 ? 1 : result.Length/itemsCnt;
            Console.WriteLine("Number of items:" + itemSetLength);
            for (int i = 0; i < itemSetLength; i++)
            {
                // Block i spans indexes i*itemsCnt up to (i+1)*itemsCnt-1.
                Console.WriteLine(result.Skip(i * itemsCnt).Take(itemsCnt).ToArray());
            }
            Console.ReadKey();
        }
    }
}
