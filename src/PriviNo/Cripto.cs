/*
 * Converts a string to hex and back with a keyed, chained cipher. Encriptar writes a random seed
 * as two hex digits. For each character it adds the previous output byte (the seed first), reduces
 * mod 255, XORs with the next character of Chave (cycling through it) and appends two hex digits.
 * Decriptar reads the seed, then walks the hex pairs undoing the XOR and the offset, using each
 * raw pair as the next offset. Both use the static Chave, so text decodes only under the same key.
 */
using System;

namespace PriviNo
{
    public class Cripto
    {
        private static string Chave = "CHAVE_DE_CRIPTOGRAFIA_AQUI";

        public static string Encriptar(string Texto)
        {

            String strResultado = "";

            int qt = Chave.Length;
            int j = 0;

            int valor = 256;
            Random rnd = new Random();

            int inicio = rnd.Next(valor);

            strResultado = inicio.ToString("X2");

            for (int i = 0; i <= Texto.Length - 1; i++)
            {

                // Example: 'A' (65) with seed 250 gives 315 % 255 = 60 before the XOR.
                int asc = ((int)Texto[i] + inicio) % 255;

                asc ^= (int)Chave[j];

                if (j < qt - 1)
                {
                    j = j + 1;
                }
                else
                {
                    j = 0;
                }

                strResultado = strResultado + asc.ToString("X2");

                // Chaining on the output byte makes each character's encoding depend on every
                // earlier one.
                inicio = asc;

            }

            return strResultado;

        }


        public static string Decriptar(string Texto)
        {

            String strResultado = "";

            int qt = Chave.Length;
            int j = 0;

            if (Texto.Length > 2 && Texto.Substring(2, 2) != "")
            {

                int inicio = Convert.ToInt32(Texto.Substring(0, 2), 16);

                for (int i = 2; i < Texto.Length - 1; i++)
                {

                    int asc = Convert.ToInt32(Texto.Substring(i, 2), 16);

                    int proximo = asc;

                    asc ^= (int)Chave[j];

                    if (j < qt - 1)
                    {
                        j = j + 1;
                    }
                    else
                    {
                        j = 0;
                    }

                    if (asc > inicio)
                    {
                        asc = asc - inicio;
                    }
                    else
                    {
                        asc = 255 + asc - inicio;
                    }

                    strResultado = strResultado + Convert.ToChar(asc);

                    inicio = proximo;
                    // Together with the loop's i++, this advances two hex digits per character.
                    i = i + 1;

                }

            }
            else
            {
                strResultado = "";
            }

            return strResultado;


        }

    }
}
