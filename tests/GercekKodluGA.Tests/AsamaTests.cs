/*
 * Tests each stage of the algorithm on its own, using small populations whose genes identify their
 * column, so copies, blends and fresh draws can be told apart. Random assertions are phrased so
 * that a failure has negligible probability.
 */
using System;
using Xunit;

namespace GercekKodluGA
{
    public class RandomOlusturmaTests
    {
        [Fact]
        public void BaslangicPopulasyonuHerGeniKendiSinirlarindaUretir()
        {
            double[,] eskiKromozom = new double[2, 300];
            // Both genes are drawn together, so each row must stay inside its own bounds.
            RandomOlusturma.BaslangicPopulasyonu(300, new[] { -3, -2 }, new[] { 3, 2 }, eskiKromozom);

            bool ikidenOte = false;
            for (int j = 0; j < 300; j++)
            {
                Assert.InRange(eskiKromozom[0, j], -3.0, 3.0);
                Assert.InRange(eskiKromozom[1, j], -2.0, 2.0);
                // Seeing some |x1| > 2 shows that row 0 uses its own wider range and is not held
                // to x2's bounds.
                ikidenOte |= Math.Abs(eskiKromozom[0, j]) > 2;
            }
            // 300 x1'in hiçbirinin +-2'yi aşmama ihtimali (2/3)^300, yaklaşık 1e-53
            Assert.True(ikidenOte);
        }
    }

    public class DogalSecimTests
    {
        [Fact]
        public void ToplamUygunlukDegeriDiziyeTersDegeriYazar()
        {
            // Each value is replaced by 1/(f + 1.1): 0 becomes 1/1.1 and 1.9 becomes 1/3.0, and
            // the sum of these is returned.
            double[] uygunlukDegeri = { 0, 1.9 };

            Assert.Equal(1 / 1.1 + 1 / 3.0, new DogalSecim().ToplamUygunlukDegeri(uygunlukDegeri), 1e-12);
            Assert.Equal(1 / 1.1, uygunlukDegeri[0], 1e-12);
            Assert.Equal(1 / 3.0, uygunlukDegeri[1], 1e-12);
        }

        /// <summary>
        /// Supplies fresh selection and cumulative scratch arrays sized to the population.
        /// </summary>
        static double[,] Sec(double[] uygunlukDegeri, double[,] eskiKromozom)
        {
            int n = uygunlukDegeri.Length;
            double[,] yeniKromozom = new double[2, n];
            new DogalSecim().RuletTekerlegi(uygunlukDegeri, new double[n], new double[n], eskiKromozom, yeniKromozom);
            return yeniKromozom;
        }

        [Fact]
        public void RuletTekerlegiButunKromozomlariKopyalar()
        {
            double[] uygunlukDegeri = new double[20];
            double[,] eskiKromozom = new double[2, 20];
            for (int j = 0; j < 20; j++)
            {
                // Gene 1 is always gene 0 plus 100, so a column copied whole keeps that pairing
                // and a mixed column would break it.
                uygunlukDegeri[j] = j / 10.0;
                eskiKromozom[0, j] = j;
                eskiKromozom[1, j] = 100 + j;
            }

            double[,] yeniKromozom = Sec(uygunlukDegeri, eskiKromozom);
            for (int i = 0; i < 20; i++)
            {
                Assert.InRange(yeniKromozom[0, i], 0, 19);
                // Whole-number results show that columns are copied rather than blended.
                Assert.Equal(Math.Floor(yeniKromozom[0, i]), yeniKromozom[0, i]);
                Assert.Equal(yeniKromozom[0, i] + 100, yeniKromozom[1, i]);
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(5)]
        public void RuletTekerlegiBaskinKromozomuSecer(int baskinSutun)
        {
            double[] uygunlukDegeri = new double[10];
            double[,] eskiKromozom = new double[2, 10];
            for (int j = 0; j < 10; j++)
            {
                // Column baskinSutun has weight 1/(-1 + 1.1) = 10, while each other column has
                // about 1e-6. Cases 0 and 5 put it at the start and in the middle of the wheel.
                uygunlukDegeri[j] = j == baskinSutun ? -1 : 1e6;
                eskiKromozom[0, j] = j;
                eskiKromozom[1, j] = -j;
            }

            double[,] yeniKromozom = Sec(uygunlukDegeri, eskiKromozom);
            int baskin = 0;
            for (int i = 0; i < 10; i++)
            {
                baskin += yeniKromozom[0, i] == baskinSutun && yeniKromozom[1, i] == -baskinSutun ? 1 : 0;
            }
            // Başka bir kromozomun seçilme ihtimali çekiliş başına yaklaşık 1e-6
            Assert.True(baskin >= 9, "başat kromozom " + baskin + " kez seçildi");
        }
    }

