/*
 * Provides two timed sorts of a double array, file parsing, an order check and a lookup of the
 * disorder code in a file name. The merge sort is a chain of static methods that pass their
 * positions through static fields and work on the shared list ArrayForSort. ThirdSort must run
 * before ArrayForSort or N is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Text.RegularExpressions;
namespace ConsoleApplication1
{
    class Sort
    {
        static public List<double> ArrayForSort = new List<double>();
        public static double[] FileToDoubleArray(string s)
        {
            string str = File.ReadAllText(s);
            // Only the space character separates values, so line breaks and tabs are not split on;
            // double.Parse uses the current culture.
            string[] strarr = str.Split(new string[]{" "},StringSplitOptions.RemoveEmptyEntries);
            double[] res = new double[strarr.Length];
            for (int i = 0; i < strarr.Length; i++)
            {
                res[i] = double.Parse(strarr[i]);
            }

            return res;
        }//Из файла в массив чисел
        public static string FirstSort(ref double[] a)
        {
            int j;
            double t;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            // Each value is shifted left past every larger predecessor in the caller's array;
            // equal values keep their order.
            for(int i = 1 ; i < a.Length ;i++)
            {
                j = i -1;
                t = a[i];
                while(j >= 0 && t < a[j])
                {
                    a[j+1] = a[j];
                    --j;
                }
                a[j+1] = t;
            }
            sw.Stop();
            return sw.Elapsed.TotalMilliseconds.ToString();

           
        }//Сортировка вставкой
        public static void CheckSort(double[] d)
        {
            
            bool flag = true;
            for (int i = 0; i < d.Length - 1; i++ )
            {
                if(d[i] > d[i+1]) 
                {
                    flag = false;
                    break;
                }

            }
            Console.WriteLine();
            if(!flag) throw new Exception("Сортировка произведена неправильно");
            Console.WriteLine("Сортировка верна");
        }//Проверка сортировки
        public static string GetDesorder(string s)
        {
            // A path separator (backslash or slash), then six digits, then a three-digit disorder
            // code, then two digits, so only the file name part of a path matches.
            Regex e1 = new Regex(@"[\\/][0-9]{6}000[0-9]{2}");
            Regex e2 = new Regex(@"[\\/][0-9]{6}025[0-9]{2}");
            Regex e3 = new Regex(@"[\\/][0-9]{6}050[0-9]{2}");
            Regex e4 = new Regex(@"[\\/][0-9]{6}075[0-9]{2}");
            Regex e5 = new Regex(@"[\\/][0-9]{6}100[0-9]{2}");
            // The checks run in order, and any path matching none of the first four codes is
            // reported as "100".
            if(e1.IsMatch(s)) return "0";
            if(e2.IsMatch(s)) return "25";
            if(e3.IsMatch(s)) return "50";
            if(e4.IsMatch(s)) return "75";
            return "100";

        }//Узнаем нарушенние упорядоченности в файле с данными
       
        public static int N;
        public static string ThirdSort(double[] a)
        {
            // pred1 accepts every element, so this empties the list left by an earlier call.
            ArrayForSort.RemoveAll(pred1);
            s = true;
            foreach (double b in a)
            {
                ArrayForSort.Add(b); 
            }
            N = ArrayForSort.Count;
            // The List indexer cannot write past Count, so the upper half is filled with
            // placeholders to give the merge a second area of N slots.
            for ( int i = N; i < 2*N; i++)
            {
                ArrayForSort.Add(100000);
            }
            Stopwatch sw = new Stopwatch();
            sw.Start();
            N2();
            // If the last pass left its result in the upper half, it is moved down to slots
            // 0..N-1. The timer covers this step too.
            if(!s) ArrayForSort.RemoveRange(0, N);
            sw.Stop();
            return sw.Elapsed.TotalMilliseconds.ToString();
        }
        private static bool s = true;
        /// <summary>
        /// i and j read the source half from its left and right ends, k is the write position, l is
        /// the opposite output end, d is the write step (+1 or -1) and f records whether a pass
        /// ended a run.
        /// </summary>
        private static int j,k,l,i,d;
        private static bool f;
        
        private static bool pred1(double a)
        {
            return true;
        }
        

        // Each step ends by calling the next. The project files build this code optimized and
        // without tiering, so those tail calls become jumps and do not fill the stack.
        private static void N2()
        {
            // For N = 4 with s true, the pass reads slots 0..3 (i = 0, j = 3) and writes from 4
            // upward and from 7 downward (k = 4, l = 7); with s false the halves swap.
            if(s)
            {
                i = 0;
                j = N - 1;
                k = N;
                l = 2*N - 1;
            }
            else
            {
                i = N;
                j = 2*N -1;
                k = 0;
                l = N-1;
            }
            d = 1;
            f = false;
            N3();
        }
        private static void N3()
        {
            // The smaller end value is taken, the left one on a tie; when i meets j the last value
            // is copied and s flips, so the next pass reads the half just written.
            if(ArrayForSort[i] > ArrayForSort[j]) N8();
            else
            {
                if(i==j)
                {
                    ArrayForSort[k] = ArrayForSort[i];
                    s = !s;
                    N13();
                }
                else N4();
            }
            

        }
        private static void N4()
        {
            ArrayForSort[k] = ArrayForSort[i];
            k += d;
            i++;
            N5();
        }
        private static void N5()
        {
            // The left run continues while values do not fall; once it falls, N6 copies the rest
            // of the right run.
            if(ArrayForSort[i-1] <= ArrayForSort[i]) N3();
            else N6();
        }
        private static void N6()
        {
            ArrayForSort[k] = ArrayForSort[j];
            k += d;
            j--;
            N7();
        }
        private static void N7()
        {
            if(ArrayForSort[j+1] <= ArrayForSort[j]) N6();
            else N12();
        }
        private static void N8()
        {
            ArrayForSort[k] = ArrayForSort[j];
            k += d;
            j--;
            if(ArrayForSort[j + 1] <= ArrayForSort[j])
            {
                N3();
            }
            else N9();
        }
        private static void N9()
        {
            ArrayForSort[k] = ArrayForSort[i];
            i++;
            k += d;
            if(ArrayForSort[i-1] <= ArrayForSort[i]) N9();
            else N12();
        }
        private static void N12()
        {
            
                // An output run is finished, so the next one is written from the other end of the
                // output half in the opposite direction, and f asks for another pass.
                f = true;
                d = -d;
                int kl = k;
                k = l;
                l = kl;
                N3();
        }
        private static void N13()
        {
            // With f still false the pass wrote a single output run, so no further pass is
            // started.
            if(f) N2();
        }
    }
}
