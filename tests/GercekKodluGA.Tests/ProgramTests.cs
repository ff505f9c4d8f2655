/*
 * Runs Main end to end with the console redirected into a string. It then parses the printed
 * numbers and checks that the reported value matches the reported chromosome and lies near the
 * known minimum.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace GercekKodluGA
{
    public class ProgramTests
    {
        static string Calistir(params string[] args)
        {
            // The console is restored in finally, so an exception from Main does not leave later
            // output captured.
            TextWriter eskiCikti = Console.Out;
            StringWriter cikti = new StringWriter();
            Console.SetOut(cikti);
            try
            {
                Program.Main(args);
            }
            finally
            {
                Console.SetOut(eskiCikti);
            }
            return cikti.ToString();
        }

        static double Sayi(string metin, string desen)
        {
            // Group 1 of the pattern is parsed with the same invariant culture used when printing.
            return double.Parse(Regex.Match(metin, desen).Groups[1].Value, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void CalismaEnIyiKromozomuVeAmacDegeriniYazar()
        {
            string cikti = Calistir("30", "0.8", "0.05", "40");

            double x1 = Sayi(cikti, @"En iyi kromozom: x1 = (\S+),");
            double x2 = Sayi(cikti, @", x2 = (\S+)\r?\n");
            double f = Sayi(cikti, @"Amaç fonksiyonu: f\(x1, x2\) = (\S+)\r?\n");
            // Recomputes the function from the printed x1 and x2, so f must belong to that
            // chromosome and not to some other one.
            double beklenen = (4 - 2.1 * Math.Pow(x1, 2) + Math.Pow(x1, 4) / 3) * Math.Pow(x1, 2) + x1 * x2 + (-4 + 4 * Math.Pow(x2, 2)) * Math.Pow(x2, 2);
            Assert.Equal(beklenen, f, 1e-12);
            // The lower limit sits just below the known minimum of -1.0316.
            Assert.True(f < 0 && f >= -1.0317, cikti);
        }

        [Fact]
        public void EksikArgumanlaKullanimSatiriniYazar()
        {
            // WriteLine appends Environment.NewLine, so the expected text includes it.
            Assert.Equal("Kullanım: GercekKodluGA <populasyonBuyuklugu> <caprazlamaOrani> <mutasyonOrani> <jenerasyonSayisi>" + Environment.NewLine, Calistir("30", "0.8", "0.05"));
        }
    }
}
