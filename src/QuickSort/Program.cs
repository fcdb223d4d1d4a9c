/*
 * Fills a 100-element array with random values, sorts it in place by quicksort, prints them and
 * waits for input. The one-argument sort partitions the whole array and hands each side to the
 * range overload, which recurses on subranges. Both mutate the array they receive and return that
 * same reference.
 */
using System;

namespace quicksort
{
    class Program
    {
        static void Main(string[] args)
        {
            Random random = new Random();
            int n = 100;
            int[] data = new int[n];
            
            for (int i = 0; i < n; i++)
            {
                // The upper bound is exclusive, so values range over 0 to 999.
                data[i] = random.Next(0, 1000);
            }

            data = sort(data);

            for (int i = 0; i < n; i++)
            {
                Console.WriteLine(data[i]);
            }

            Console.ReadLine();
        }

        public static int[] sort(int[] a)
        {
            // Guards a[0] below, which would throw on an empty array.
            if (a.Length == 0) return a;
            int L = 0;
            int R = a.Length - 1;
            int l = L;
            int r = R;
            // The middle value is copied, so later swaps don't move the pivot.
            int p = a[(L + R) / 2];
            while (!(l>r))
            {
                while (a[l] < p) l++;
                while (a[r] > p) r--;
                if (!(l>r))
                {
                    swap(ref a[l], ref a[r]);
                    l++;
                    r--;
                }
            }
            // After the loop r < l, with a[L..r] all ≤ p and a[l..R] all ≥ p.
            if (L<r) sort(a, L, r);
            if (l<R) sort(a, l, R);
            
            return a;
        }

        public static int[] sort(int[] a, int l, int r)
        {
            int tempL = l;
            int tempR = r;
            int p = a[(l + r) / 2];
            while (!(tempL>tempR))
            {
                while (a[tempL] < p) tempL++;
                while (a[tempR] > p) tempR--;
                if (!(tempL > tempR))
                {
                    swap(ref a[tempL], ref a[tempR]);
                    tempL++;
                    tempR--;
                }
            }
            if (l<tempR) sort(a, l, tempR);
            if (tempL<r) sort(a, tempL, r);
            return a;
        }

        /// <summary>
        /// Through ref, this exchanges the array elements themselves.
        /// </summary>
        public static void swap(ref int a, ref int b)
        {
            int temp = a;
            a = b;
            b = temp;
        }
    }
}
