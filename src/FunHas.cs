using System;
using System.Security.Cryptography;
using System.Text;

namespace DMSForms
{
    /// <summary>
    /// Odwracalne kodowanie haseł zapisywanych w rejestrach i w bazie. Bajty hasła (UTF-8) są
    /// łączone XOR ze skrótem klucza i zapisywane szesnastkowo, więc wynik nigdy nie zawiera
    /// apostrofu i może stać w literale SQL.
    /// </summary>
    class FunHas
    {
        /// <summary>
        /// Kodowanie hasła
        /// </summary>
        /// <param name="par_haslo">Hasło jawne</param>
        /// <param name="par_klucz">Klucz (np. login)</param>
        /// <returns>Hasło zakodowane</returns>
        public static string HasloKoduj(string par_haslo, string par_klucz)
        {
            byte[] dane = Encoding.UTF8.GetBytes(par_haslo ?? "");
            byte[] klucz = KluczBajty(par_klucz);
            StringBuilder wynik = new StringBuilder();
            for (int i = 0; i < dane.Length; i++)
                wynik.Append((dane[i] ^ klucz[i % klucz.Length]).ToString("X2"));
            return wynik.ToString();
        }

        /// <summary>
        /// Dekodowanie hasła
        /// </summary>
        /// <param name="par_zakodowane">Hasło zakodowane przez HasloKoduj</param>
        /// <param name="par_klucz">Ten sam klucz co przy kodowaniu</param>
        /// <returns>Hasło jawne</returns>
        public static string HasloDekoduj(string par_zakodowane, string par_klucz)
        {
            par_zakodowane = par_zakodowane ?? "";
            byte[] klucz = KluczBajty(par_klucz);
            byte[] dane = new byte[par_zakodowane.Length / 2];
            for (int i = 0; i < dane.Length; i++)
                dane[i] = (byte)(Convert.ToByte(par_zakodowane.Substring(i * 2, 2), 16) ^ klucz[i % klucz.Length]);
            return Encoding.UTF8.GetString(dane);
        }

        private static byte[] KluczBajty(string par_klucz)
        {
            using (SHA256 sha = SHA256.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes(par_klucz ?? ""));
        }
    }
}
