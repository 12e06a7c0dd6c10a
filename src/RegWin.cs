/*
 * Stores and reads one integer, under the value name ValorRegistro, in a subkey of the current
 * user's registry hive; RegKeyVerifica creates the subkey so that RegKeyGravaInt, which writes
 * nothing when the subkey is missing, can store a value.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace zalviMex
{
    public class RegWin
    {
        public static void RegKeyVerifica(string NomeChave)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(NomeChave, true);
            if (key == null)
            {
                key = Registry.CurrentUser.CreateSubKey(NomeChave);
            }
            key.Close();
        }

        public static int RegKeyCarrega(string NomeChave)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(NomeChave, true);
            int valor;
            if (key != null)
            {
                // A missing subkey and a missing value both yield 0, so a stored 0 cannot be told
                // apart from no value.
                valor = Convert.ToInt32(key.GetValue("ValorRegistro", 0));
            }
            else
            {
                valor = 0;
            }
            if (key != null) key.Close();

            return valor;
        }

        public static void RegKeyGravaInt(string NomeChave, int ValorINT)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(NomeChave, true);
            if (key != null)
            {
                key.SetValue("ValorRegistro", ValorINT);
            }
            else
            {
                ValorINT = 0;
            }
            if (key != null) key.Close();
        }
    }
}
