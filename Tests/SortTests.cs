/*
 * Tests for the Sort class and for the program's entry point. One test fills a temporary folder
 * with number files, runs the entry point there twice and checks the tab-separated sheet it
 * appends and its last console line. The other tests call ThirdSort, GetDesorder, FirstSort and
 * CheckSort directly.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ConsoleApplication1
{
    // Compiled with each program's sources (Tests/001, Tests/002). One class, because Sort keeps
    // static state and xunit runs the tests of one class one after another.
    public class SortTests
    {
        [Fact]
        public void MainSortsEveryFileOfTheDataFolderAndAppendsItsRow()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string start = Directory.GetCurrentDirectory();
            TextWriter console = Console.Out;
            var output = new StringWriter();
            // The same four files go into both folder paths, so the program finds them under
            // either one.
            foreach (string folder in new[] { @"d:\Иван\new_files_1\1 пик", @"d:\User\new_files_1\1 пик" })
            {
                Directory.CreateDirectory(Path.Combine(dir, folder));
                // In the expected rows, the last two digits of each name give the variant and the
                // three before them give the % of chaos, while the element count comes from the
                // file contents.
                File.WriteAllText(Path.Combine(dir, folder, "00000702501.txt"), "5 3 8 1 9 2 7");
                File.WriteAllText(Path.Combine(dir, folder, "00000400002.txt"), "1 2 3 4");
                File.WriteAllText(Path.Combine(dir, folder, "00100007503.txt"), "9 8 7 7 6 5");
                // 7919 shares no factor with 20000, so this writes every number from 0 to 19999
                // exactly once, in scrambled order.
                File.WriteAllText(Path.Combine(dir, folder, "00000905004.txt"),
                    string.Join(" ", Enumerable.Range(0, 20000).Select(x => x * 7919 % 20000)));
            }
            try
            {
                Directory.SetCurrentDirectory(dir);
                Console.SetOut(output);
                // Twice: the second run's table must start on a line of its own.
                for (int run = 0; run < 2; run++)
                    typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Restored in finally so a failing run leaves the console and working directory
                // right for later tests.
                Console.SetOut(console);
                Directory.SetCurrentDirectory(start);
            }

            string[] sheet = File.ReadAllText(Path.Combine(dir, @"d:\Сортировка.xls")).Split('\n');
            Directory.Delete(dir, true);
            Assert.Equal("Sort 1", sheet[0]);
            Assert.Equal("Variant\tElements\t% of chaos\tTime,ms", sheet[1]);
            Assert.Equal(new[] { "Sort 1", sheet[1] }, sheet.Skip(6).Take(2));
            Assert.Equal("", sheet.Last());
            // The time column is cut off because it varies from run to run, and the rows are
            // sorted because the files may be read in any order.
            string[] rows = sheet.Skip(2).Take(4).Select(r => r.Substring(0, r.LastIndexOf('\t'))).OrderBy(r => r).ToArray();
            Assert.Equal(new[] { "1\t7\t25", "2\t4\t0", "3\t6\t75", "4\t20000\t50" }, rows);
            Assert.Equal("А программка то завершилась", output.ToString().Trim().Split('\n').Last());
        }

        [Theory]
        [InlineData(new double[] { 3, 1, 2, 3, 1, 5, 2 })]
        [InlineData(new double[] { 9, 8, 7, 6, 5, 4, 3, 2, 1 })]
        [InlineData(new double[] { 42 })]
        public void ThirdSortLeavesTheInputInOrderInTheFirstNSlots(double[] a)
        {
            Sort.ThirdSort(a);
            // ThirdSort leaves its result in the static ArrayForSort, and only the first N slots
            // are checked.
            Assert.Equal(a.OrderBy(x => x), Sort.ArrayForSort.GetRange(0, Sort.N));
        }

        [Fact]
        public void ThirdSortIsRightOnASecondCall()
        {
            Sort.ThirdSort(new double[] { 5, 3, 8, 1, 9, 2, 7 });
            Assert.Equal(new double[] { 1, 2, 3, 5, 7, 8, 9 }, Sort.ArrayForSort.GetRange(0, 7));
            // The shorter second input checks that leftovers from the first call do not reach the
            // first five slots.
            Sort.ThirdSort(new double[] { 6, 4, 2, 0, 1 });
            Assert.Equal(new double[] { 0, 1, 2, 4, 6 }, Sort.ArrayForSort.GetRange(0, 5));
        }

        [Theory]
        [InlineData("/data/1 пик/00100000001.txt", "0")]
        [InlineData("/data/1 пик/00100002502.txt", "25")]
        [InlineData("/data/1 пик/00050005003.txt", "50")]
        [InlineData("/data/1 пик/00050007504.txt", "75")]
        [InlineData("/data/1 пик/00050010005.txt", "100")]
        [InlineData("/data/1 пик/numbers.txt", "100")]
        public void GetDesorderReadsTheCodeOfAFileNameJoinedWithSlash(string path, string expected)
        {
            // A name without the digit code, such as numbers.txt, reads as 100.
            Assert.Equal(expected, Sort.GetDesorder(path));
        }

        [Fact]
        public void FirstSortOrdersAnArrayWithDuplicates()
        {
            double[] a = { 4, 1, 3, 1, 2, 4 };
            // FirstSort takes the array by ref, so the test checks the variable after the call.
            Sort.FirstSort(ref a);
            Assert.Equal(new double[] { 1, 1, 2, 3, 4, 4 }, a);
        }

        [Fact]
        public void CheckSortThrowsOnADescendingPairAndPassesShortArrays()
        {
            // Assert.Throws needs the exact base Exception type. Empty and one-element arrays must
            // pass without throwing.
            Assert.Throws<Exception>(() => Sort.CheckSort(new double[] { 1, 3, 2 }));
            Sort.CheckSort(new double[0]);
            Sort.CheckSort(new double[] { 5 });
        }
    }
}
