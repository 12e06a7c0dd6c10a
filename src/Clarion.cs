/*
 * Converts dates and times to and from integer counts: a date becomes the days since 1 January
 * 1801 plus 4, and a time becomes the seconds since midnight with the digits 01 appended. The
 * string overloads parse the text into a DateTime and pass it to the DateTime overloads, and each
 * int overload reverses its DateTime counterpart.
 */
using System;

namespace zalviMex
{
    /// <summary>
    /// Classe que cotem métodos úteis para a resolução de conversão de datas para o padrão clarion.
    /// </summary>
    public class Clarion
    {
        /// <summary>
        /// Recebe data em formato string e converte para o formato Clarion.
        /// </summary>
        public static int Data(string data)
        {
            int ano=0, mes=0, dia=0;
            // The parts are read as day, month and year, and only the first four characters of the
            // year part count. So '25/12/2020 10:00' gives 25 December 2020, and a shorter year
            // part throws.
            string[] nums = data.Split('/','-');
            dia = Convert.ToInt32(nums[0]);
            mes = Convert.ToInt32(nums[1]);
            ano = Convert.ToInt32(nums[2].Substring(0, 4));
            DateTime dateConvert=new DateTime(ano, mes, dia);
            return Data(dateConvert);
        }
        public static int Data(DateTime data)
        {
            // 1 January 1801 gives 4 and 2 January 1801 gives 5. The base text reads the same
            // whether the culture puts the day or the month first.
            return (data - Convert.ToDateTime("01/01/1801")).Days + 4;
        }

        public static DateTime Data(int data)
        {
            return Convert.ToDateTime("01/01/1801").AddDays(data - 4);
        }

        public static int Hora(string hora)
        {
            // horas 
            int horas = 0;
            // minuto
            int minutos = 0;
            // segundos
            int segundos = 0;
            // auxiliar
            string aux = "";
            // parte lida: 0 horas, 1 minutos, 2 segundos
            int parte = 0;
            // Going one step past the end stores the last segment. Segments after the third are
            // ignored, and an empty one, as in '10::00', throws.
            for (int i = 0; i <= hora.Length; i++)
            {
                if (i == hora.Length || hora[i] == ':')
                {
                    if (parte == 0)
                    {
                        horas = Convert.ToInt32(aux);
                    }
                    else if (parte == 1)
                    {
                        minutos = Convert.ToInt32(aux);
                    }
                    else if (parte == 2)
                    {
                        segundos = Convert.ToInt32(aux);
                    }
                    parte++;
                    aux = "";
                }
                else
                    aux = aux + hora[i];
            }


            DateTime data = new DateTime(1801, 1, 1, horas, minutos, segundos);
            return Hora(data);



        }
        public static int Hora(DateTime hora)
        {
            int auxHora = hora.Hour * 3600;
            int auxMinuto = hora.Minute * 60;
            int auxSegundo = hora.Second;
            // 10:30:00 gives 37800, which the step below turns into 3780001; midnight stays 0.
            int retorno = auxHora + auxMinuto + auxSegundo;

            // acrescenta "01" ao final se o valor for diferente de 0
            if (retorno != 0)
                retorno = Convert.ToInt32(retorno + "01");

            return retorno;

        }

        public static DateTime Hora(int hora)
        {

            DateTime retorno = Convert.ToDateTime("01/01/1801 00:00:00");

            // Values of 10 or less return midnight. Larger ones lose the appended 01, so 3780001
            // becomes 37800, which splits below into 10 hours, 30 minutes and 0 seconds.
            if (hora > 10)
            {
                string auxHora = hora.ToString();
                auxHora = auxHora.Substring(0, auxHora.Length - 2);
                hora = Convert.ToInt32(auxHora);


                int horas = hora / 3600;
                if (horas > 0)
                    hora -= (horas * 3600);
                else
                    horas = 0;

                int minutos = hora / 60;
                if (minutos > 0)
                    hora -= minutos * 60;
                else
                    minutos = 0;

                int segundos = hora;

                retorno = retorno.AddHours(horas);
                retorno = retorno.AddMinutes(minutos);
                retorno = retorno.AddSeconds(segundos);
            }
            return retorno;
        }
    }
}
