using System;

namespace SybeTia.WinForms.MwPharm
{
    class MyLib
    {
        // One generator for every call, so calls in quick succession don't repeat a clock seed.
        static Random rnd1 = new Random();

        public static double MyFunction(double a)
        {
            return a;
        }
        public static string MyDadetime()
        {
            string s;
            // Formatted with the current culture.
            s = DateTime.Now.ToString();
            return s;
        }
        /// <summary>
        /// Returns 0 to max-1. A negative max throws.
        /// </summary>
        public static double MyRandom(int max)
        {
            int a = rnd1.Next(max);
            Console.WriteLine(a);
            return a;

        }
        public static double MyRandomDouble()
        {
                double a = rnd1.NextDouble();
                Console.WriteLine(a);
                return a;
        }

    }
}
