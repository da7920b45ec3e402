/*
 * Benchmarks ThirdSort over every file in one folder. Each file's numbers are parsed, sorted and
 * read back from Sort's shared list, then checked, and one tab-separated line (variant, element
 * count, chaos percent, time in ms) is appended to a results file.
 */
using System;
using System.IO;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                string[] files = Directory.GetFiles(@"d:\Иван\new_files_1\1 пик");
                // The header is appended rather than written, so each run adds a new block below
                // earlier results.
                File.AppendAllText(@"d:\Сортировка.xls", "Sort 1\nVariant\tElements\t% of chaos\tTime,ms\n");
                for (int i = 0; i < files.Length; i++)
                {
                    
                    double[] array = Sort.FileToDoubleArray(files[i]);
                    
                    string time = Sort.ThirdSort(array);
                    System.Collections.Generic.List<double> buffer1 = new System.Collections.Generic.List<double>();

                    // ThirdSort leaves the sorted values in slots 0..N-1 of the shared list, and N
                    // equals array.Length, so copying them back replaces the unsorted input.
                    for (int j = 0; j < Sort.N; j++)
                    {
                        buffer1.Add(Sort.ArrayForSort[j]);
                    }
                   
                    buffer1.CopyTo(array);

                    Sort.CheckSort(array);
                    
                    // The variant is the single character five from the end of the path, e.g. '3'
                    // for a path ending in 3.txt.
                    string write = files[i][files[i].Length - 5] + "\t" + array.Length + "\t" + Sort.GetDesorder(files[i]) + "\t" + time + "\n";
                    File.AppendAllText(@"d:\Сортировка.xls", write);
                    
                }
                Console.WriteLine("А программка то завершилась");
            
            }
            catch (Exception e)
            {
                // Any failure ends the whole loop after printing only its message, including the
                // exception CheckSort throws on an unsorted result.
                Console.WriteLine(e.Message);
            }
        }
    }
}
