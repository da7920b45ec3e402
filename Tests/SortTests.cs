using System;
using Xunit;

namespace ConsoleApplication1
{
    // Compiled with each program's sources (Tests/001, Tests/002). One class, because Sort keeps
    // static state and xunit runs the tests of one class one after another.
    public class SortTests
    {
        [Fact]
        public void FirstSortOrdersAnArrayWithDuplicates()
        {
            double[] a = { 4, 1, 3, 1, 2, 4 };
            Sort.FirstSort(ref a);
            Assert.Equal(new double[] { 1, 1, 2, 3, 4, 4 }, a);
        }

        [Fact]
        public void CheckSortThrowsOnADescendingPairAndPassesShortArrays()
        {
            Assert.Throws<Exception>(() => Sort.CheckSort(new double[] { 1, 3, 2 }));
            Sort.CheckSort(new double[0]);
            Sort.CheckSort(new double[] { 5 });
        }
    }
}
