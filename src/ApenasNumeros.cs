using System;
using System.Windows.Forms;
namespace zalviMex
{
    /// <summary>
    /// Static KeyPress handlers and a digit filter for numeric input fields.
    /// </summary>
    public class ApenasNumeros
    {
        /// <summary>
        /// Evento que limita caracteres para entrada somente numérica
        /// </summary>
        /// <param name="sender">KeyPress event sender</param>
        /// <param name="e">KeyPress event arguments</param>
        public static void SoNumeros(Object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace pass so the field can still be edited. Any other key
            // that char.IsNumber rejects is swallowed by setting Handled.
            if (!char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Keeps only the characters Char.IsDigit accepts, in their order, so "12-3a" gives "123".
        /// A null argument throws on Length.
        /// </summary>
        public static string SoNumeros(string strNumero)
        {
            string retorno = "";
            for (int i = 0; i < strNumero.Length; i++)
            {

                if (Char.IsDigit(strNumero[i]))
                {

                    retorno = retorno + strNumero[i];
                }
            }
            return retorno;
        }

        /// <summary>
        /// Evento que limita caracteres para entrada decimal, usado como KeyPress
        /// </summary>
        /// <param name="sender">KeyPress event sender</param>
        /// <param name="e">KeyPress event arguments</param>
        public static void NumerosDecimais(Object sender, KeyPressEventArgs e)
        {
            bool naoNumero = false;
            bool naoVirgula = false;
            if (!char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                naoNumero = true;
            }
            if (e.KeyChar.ToString() != ",")
            {
                naoVirgula = true;
            }

            // Only a key that is neither numeric nor a comma is blocked. Digits, control keys and
            // the comma leave Handled false.
            if (naoNumero == true && naoVirgula == true)
            {
                e.Handled = true;
            }
            else if (naoNumero == false && naoVirgula == true) // Reverte o bloqueio se for numero 
            {
                e.Handled = false;
            }
            else if (naoNumero == true && naoVirgula == false) // Reverte o bloqueio se for virgula 
            {
                e.Handled = false;
            }

        }
        /// <summary>
        /// Evento que limita caracteres para entrada decimal, permitindo virgula e ponto, usado como KeyPress
        /// </summary>
        /// <param name="sender">KeyPress event sender</param>
        /// <param name="e">KeyPress event arguments</param>
        public static void SoNumerosDecimais(Object sender, KeyPressEventArgs e)
        {
            bool naoNumero = false;
            bool naoVirgula = false;
            if (!char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                naoNumero = true;
            }
            if (e.KeyChar.ToString() != "," && e.KeyChar.ToString() != ".")
            {
                naoVirgula = true;
            }

            // Same rule as NumerosDecimais, except both comma and period are let through as
            // separators.
            if (naoNumero == true && naoVirgula == true)
            {
                e.Handled = true;
            }
            else if (naoNumero == false && naoVirgula == true) // Reverte o bloqueio se for numero 
            {
                e.Handled = false;
            }
            else if (naoNumero == true && naoVirgula == false) // Reverte o bloqueio se for virgula ou ponto 
            {
                e.Handled = false;
            }

        }
       


    }

}
