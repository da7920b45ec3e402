/*
 * Sorts each number file in a fixed directory with Sort.ThirdSort, checks the order and appends
 * one tab-separated row per file to a report file. Any exception, including a failed order check,
 * prints its message and ends the loop, so the remaining files are skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                string[] files = Directory.GetFiles(@"d:\User\new_files_1\1 пик");
                // The header is appended rather than written, so every run adds another header and
                // block of rows to the same file.
                File.AppendAllText(@"d:\Сортировка.xls", "Sort 1\nVariant\tElements\t% of chaos\tTime,ms\n");
                for (int i = 0; i < files.Length; i++)
                {
                    double[] ar = Sort.FileToDoubleArray(files[i]);
                    string time = Sort.ThirdSort(ar); 
                    List<double> buffer1 = new List<double>();
                    // ThirdSort set N to ar.Length and left the sorted values in slots 0..N-1, so
                    // this copy exactly refills ar.
                    for (int q = 0; q < Sort.N; q++)
                    {
                        buffer1.Add(Sort.ArrayForSort[q]);
                    }
                    buffer1.CopyTo(ar);
                    Sort.CheckSort(ar);
                    string s = files[i][files[i].Length - 5].ToString() + "\t"
                        + ar.Length + "\t" + Sort.GetDesorder(files[i]) + "\t" + time + "\n";
                    File.AppendAllText(@"d:\Сортировка.xls", s);
                }
               
                Console.WriteLine("А программка то завершилась");
            }
            catch (Exception msg)
            {
                Console.WriteLine(msg.Message);
            }
        }
    }
}