    public class CaprazlamaTests
    {
        static double[,] Populasyon()
        {
            double[,] kromozom = new double[2, 10];
            for (int j = 0; j < 10; j++)
            {
                // Within a column the two genes differ, for example column 0 is (-5, 0), so any
                // blending between them is visible.
                kromozom[0, j] = j - 5;
                kromozom[1, j] = 2 * j;
            }
            return kromozom;
        }

        [Fact]
        public void TamOranlaHerSutununGenleriEskiGenlerinArasindaKalir()
        {
            double[,] eski = Populasyon();
            double[,] yeni = Populasyon();
            // A rate of 1 subjects every column to crossover.
            new Caprazlama().CrossingOverIslemi(1, 10, yeni);

            bool degisti = false;
            for (int j = 0; j < 10; j++)
            {
                for (int i = 0; i < 2; i++)
                {
                    Assert.InRange(yeni[i, j], Math.Min(eski[0, j], eski[1, j]), Math.Max(eski[0, j], eski[1, j]));
                    degisti |= yeni[i, j] != eski[i, j];
                }
                // The column sum is preserved: column 0 must still add up to -5.
                Assert.Equal(eski[0, j] + eski[1, j], yeni[0, j] + yeni[1, j], 1e-9);
            }
            Assert.True(degisti);
        }

        [Fact]
        public void SifirOranlaPopulasyonDegismez()
        {
            double[,] yeni = Populasyon();
            new Caprazlama().CrossingOverIslemi(0, 10, yeni);

            // Bir çekilişin tam 0 gelme ihtimali 2^-53: ihmal edilir
            Assert.Equal(Populasyon(), yeni);
        }
    }

    public class MutasyonTests
    {
        static double[,] Populasyon()
        {
            double[,] kromozom = new double[2, 10];
            for (int j = 0; j < 10; j++)
            {
                // Every gene lies outside its bounds ([-3, 3] and [-2, 2]), so any in-range value
                // after mutation must be a newly drawn gene.
                kromozom[0, j] = 5 + j;
                kromozom[1, j] = -5 - j;
            }
            return kromozom;
        }

        [Fact]
        public void SifirOranlaEskiKromozomYeniKromozomunKopyasiOlur()
        {
            double[,] eskiKromozom = new double[2, 10];
            double[,] yeniKromozom = Populasyon();
            new Mutasyon().MutasyonIslemi(new[] { -3, -2 }, new[] { 3, 2 }, 10, yeniKromozom, eskiKromozom, 0);

            // Bir çekilişin tam 0 gelme ihtimali 2^-53: ihmal edilir
            Assert.Equal(Populasyon(), yeniKromozom);
            Assert.Equal(Populasyon(), eskiKromozom);
        }

        [Fact]
        public void TamOranlaHerGenKendiSinirlarindaYeniDegerAlir()
        {
            double[,] eskiKromozom = new double[2, 10];
            double[,] yeniKromozom = Populasyon();
            new Mutasyon().MutasyonIslemi(new[] { -3, -2 }, new[] { 3, 2 }, 10, yeniKromozom, eskiKromozom, 1);

            bool birDisinda = false;
            for (int j = 0; j < 10; j++)
            {
                Assert.InRange(yeniKromozom[0, j], -3.0, 3.0);
                Assert.InRange(yeniKromozom[1, j], -2.0, 2.0);
                // Some gene outside [0, 1) shows that draws are scaled to the bounds, not left as
                // raw unit values.
                birDisinda |= yeniKromozom[0, j] < 0 || yeniKromozom[0, j] >= 1 || yeniKromozom[1, j] < 0 || yeniKromozom[1, j] >= 1;
            }
            // 20 genin hepsinin [0, 1) içinde kalma ihtimali (1/6)^10 (1/4)^10, yaklaşık 1e-14
            Assert.True(birDisinda);
            // After mutation eskiKromozom holds the same genes as yeniKromozom.
            Assert.Equal(yeniKromozom, eskiKromozom);
        }
    }
}
