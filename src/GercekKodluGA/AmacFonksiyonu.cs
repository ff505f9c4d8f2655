namespace GercekKodluGA
{
    static class AmacFonksiyonu
    {
        // Altı tümsekli deve sırtı (six-hump camel back) fonksiyonu; en küçük değeri -1.0316
        public static void UygunlukDegeriHesaplama(double[,] eskiKromozom, double[] uygunlukDegeri)
        {
            // The loop runs to uygunlukDegeri.Length, so eskiKromozom needs at least that many
            // columns. Row 0 holds x1 and row 1 holds x2.
            for (int j = 0; j < uygunlukDegeri.Length; j++)
            {
                double x1 = eskiKromozom[0, j];
                double x2 = eskiKromozom[1, j];
                uygunlukDegeri[j] = (4 - 2.1 * x1 * x1 + x1 * x1 * x1 * x1 / 3) * x1 * x1 + x1 * x2 + (-4 + 4 * x2 * x2) * x2 * x2;
            }
        }
    }
}
