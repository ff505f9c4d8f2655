/*
 * Reads four invariant-culture arguments and runs a real-coded genetic algorithm that minimises
 * the function computed by AmacFonksiyonu over x1 in [-3, 3] and x2 in [-2, 2]. Each column of the
 * two 2×n arrays is one chromosome: row 0 holds x1 and row 1 holds x2. In each generation the
 * population in eskiKromozom is scored and the best value so far is recorded. It is then
 * roulette-selected into yeniKromozom, crossed over, and mutated, and the mutation step writes the
 * result back into eskiKromozom for the next round. The best chromosome is tracked across all
 * generations, and the population left by the last mutation is not scored.
 */
using System;
using System.Globalization;

namespace GercekKodluGA
{
    class Program
    {
        public static void Main(string[] args)
        {
            // With fewer than four arguments only the usage line is printed; any arguments after
            // the fourth are ignored.
            if (args.Length < 4)
            {
                Console.WriteLine("Kullanım: GercekKodluGA <populasyonBuyuklugu> <caprazlamaOrani> <mutasyonOrani> <jenerasyonSayisi>");
                return;
            }
            // Invariant culture means rates must use a decimal point, such as "0.8"; malformed
            // text makes Parse throw.
            int populasyonBuyuklugu = int.Parse(args[0], CultureInfo.InvariantCulture);
            double caprazlamaOrani = double.Parse(args[1], CultureInfo.InvariantCulture);
            double mutasyonOrani = double.Parse(args[2], CultureInfo.InvariantCulture);
            int jenerasyonSayisi = int.Parse(args[3], CultureInfo.InvariantCulture);

            int[] pAlt = { -3, -2 };
            int[] pUst = { 3, 2 };
            double[,] eskiKromozom = new double[2, populasyonBuyuklugu];
            double[,] yeniKromozom = new double[2, populasyonBuyuklugu];
            double[] uygunlukDegeri = new double[populasyonBuyuklugu];
            double[] seleksiyon = new double[populasyonBuyuklugu];
            double[] kumulatif = new double[populasyonBuyuklugu];
            // Starting at MaxValue means the first scored chromosome always replaces it.
            double enIyiDeger = double.MaxValue;
            double enIyiX1 = 0.0;
            double enIyiX2 = 0.0;
            DogalSecim dogalSecim = new DogalSecim();
            Mutasyon mutasyon = new Mutasyon();

            RandomOlusturma.BaslangicPopulasyonu(populasyonBuyuklugu, pAlt, pUst, eskiKromozom);
            for (int jenerasyon = 0; jenerasyon < jenerasyonSayisi; jenerasyon++)
            {
                AmacFonksiyonu.UygunlukDegeriHesaplama(eskiKromozom, uygunlukDegeri);
                // ToplamUygunlukDegeri dizinin yerine 1/(f + 1.1) yazar: en iyi kromozom seçimden önce okunur
                for (int j = 0; j < populasyonBuyuklugu; j++)
                {
                    // Strict less-than keeps the earliest chromosome among equal values.
                    if (uygunlukDegeri[j] < enIyiDeger)
                    {
                        enIyiDeger = uygunlukDegeri[j];
                        enIyiX1 = eskiKromozom[0, j];
                        enIyiX2 = eskiKromozom[1, j];
                    }
                }
                dogalSecim.RuletTekerlegi(uygunlukDegeri, seleksiyon, kumulatif, eskiKromozom, yeniKromozom);
                // Caprazlama'nın Indisler listesi hiç boşaltılmadığı için her jenerasyonda yenisi kullanılır
                new Caprazlama().CrossingOverIslemi(caprazlamaOrani, populasyonBuyuklugu, yeniKromozom);
                mutasyon.MutasyonIslemi(pAlt, pUst, populasyonBuyuklugu, yeniKromozom, eskiKromozom, mutasyonOrani);
            }

            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "En iyi kromozom: x1 = {0}, x2 = {1}", enIyiX1, enIyiX2));
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Amaç fonksiyonu: f(x1, x2) = {0}", enIyiDeger));
        }
    }
}
