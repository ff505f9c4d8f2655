/*
 * Performs blend crossover on a population held as a two-row array with one column per individual.
 * Columns are picked at random against the crossover rate, one Beta is drawn per call, and rows 0
 * and 1 of each picked column are mixed in place. CrossingOverIslemi is the entry point because it
 * fills the index list before reading it.
 */
using System;
using System.Collections;
using System.Linq;

namespace GercekKodluGA
{
    class Caprazlama
    {
        double[] RandomDegerler;
        double Beta;
        int Indis;

        private void IndislerinBelirlenmesi(double caprazlamaOrani, int populasyonBuyuklugu)
        {
            RandomDegerler = new double[populasyonBuyuklugu];
            RandomOlusturma.DoubleDegerOlusturma(RandomDegerler);
            for (int i = 0; i < populasyonBuyuklugu; i++)
            {
                // A column is chosen when its draw is at most the rate, so a rate of 0.6 picks
                // about 60% of columns.
                if (caprazlamaOrani >= RandomDegerler[i])
                {
                    Indisler.Add(i);
                }
            }
            // An odd count makes one extra random column get appended.
            if (Indisler.Count % 2 == 1)
            {
                Indis = RandomOlusturma.IndisDegeriOlusturma(populasyonBuyuklugu);
                for (int j = 0; j < Indisler.Count; j++)
                {
                    if (Indis == Convert.ToInt32(Indisler[j]))
                    {
                        Indis = RandomOlusturma.IndisDegeriOlusturma(populasyonBuyuklugu);
                        j = 0;
                    }
                    if (Indis != Convert.ToInt32(Indisler[j]))
                    {
                        Indisler.Add(Indis);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Grows on every call; nothing in this class removes entries.
        /// </summary>
        ArrayList Indisler = new ArrayList();

        public void CrossingOverIslemi(double caprazlamaOrani, int populasyonBuyuklugu, double[,] yeniKromozom)
        {
            IndislerinBelirlenmesi(caprazlamaOrani, populasyonBuyuklugu);
            Beta = RandomOlusturma.DoubleDegerOlusturma(Beta);
            int i = 0;
            while (i < Indisler.Count)
            {
                double ilkGen = yeniKromozom[0, Convert.ToInt32(Indisler[i])];
                // Row 1 is computed from the saved old row 0 value in ilkGen. With Beta 0.25, rows
                // holding 4 and 8 become 7 and 5, which keeps their sum of 12.
                yeniKromozom[0, Convert.ToInt32(Indisler[i])] = Beta * yeniKromozom[0, Convert.ToInt32(Indisler[i])] + (1 - Beta) * yeniKromozom[1, Convert.ToInt32(Indisler[i])];
                yeniKromozom[1, Convert.ToInt32(Indisler[i])] = (1 - Beta) * ilkGen + Beta * yeniKromozom[1, Convert.ToInt32(Indisler[i])];
                i++;
            }
        }
    }
}
