/*
 * Reads one console line, prints how many permutations of its characters the calculator returns,
 * then prints each on its own line.
 */
using System;

namespace PermutationCalculator2
{
    class Program
    {
        static void Main(string[] args)
        {
            var input = Console.ReadLine();
            var calculator = new PermutationCalculator();
            var results = calculator.Calculate(input.ToCharArray());
            Console.WriteLine("Number of items:" + results.Length);
            foreach (var item in results)
            {
                Console.WriteLine(item);
            }
            // Waits for a key so the output stays visible.
            Console.ReadKey();
        }
    }
}
