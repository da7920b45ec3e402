/*
 * Parses numbers from files, sorts them with two timed sorts, checks the order and derives a chaos
 * label from a path. ThirdSort is a natural merge sort in a shared static list of 2N slots that
 * moves data back and forth between the list's two halves. Callers read the result from
 * ArrayForSort[0..N-1] after it returns, so calls must not overlap. FirstSort sorts its array in
 * place and returns its elapsed time the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;

namespace ConsoleApplication1
{
    class Sort
    {
        public static double[] FileToDoubleArray(string s)
        {
            string str2 = File.ReadAllText(s);
            string[] str = str2.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

            double[] array = new double[str.Length];

            for (int i = 0; i < str.Length; i++)
            {
                array[i] = Convert.ToDouble(str[i]);
            }
            return array;
        }

        /// <summary>
        /// Insertion sort in place: a[i] is held in value while larger earlier elements shift one
        /// slot right, then it drops into the gap, e.g. {3,1,2} becomes {1,3,2} and then {1,2,3}.
        /// Only the sorting is timed.
        /// </summary>
        public static string FirstSort(ref double[] a)
        {
            int i = 1;
            double value;
            var t = System.Diagnostics.Stopwatch.StartNew();
            while (i < a.Length)
            {
                int j = i - 1;
                value = a[i];
                while (j >= 0 && value < a[j])
                {
                    a[j + 1] = a[j];
                    j--;
                }
                a[j + 1] = value;
                i++;
            }
            t.Stop();
            return t.Elapsed.TotalMilliseconds.ToString();
        }

        /// <summary>
        /// Stops at the first adjacent pair that descends, and arrays of length 0 or 1 pass. An
        /// unsorted array throws rather than returning a result.
        /// </summary>
        public static void CheckSort(double[] d)
        {
            bool result = true;
            for (int i = 0; i < d.Length - 1; i++)
            {
                if (d[i] > d[i + 1])
                {
                    result = false;
                    break;
                }
            }
            Console.WriteLine();
            if (!result) throw new Exception("Сортировка произведена неправильно");
            else Console.WriteLine("Сортировка верна");
        }

        /// <summary>
        /// Patterns are tried from 0 upward and the first match wins, so a path that matches none
        /// of them is also labelled 100.
        /// </summary>
        public static string GetDesorder(string s)
        {
                Regex re0 = new Regex(@"[][0-9]{6}000[0-9]{2}");
                Regex re25 = new Regex(@"[][0-9]{6}025[0-9]{2}");
                Regex re50 = new Regex(@"[][0-9]{6}050[0-9]{2}");
                Regex re75 = new Regex(@"[][0-9]{6}075[0-9]{2}");
                Regex re100 = new Regex(@"[][0-9]{6}100[0-9]{2}");
                if (re0.IsMatch(s)) return "0";

                if (re25.IsMatch(s)) return "25";

                if (re50.IsMatch(s)) return "50";

                if (re75.IsMatch(s)) return "75";

                return "100";
        }

        /// <summary>
        /// Element count of the last ThirdSort input, which callers use to know how many sorted
        /// values to take.
        /// </summary>
        public static int N;
        /// <summary>
        /// Merge cursors shared within a pass: _k and _m read inward from the two ends of the
        /// source half, and _j and _l are the write positions at the two ends of the destination
        /// half. _d is the current write step (+1 or -1), and _e records that the pass wrote more
        /// than one run.
        /// </summary>
        private static int _k;
        private static int _m;
        private static int _j;
        private static int _l;
        private static int _d;
        private static bool _e; 
        /// <summary>
        /// True while the data to read lies in the lower half. Set back by every ThirdSort call.
        /// </summary>
        private static bool flag = true;
        
        public static List<double> ArrayForSort = new List<double>();

        public static string ThirdSort(double[] a)
        {
            // RemoveAll with an always-true predicate empties the list in one call, and the loop
            // ends on the next call, which removes zero.
            while (ArrayForSort.RemoveAll (delegate(Double num) {return true;})!=0)
            {
               
            }

            int index = 0;
            flag = true;

            foreach(double elem in a)
            {
                ArrayForSort.Add(elem);
            }
            
            N = ArrayForSort.Count;     //number of Elements of the List
            
            // Adds N more entries so the list holds 2N slots. The first pass writes over all of
            // them and reads only the lower half, so 100000 is never compared as data.
            for (index = N; index < N * 2; index++)
            {
                ArrayForSort.Add(100000);
            }

            var t = System.Diagnostics.Stopwatch.StartNew();

            int inv;

            // Each pass merges runs read from both ends of the source half and writes them
            // alternately to the two ends of the destination half. For example, with N=4 and flag
            // true it reads 0..3 and writes from 4 upward or from 7 downward.
            do
            {
                _d = 1;
                if (flag)
                {
                    _k = 0;
                    // For empty input _m is -1, and the first comparison reads index 0 of an empty
                    // list and throws.
                    _m = N - 1;
                    _j = N;
                    _l = 2 * N - 1;
                }
                else
                {
                    _k = N;
                    _m = 2 * N - 1;
                    _j = 0;
                    _l = N - 1;
                }
                _e = false;
                while (true)
                {
                    //decreasing
                    if (ArrayForSort[_k] > ArrayForSort[_m])
                    {
                        ArrayForSort[_j] = ArrayForSort[_m];
                        _j = _j + _d;
                        _m--;
                        // The right-end run goes on while each value read leftward is not smaller
                        // than the last. Once it breaks, the rest of the current left-end run is
                        // copied before the output switches ends.
                        if (ArrayForSort[_m + 1] <= ArrayForSort[_m]) continue;
                        do
                        {
                            ArrayForSort[_j] = ArrayForSort[_k];
                            _k++;
                            _j = _j + _d;
                        } while (ArrayForSort[_k - 1] <= ArrayForSort[_k]);
                        // Swapping _j with _l and reversing _d sends the next run to the other end
                        // of the destination. Setting _e means the data was not yet a single run,
                        // so another pass follows.
                        _e = true;
                        _d = -_d;
                        inv = _j;
                        _j = _l;
                        _l = inv;
                        continue;
                    }

                    //increasing
                    if (_k == _m)
                    {
                        ArrayForSort[_j] = ArrayForSort[_k];
                        flag = !flag;
                        break;
                    }
                    ArrayForSort[_j] = ArrayForSort[_k];
                    _j = _j + _d;
                    _k++;
                    if (ArrayForSort[_k - 1] <= ArrayForSort[_k]) continue;
                    do
                    {
                        ArrayForSort[_j] = ArrayForSort[_m];
                        _j = _j + _d;
                        _m--;
                    } while (ArrayForSort[_m + 1] <= ArrayForSort[_m]);
                    _e = true;
                    _d = -_d;
                    inv = _j;
                    _j = _l;
                    _l = inv;
                }
            } while (_e);

            // When the final pass leaves flag false, the result lies in the upper half and is moved
            // down to slots 0..N-1 before it is read back.
            if (!flag) ArrayForSort.RemoveRange(0, N);
            
            // The time covers the passes and the final move, not the list setup.
            t.Stop();
            return t.Elapsed.TotalMilliseconds.ToString();
        }
    }
}
