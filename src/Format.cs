/*
 * Normalizes and formats text. It capitalizes words, strips numeric text down to digits and one
 * decimal separator, pads codes to 14, 11 or 8 digits with leading zeros before applying a mask,
 * and parses numeric text into decimals. FormatDecimal and FormatDecimalToString rely on
 * FormatNumeroForDecimal to clean the text before parsing, and the fixed-mask methods rely on
 * FormatZeros for padding.
 */
using System;
using System.ComponentModel;

namespace zalviMex
{
    public class Format
    {
        /// <summary>
        /// função que formata as palavras para ficar a primeira letra da palavra em maiuculo
        /// </summary>
        /// <param name="text">palavra</param>
        /// <returns>palavra em maiusculo</returns>
        public static string WordCaptalize(string text)
        {
            string retorno = "";
            // The whole text is lowercased first, so only the first character and each character
            // after a space end up uppercase: 'JOÃO da SILVA' gives 'João Da Silva'.
            text = text.ToLower();
            for (int x = 0; x < text.Length; x++)
            {
                if (x > 0 && text[x - 1] == ' ' || x == 0)
                {
                    retorno += text[x].ToString().ToUpper();
                }
                else
                {
                    retorno += text[x].ToString();
                }
            }
            return retorno;
        }

        /// <summary>
        /// Mantém apenas os dígitos e o último separador decimal, usando ponto como separador
        /// </summary>
        /// <remarks>FormatNumero</remarks>
        public static string FormatNumeroForSQL(string numero)
        {
            string retorno = "";
            bool auxvlg = false;
            // Scanning right to left makes the rightmost '.' or ',' the one kept as the decimal
            // separator. Earlier separators, and every character other than '0' to '9', are
            // dropped.
            for (int i = numero.Length - 1; i >= 0; i--)
            {
                if (!auxvlg && (numero[i] == '.' || numero[i] == ','))
                {
                    retorno = numero[i] + retorno;
                    auxvlg = true;
                }
                else if (numero[i] != '.' && numero[i] != ','
                    && (numero[i] == '0' || numero[i] == '1' || numero[i] == '2' || numero[i] == '3' || numero[i] == '4' ||
                        numero[i] == '5' || numero[i] == '6' || numero[i] == '7' || numero[i] == '8' || numero[i] == '9'))
                {
                    retorno = numero[i] + retorno;
                }
            }
            // Example: '1.234,56' keeps '1234,56' and becomes '1234.56'. Text with no digits or
            // separators gives '0', while a lone separator comes back as '.'.
            retorno = retorno.Replace(',', '.');
            if (retorno == null || retorno == "")
            {
                retorno = "0";
            }
            return retorno;
        }
        public static string FormatNumeroForDecimal(string numero)
        {
            string retorno = "";
            bool auxvlg = false;
            for (int i = numero.Length - 1; i >= 0; i--)
            {
                if (!auxvlg && (numero[i] == '.' || numero[i] == ','))
                {
                    retorno = numero[i] + retorno;
                    auxvlg = true;
                }
                else if (numero[i] != '.' && numero[i] != ','
                    && (numero[i] == '0' || numero[i] == '1' || numero[i] == '2' || numero[i] == '3' || numero[i] == '4' ||
                        numero[i] == '5' || numero[i] == '6' || numero[i] == '7' || numero[i] == '8' || numero[i] == '9'))
                {
                    retorno = numero[i] + retorno;
                }
            }
            // Same cleanup as FormatNumeroForSQL, but it ends with a comma: '1,234.56' gives
            // '1234,56'.
            retorno = retorno.Replace('.', ',');
            if (retorno == null || retorno == "")
            {
                retorno = "0";
            }
            return retorno;
        }

        /// <summary>
        /// Formata o CNPJ com a mascara 00.000.000/0000-00
        /// </summary>
        /// <remarks>FormataCNPJ</remarks>
        public static string FormatCNPJ(string CNPJ)
        {
            // '191' is padded to '00000000000191' and shows as '00.000.000/0001-91'. The unescaped
            // '/' is the mask's date separator, taken from the current culture.
            MaskedTextProvider mask = new MaskedTextProvider(@"00\.000\.000/0000-00");
            mask.Set(FormatZeros(CNPJ, 14));
            return mask.ToString();
        }
        /// <summary>
        /// Formata o CPF com a mascara 000.000.000-00
        /// </summary>
        /// <remarks>FormataCPF</remarks>
        public static string FormatCPF(string CPF)
        {
            // '12345678909' shows as '123.456.789-09'; shorter input gets leading zeros first.
            MaskedTextProvider mask = new MaskedTextProvider(@"000\.000\.000-00");
            mask.Set(FormatZeros(CPF, 11));
            return mask.ToString();
        }

        /// <summary>
        /// insere Zero na frente até se completar o total de caracteres conforme a mascara
        /// </summary>
        /// <remarks>FormatZeros</remarks>
        public static string FormatZeros(string Argumento, int TotalCaracteres)
        {
            // Text already as long as TotalCaracteres, or longer, is returned unchanged and not
            // cut.
            return Argumento.PadLeft(TotalCaracteres, '0');
        }







        public static string FormatCEP(string CEP)
        {
            // '1310100' is padded to '01310100' and shows as '01.310-100'.
            MaskedTextProvider mask = new MaskedTextProvider(@"00\.000\-000");
            mask.Set(FormatZeros(CEP, 8));
            return mask.ToString();
        }

        public static string Mascara(string Texto, string Mascara)
        {
            MaskedTextProvider mask = new MaskedTextProvider(Mascara);
            mask.Set(Texto);
            return mask.ToString();
        }

        /// <summary>
        /// Converte String para decimal 
        /// </summary>
        public static decimal FormatDecimal(string numero, string format = "N2")
        {
            // The cleanup leaves a comma as the separator, and TryParse reads it with the current
            // culture. If parsing fails, the result stays 0.
            numero = Format.FormatNumeroForDecimal(numero);
            decimal retorno = 0;
            decimal.TryParse(numero, out retorno);
            return retorno;
        }

        /// <summary>
        /// Converte String para formatar como decimal 
        /// </summary>
        public static string FormatDecimalToString(string numero, string format = "N2")
        {
            numero = Format.FormatNumeroForDecimal(numero);
            decimal retorno = 0;
            decimal.TryParse(numero, out retorno);
            // With the default 'N2', the value gets two decimals and the current culture's group
            // separators.
            return retorno.ToString(format);
        }

        /// <summary>
        /// Retorna apenas os dígitos do texto informado
        /// caso seja informada uma string vasia a função retornara string vasia 
        /// </summary>
        /// <param name="strNumero"></param>
        public static string ApenasNumeros(string strNumero)
        {

            string retorno = "";
            if (!string.IsNullOrEmpty(strNumero))
            {
                for (int i = 0; i < strNumero.Length; i++)
                {

                    // Char.IsDigit also accepts non-ASCII decimal digits, which the '0' to '9'
                    // test in the methods above rejects.
                    if (Char.IsDigit(strNumero[i]))
                    {

                        retorno = retorno + strNumero[i];
                    }
                }
            }
            return retorno;
        }



    }
}
