/*
 * Applies uniform random-reset mutation to a population held as one row per gene and one column
 * per individual. It then copies the mutated array into eskiKromozom so the next generation starts
 * from it. A fresh random matrix of the same shape is drawn on every call.
 */
namespace GercekKodluGA
{
    class Mutasyon
    {
        double[,] randomKromozom;

        private void MutasyonIslemiRandomOlusturma(int[] pAlt, int populasyonBuyuklugu)
        {
            randomKromozom = new double[pAlt.Length, populasyonBuyuklugu];
            for (int i = 0; i < pAlt.Length; i++)
            {
                int j = 0;
                while (j < populasyonBuyuklugu)
                {
                    randomKromozom[i, j] = RandomOlusturma.DoubleDegerOlusturma(0);
                    j++;
                }
            }
        }

        private void KromozomAktarimi(int[] pAlt, int populasyonBuyuklugu, double[,] yeniKromozom, double[,] eskiKromozom)
        {
            for (int i = 0; i < pAlt.Length; i++)
            {
                int j = 0;
                while (j < populasyonBuyuklugu)
                {
                    eskiKromozom[i, j] = yeniKromozom[i, j];
                    j++;
                }
            }
        }

        public void MutasyonIslemi(int[] pAlt, int[] pUst, int populasyonBuyuklugu, double[,] yeniKromozom, double[,] eskiKromozom, double mutasyonOrani)
        {
            MutasyonIslemiRandomOlusturma(pAlt, populasyonBuyuklugu);
            for (int i = 0; i< pAlt.Length; i++)
            {
                for (int j = 0; j < populasyonBuyuklugu; j++)
                {
                    // Each gene mutates independently with probability equal to the rate.
                    if (randomKromozom[i,j] <= mutasyonOrani)
                    {
                        // Replaces the gene with a uniform value in [pAlt, pUst). With bounds -5
                        // and 5 and a draw of 0.3, it becomes -2.
                        yeniKromozom[i, j] = (pUst[i] - pAlt[i]) * RandomOlusturma.DoubleDegerOlusturma(0) + pAlt[i];
                    }
                }
            }
            KromozomAktarimi(pAlt, populasyonBuyuklugu, yeniKromozom, eskiKromozom);
        }
    }
}
