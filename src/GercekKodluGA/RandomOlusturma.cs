/*
 * Supplies the algorithm's random numbers from one shared Random instance, covering the initial
 * population, uniform values in [0, 1) and column indices.
 */
using System;

namespace GercekKodluGA
{
    static class RandomOlusturma
    {
        static Random random = new Random();

        public static void BaslangicPopulasyonu(int populasyonBuyuklugu, int[] pAlt, int[] pUst, double[,] eskiKromozom)
        {
            for (int j = 0; j < populasyonBuyuklugu; j++)
            {
                int i = 0;
                while (i < pAlt.Length)
                {
                    // Each gene starts uniform in [pAlt[i], pUst[i]); the bounds are ints but the
                    // result is a double.
                    eskiKromozom[i, j] = (pUst[i] - pAlt[i]) * random.NextDouble();
                    eskiKromozom[i, j] += pAlt[i];
                    i++;
                }
            }
        }

        public static void DoubleDegerOlusturma(double[] degerler)
        {
            for (int i = 0; i < degerler.Length; i++)
            {
                degerler[i] = random.NextDouble();
            }
        }

        public static double DoubleDegerOlusturma(double beta)
        {
            // The argument is overwritten, so any value passed in is ignored.
            beta = random.NextDouble();
            return beta;
        }

        public static int IndisDegeriOlusturma(int populasyon)
        {
            // The upper bound is exclusive, giving 0 to populasyon - 1.
            return random.Next(0, populasyon);
        }
    }
}
