using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;


namespace zalviMex
{
    public class SqlEjection
    {
         /// <summary>
         /// Removes the listed symbols and whole keywords, ignoring case. "O'Brien" gives "OBrien",
         /// and "selection" is kept.
         /// </summary>
         public static string EvitaEjection(string texto)
        {
            List<string> list = new List<string>();
            list.Add("\"");
            list.Add("'");
            list.Add("char");
            list.Add(";");
            list.Add("select");
            list.Add("insert");
            list.Add("update");
            list.Add("delete");
            list.Add("drop");
            list.Add("alter");
            list.Add("database");
            list.Add("table");
            list.Add("truncate");
            list.Add("(");
            list.Add(")");
            list.Add("--");
            list.Add("/*");
            
            // repete até nada mais sair, pois a retirada de um sinal pode juntar as partes de um comando
            string anterior;
            // Example: "dr(op" loses "(" on the first pass and "drop" on the second.
            do
            {
                anterior = texto;
                for(int i = 0; i < list.Count;i++)
                {
                    // as palavras saem só inteiras, sem mudar as maiúsculas do texto
                    string padrao = Regex.Escape(list[i]);
                    // Only entries starting with a letter get word boundaries. Symbols are removed
                    // wherever they appear.
                    if (Char.IsLetter(list[i][0]))
                    {
                        padrao = @"\b" + padrao + @"\b";
                    }
                    texto = Regex.Replace(texto, padrao, "", RegexOptions.IgnoreCase);
                }
            }
            while (texto != anterior);

            return texto;
        }
    }
}
