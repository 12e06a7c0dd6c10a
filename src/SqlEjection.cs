using System;
using System.Collections.Generic;


namespace zalviMex
{
    public class SqlEjection
    {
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
            
            for(int i = 0; i < list.Count;i++)
            {
                texto = texto.ToUpper().Replace(list[i].ToUpper(), "");
            }

            return texto;
        }
    }
}
