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

            // The line must be non-empty, because seed.Length is the divisor here.
            Console.WriteLine("Number of items:" + result.Length/seed.Length);
            var itemSetLength = result.Length/itemsCnt;
            for (int i = 0; i < itemSetLength; i++)
            {
                // Block i spans indexes i*itemsCnt up to (i+1)*itemsCnt-1.
                Console.WriteLine(result.Skip(i * itemsCnt).Take(itemsCnt).ToArray());
            }
            Console.ReadKey();
        }
    }
}
