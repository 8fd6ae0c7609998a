using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace Gerenciador_de_Faces.Negocio
{
    public static class Utils
    {
        /// <summary>
        /// Turns a text (the photo's base64) into hex digits for the database; null gives "".
        /// </summary>
        public static string ConverteParaHexa(string texto)
        {
            if (texto == null)
            {
                return "";
            }
            return BitConverter.ToString(Encoding.UTF8.GetBytes(texto)).Replace("-", "");
        }

        /// <summary>
        /// Reads back the text that ConverteParaHexa wrote.
        /// </summary>
        public static string ConverteDeHexa(string hexa)
        {
            byte[] bytes = new byte[hexa.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hexa.Substring(i * 2, 2), 16);
            }
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// The program keeps a card as 8 digits, a facility code of 3 and a card number of 5; the
        /// reader takes it as one number, facility * 65536 + card number: "00112345" gives "77881".
        /// </summary>
        public static string ConvertWg26toWg10(string cartao)
        {
            cartao = cartao.PadLeft(8, '0');
            long facility = long.Parse(cartao.Substring(0, 3));
            long numero = long.Parse(cartao.Substring(3));
            return (facility * 65536 + numero).ToString();
        }

        /// <summary>
        /// The reverse of ConvertWg26toWg10: "77881" gives "00112345".
        /// </summary>
        public static string ConvertWg10toWg26(string cartao)
        {
            long valor = long.Parse(cartao);
            return (valor / 65536).ToString().PadLeft(3, '0') + (valor % 65536).ToString().PadLeft(5, '0');
        }

        public static Image byteArrayToImage(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return new Bitmap(Image.FromStream(ms));
            }
        }

        /// <summary>
        /// False for a character that may not go into a name sent to the reader; letters, digits,
        /// space and control keys pass, and punctuation too when permitePontuacao is set.
        /// </summary>
        public static bool ValidaCaracteresInvalidos(string texto, bool permitePontuacao)
        {
            foreach (char c in texto)
            {
                if (!char.IsLetterOrDigit(c) && c != ' ' && !char.IsControl(c) && !(permitePontuacao && char.IsPunctuation(c)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
