using System;

namespace zalviMex
{
    /// <summary>
    /// Helpers that turn nulls and loosely formatted strings into values.
    /// </summary>
    public class Converte
    {
        /// <summary>
        /// Verifica se é nullo e coloca 0
        /// </summary>
        /// <param name="nulo">Valor que será retornado caso o primeiro seja nulo</param>
        public static int IsNull(int? valor, int nulo = 0)
        {
            // Returns nulo only when there is no value, and 0 by default.
            if (!valor.HasValue)
                return nulo;
            else
                return valor.Value;
        }

        /// <summary>
        /// Verifica se é nullo e coloca 0
        /// </summary>
        /// <param name="nulo">Valor que será retornado caso o primeiro seja nulo</param>
        public static Int16 IsNull(Int16? valor, Int16 nulo = 0)
        {
            if (!valor.HasValue)
                return nulo;
            else
                return valor.Value;
        }

        /// <summary>
        /// Verifica se é nullo e coloca 0
        /// </summary>
        /// <param name="nulo">Valor que será retornado caso o primeiro seja nulo</param>
        public static decimal IsNull(decimal? valor, decimal nulo = 0)
        {
            if (!valor.HasValue)
                return nulo;
            else
                return valor.Value;
        }

        /// <summary>
        /// Verifica se é nullo e coloca ""
        /// </summary>
        /// <param name="nulo">Valor que será retornado caso o primeiro seja nulo</param>
        public static string IsNull(string valor, string nulo = "")
        {
            // Only null is replaced. An empty string is returned as is.
            if (valor == null)
                return nulo;
            else
                return valor;
        }


        /// <summary>
        /// Retorna string convertida para Int32
        /// </summary>
        public static int ParaInt32(string str)
        {
            // Only FormatException becomes 0. A null string already converts to 0.
            try
            {
                return Convert.ToInt32(str);
            }
            catch (FormatException)
            {
                return 0;

            }
            catch
            {
                // Any other failure, such as overflow on "3000000000", repeats the conversion here
                // so the same exception reaches the caller.
                return Convert.ToInt32(str);
            }


        }

        /// <summary>
        /// Values outside -32768..32767 throw OverflowException from the catch-all block.
        /// </summary>
        public static short ParaInt16(string str)
        {
            try
            {
                return Convert.ToInt16(str);
            }
            catch (FormatException)
            {
                return 0;

            }
            catch
            {
                return Convert.ToInt16(str);
            }


        }
        /// <summary>
        /// Retorna string convertida para DateTime 
        /// </summary>
        public static DateTime ParaDateTime(string str)
        {
            // Parses with the current culture. Text that cannot be parsed returns
            // DateTime.MinValue (01/01/0001), and so does null.
            try
            {
                return Convert.ToDateTime(str);

            }
            catch (FormatException)
            {

                return new DateTime();
            }
            catch
            {
                return Convert.ToDateTime(str);
            }

        }

        /// <summary>
        /// The current culture decides which character is the decimal separator. Unparsable text
        /// gives 0, and overflow rethrows.
        /// </summary>
        public static decimal ParaDecimal(string str)
        {
            try
            {
                return Convert.ToDecimal(str);

            }
            catch (FormatException)
            {

                return 0;
            }
            catch
            {
                return Convert.ToDecimal(str);
            }

        }




        /// <summary>
        /// Retorna o numero do mes convertido para string
        /// </summary>
        public static string MesExtenso(int mes)
        {
            // Any value outside 1..12 gives "Inválido".
            string strExtenso = "Inválido";
            switch (mes)
            {
                case 1:
                    strExtenso = "Janeiro";
                    break;
                case 2:
                    strExtenso = "Fevereiro";
                    break;
                case 3:
                    strExtenso = "Março";
                    break;
                case 4:
                    strExtenso = "Abril";
                    break;
                case 5:
                    strExtenso = "Maio";
                    break;
                case 6:
                    strExtenso = "Junho";
                    break;
                case 7:
                    strExtenso = "Julho";
                    break;
                case 8:
                    strExtenso = "Agosto";
                    break;
                case 9:
                    strExtenso = "Setembro";
                    break;
                case 10:
                    strExtenso = "Outubro";
                    break;
                case 11:
                    strExtenso = "Novembro";
                    break;
                case 12:
                    strExtenso = "Dezembro";
                    break;
            }
            return strExtenso;
        }

    }

}
