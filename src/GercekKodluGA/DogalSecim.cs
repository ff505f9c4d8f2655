/*
 * Implements roulette-wheel selection where lower raw values are favoured. Raw fitness values are
 * turned in place into weights 1/(v+1.1), normalised into probabilities and then into a running
 * cumulative sum. Each slot of the new population then draws a random number and copies the
 * individual whose cumulative interval contains it. RuletTekerlegi runs these steps in order, and
 * only rows 0 and 1 of each column are moved.
 */
namespace GercekKodluGA
{
    class DogalSecim
    {
        double toplamUygunluk = 0.0;

        public double ToplamUygunlukDegeri(double[] uygunlukDegeri)
        {
            toplamUygunluk = 0.0;
            for (int i = 0; i < uygunlukDegeri.Length; i++)
            {
                // This overwrites the caller's array, so afterwards it holds weights rather than
                // raw values. A raw 0 gives about 0.909 and a raw 0.9 gives 0.5.
                uygunlukDegeri[i] = uygunlukDegeri[i] + 1.1;
                uygunlukDegeri[i] = 1 / uygunlukDegeri[i];
                toplamUygunluk = toplamUygunluk + uygunlukDegeri[i];
            }
            return toplamUygunluk;
        }

        private void SeleksiyonIhtimali(double[] uygunlukDegeri, double[] seleksiyon)
        {
            toplamUygunluk = ToplamUygunlukDegeri(uygunlukDegeri);
            for (int i = 0; i < uygunlukDegeri.Length; i++)
            {
                seleksiyon[i] = uygunlukDegeri[i] / toplamUygunluk;
            }
        }

        private void KumulatifIhtimal(double[] uygunlukDegeri, double[] seleksiyon, double[] kumulatif)
        {
            SeleksiyonIhtimali(uygunlukDegeri, seleksiyon);
            // With weights 0.909 and 0.5, the probabilities are about 0.645 and 0.355, giving
            // cumulative values 0.645 and 1.0.
            kumulatif[0] = seleksiyon[0];
            for (int i = 1; i < kumulatif.Length; i++)
            {
                kumulatif[i] = kumulatif[i - 1] + seleksiyon[i];
            }
        }

        private void KromozomAktarimi(double[] kumulatif, double[,] eskiKromozom, double[,] yeniKromozom)
        {
            int i = 0;
            while (i < kumulatif.Length)
            {
                yeniKromozom[0, i] = eskiKromozom[0, i];
                yeniKromozom[1, i] = eskiKromozom[1, i];
                i++;
            }

        }

        double[] tekerlek;

        public void RuletTekerlegi(double[] uygunlukDegeri, double[] seleksiyon, double[] kumulatif, double[,] eskiKromozom, double[,] yeniKromozom)
        {
            KumulatifIhtimal(uygunlukDegeri, seleksiyon, kumulatif);
            // Pre-copies every column so each slot holds a value even if no interval assigns it,
            // as with a population of one, where the inner loop never runs.
            KromozomAktarimi(kumulatif, eskiKromozom, yeniKromozom);
            tekerlek = new double[kumulatif.Length];
            RandomOlusturma.DoubleDegerOlusturma(tekerlek);
            for (int i = 0; i < kumulatif.Length; i++)
            {
                for (int j = 0; j < kumulatif.Length - 1; j++)
                {
                    // With cumulative values 0.645 and 1.0, a draw of 0.7 lies in the first
                    // interval and above its lower bound, so column 1 is copied. A draw of 0.3 is
                    // caught by the j == 0 check and copies column 0.
                    if (tekerlek[i] >= kumulatif[j] && tekerlek[i] <= kumulatif[j + 1])
                    {
                        if (tekerlek[i] > kumulatif[j])
                        {
                            yeniKromozom[0, i] = eskiKromozom[0, j + 1];
                            yeniKromozom[1, i] = eskiKromozom[1, j + 1];
                        }
                        else
                        {
                            yeniKromozom[0, i] = eskiKromozom[0, j];
                            yeniKromozom[1, i] = eskiKromozom[1, j];
                        }
                    }
                    if ((j == 0) && (tekerlek[i] <= kumulatif[0]))
                    {
                        yeniKromozom[0, i] = eskiKromozom[0, j];
                        yeniKromozom[1, i] = eskiKromozom[1, j];
                    }
                    if ((j == kumulatif.Length - 1) && (tekerlek[i] >= kumulatif[j + 1]))
                    {
                        yeniKromozom[0, i] = eskiKromozom[0, j + 1];
                        yeniKromozom[1, i] = eskiKromozom[1, j + 1];
                    }
                }
            }
        }
    }
}
