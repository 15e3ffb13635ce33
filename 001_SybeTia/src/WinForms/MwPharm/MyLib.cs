using System;

namespace SybeTia.WinForms.MwPharm
{
    class MyLib
    {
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
            Random rnd1 = new Random();
            int a = rnd1.Next(max);
            Console.WriteLine(a);
            return a;

        }
        public static double MyRandomDouble()
        {
                Random rnd1 = new Random();
                double a = rnd1.NextDouble();
                Console.WriteLine(a);
                return a;
        }

    }
}
