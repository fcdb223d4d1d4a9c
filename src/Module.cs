/// <summary>
/// Static helpers for console input and output, int/float/char conversions, random numbers and
/// in-place ascending sorting of int arrays. The console readers block until input arrives. Only
/// readr retries on bad input; read throws instead. The two sorts and swap rearrange the caller's
/// array directly and return nothing.
/// </summary>
internal class Module
{
    /// <summary>
    /// One shared instance serves every random call.
    /// </summary>
    public static System.Random generator = new System.Random();

    internal static void printi(int value)
    {
        System.Console.WriteLine(value);
    }

    internal static void printr(float value)
    {
        System.Console.WriteLine(value);
    }

    public static int mod(int dividend, int divisor)
    {
        // C# remainder keeps the dividend's sign, so mod(-7, 3) is -1, not 2.
        return dividend % divisor;
    }

    public static int ticcount()
    {
        return System.Environment.TickCount;
    }

    internal static void printch(char value)
    {
        System.Console.WriteLine(value);
    }

    internal static int read()
    {
        // A line that is not a whole number makes int.Parse throw, with no retry.
        return int.Parse(System.Console.ReadLine());
    }

    internal static float itf(int value)
    {
        return value;
    }

    internal static int fti(float value)
    {
        // The cast truncates toward zero: 2.7 gives 2 and -2.7 gives -2.
        return (int)value;
    }

    public static int c2i(char value)
    {
        return value;
    }

    public static char i2c(int value)
    {
        return (char)value;
    }

    public static char readch()
    {
        return System.Console.ReadKey().KeyChar;
    }

    public static float readr()
    {
        float value = 0;
        bool parsed;
        string line;
        parsed = false;
        // Every exception from parsing is swallowed and another line is read, so the method only
        // returns after a successful parse.
        do
        {
            line = System.Console.ReadLine();
            try
            {
                value = float.Parse(line);
                parsed = true;
            }
            catch (System.FormatException)
            {
            }
            catch (System.Exception)
            {
            }
        } while (!parsed);
        return value;
    }

    public static int random(int max)
    {
        // Next(0, max) yields 0 through max-1; max of 0 gives 0.
        return generator.Next(0, max);
    }

    public static void swap(int[] array, int first, int second)
    {
        int temp;
        temp = array[first];
        array[first] = array[second];
        array[second] = temp;
    }

    /// <summary>
    /// Sorts array[low..high] inclusive, partitioning around the middle element's value.
    /// </summary>
    public static void quicksort(int[] array, int low, int high)
    {
        int i, pivot, j;
        int again;
        if (low >= high)
        {
        }
        else
        {
            // For low 0 and high 4 the pivot is taken from index 2.
            pivot = array[(low + high) / 2];
            i = low;
            j = high;
            again = 1;
            while (true)
            {
                if (again != 1)
                {
                    break;
                }
                while (true)
                {
                    // Stops at any value not below the pivot.
                    if (array[i] >= pivot)
                    {
                        break;
                    }
                    i++;
                }
                while (true)
                {
                    if (pivot >= array[j])
                    {
                        break;
                    }
                    j--;
                }
                if (i > j)
                {
                }
                else
                {
                    // Equal values are swapped too, so both indices still advance.
                    swap(array, i, j);
                    i++;
                    j--;
                }
                again = 0;
                if (i > j)
                {
                }
                else
                {
                    again = 1;
                }
            }
            // After partitioning, j is below i, so the two ranges do not overlap.
            quicksort(array, low, j);
            quicksort(array, i, high);
        }
    }

    /// <summary>
    /// Sorts indices 0 through last, repeating passes until one makes no swap.
    /// </summary>
    public static void bubbleSort(int[] array, int last)
    {
        int i, temp;
        int sorted;
        sorted = 0;
        while (true)
        {
            if (sorted != 0)
            {
                break;
            }
            sorted = 1;
            i = 1;
            while (true)
            {
                if (i > last)
                {
                    break;
                }
                // Equal neighbours are left in place, keeping the sort stable.
                if (array[i - 1] <= array[i])
                {
                }
                else
                {
                    sorted = 0;
                    temp = array[i - 1];
                    array[i - 1] = array[i];
                    array[i] = temp;
                }
                i++;
            }
        }
    }
}
