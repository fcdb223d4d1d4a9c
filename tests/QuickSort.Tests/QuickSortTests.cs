/*
 * xUnit tests for Program and Module. They run the program's entry point with the console
 * redirected and check its printed numbers, the whole-array and subrange sorts, reading, printing,
 * conversions and random bounds. The console helper swaps Console.In and Console.Out, runs the
 * given action, restores both streams and returns whatever was written.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace quicksort
{
    // One class: the tests that redirect Console share its global state and must not run in parallel.
    public class QuickSortTests
    {
        /// <summary>
        /// Feeds input as standard input and captures standard output while action runs, returning
        /// the captured text.
        /// </summary>
        static string console(string input, Action action)
        {
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetIn(new StringReader(input));
                Console.SetOut(output);
                action();
            }
            finally
            {
                // Restoring in finally keeps a throwing action from leaving later tests bound to
                // these string streams.
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return output.ToString();
        }

        [Fact]
        public void ProgramPrintsHundredSortedNumbers()
        {
            // Supplies one empty input line and invokes Main with an empty argument array.
            string output = console(Environment.NewLine, () =>
                typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
            // RemoveEmptyEntries drops the empty piece after the final newline, so only numbers
            // reach int.Parse.
            int[] numbers = output.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
            Assert.Equal(100, numbers.Length);
            Assert.All(numbers, x => Assert.InRange(x, 0, 999));
            // Comparing with the OrderBy result checks that the numbers are in non-decreasing
            // order.
            Assert.Equal(numbers.OrderBy(x => x), numbers);
        }

        [Fact]
        public void ProgramSortSortsWholeArrayAndRange()
        {
            Assert.Equal(new[] { -7, -1, 0, 3, 3, 5, 9, 9 }, Program.sort(new[] { 9, 3, -1, 5, 9, 0, -7, 3 }));
            Assert.Empty(Program.sort(new int[0]));
            // Only indices 1 through 4 are sorted, so {8,2,5,1} becomes {1,2,5,8} while 9 and 0
            // stay at the ends.
            Assert.Equal(new[] { 9, 1, 2, 5, 8, 0 }, Program.sort(new[] { 9, 8, 2, 5, 1, 0 }, 1, 4));
        }

        [Fact]
        public void ModuleSortsArrays()
        {
            int[] a = { 5, 2, 8, 2, 9, 1, 5 };
            Module.quicksort(a, 0, a.Length - 1);
            Assert.Equal(new[] { 1, 2, 2, 5, 5, 8, 9 }, a);
            int[] b = { 4, 1, 4, 3, 2, 0 };
            // With 4, indices 0 through 4 are sorted and the trailing 0 at index 5 is left in
            // place.
            Module.bubbleSort(b, 4);
            Assert.Equal(new[] { 1, 2, 3, 4, 4, 0 }, b);
        }

        [Fact]
        public void ModuleReadsNumbers()
        {
            int i = 0;
            float r = 0;
            console("42" + Environment.NewLine, () => i = Module.read());
            // The expected 2.5 means the non-numeric "abc" line is passed over before a valid
            // float is returned.
            console("abc" + Environment.NewLine + 2.5f + Environment.NewLine, () => r = Module.readr());
            Assert.Equal(42, i);
            Assert.Equal(2.5f, r);
        }

        [Fact]
        public void ModulePrintsValueAndLineEnd()
        {
            Assert.Equal("7" + Environment.NewLine, console("", () => Module.printi(7)));
            Assert.Equal(1.5f + Environment.NewLine, console("", () => Module.printr(1.5f)));
            Assert.Equal("x" + Environment.NewLine, console("", () => Module.printch('x')));
        }

        [Fact]
        public void ModuleConverts()
        {
            // 3.9 becomes 3, so fti truncates rather than rounds.
            Assert.Equal(3, Module.fti(3.9f));
            Assert.Equal(4f, Module.itf(4));
            Assert.Equal(65, Module.c2i('A'));
            Assert.Equal('B', Module.i2c(66));
            Assert.Equal(2, Module.mod(17, 5));
        }

        [Fact]
        public void ModuleRandomStaysBelowMax()
        {
            // Fifty draws give repeated evidence that results stay within 0 to 9.
            for (int i = 0; i < 50; i++)
            {
                Assert.InRange(Module.random(10), 0, 9);
            }
        }
    }
}
