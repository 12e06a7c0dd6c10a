/*
 * Validates input with three static checks that share no state: a semicolon-separated list of
 * e-mail addresses against one regular expression, and CNPJ and CPF numbers by recomputing their
 * two mod-11 check digits. Each returns a plain bool, without saying which part failed.
 */
using System;
using System.Windows.Forms;

namespace zalviMex
{
    public class Validar
    {
        public static bool Email(string _email)
        {
            bool ret = false;
            String expr = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            // Null or blank input never reaches the loop, so it returns false. Every non-empty
            // entry must match. Entries that are empty after trimming are skipped, so ";;" also
            // returns false because no entry set ret.
            if (!XmlUtil.IsNullOrWhiteSpace(_email))
            {
                foreach (string item in _email.Split(';'))
                {
                    var email = item.Trim();
                    if (email.Length == 0)
                    {
                        continue;
                    }
                    System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(expr);
                    if (reg.IsMatch(email))
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                        break;
                    }
                }
            }
            return ret;
        }

        public static bool CNPJ(string cnpj)
        {
            if (string.IsNullOrEmpty(cnpj))
                return false;

           
            try
            {
                // The input must be the bare 14 digits: the base is the first 12 characters and
                // the expected check digits are the last 2. A formatted or short value throws in
                // Substring or int.Parse, and the catch returns false.
                string wCNPJ = cnpj.Substring(0, 12);
                string digito = cnpj.Substring(cnpj.Length - 2);
                string comparador = "543298765432";

                string novo = String.Empty;
                int soma;
                int digitoCalculado = 0;

                // Pass 1 weights the 12 base digits by 5,4,3,2,9..2. Pass 2 weights them by
                // 6,5,4,3,2,9..3 and adds 2 times the first check digit, standing in for the 13th
                // position. The order matters because pass 2 needs digitoCalculado from pass 1.
                for (int etapa = 1; etapa < 3; etapa++)
                {
                    soma = 0;
                    for (int i = 0; i < 12; i++)
                        soma = soma + ((int.Parse(wCNPJ.Substring(i, 1))) * (int.Parse(comparador.Substring(i, 1))));

                    if (etapa == 2)
                        soma = soma + (2 * digitoCalculado);

                    // Multiplying by 10 before taking the remainder gives the check digit
                    // directly. For example, a sum of 100 yields 1000 % 11 = 10, which becomes 0.
                    digitoCalculado = ((soma * 10) % 11);
                    if (digitoCalculado == 10)
                        digitoCalculado = 0;

                    novo = novo + digitoCalculado.ToString();
                    comparador = "654329876543";
                }

                if (novo != digito)
                    return false;

                return true;

            }
            catch
            {
                return false;

            }

        }

        public static bool CPF(string cpf)
        {
            // Only dots and dashes are stripped, so the 11 remaining characters must all be digits
            // for int.Parse below.
            string rawCpf = cpf.Replace(".", "");
            rawCpf = rawCpf.Replace("-", "");
            if (rawCpf.Length != 11)
            {
                return false;
            }

            bool allEquals = true;
            for (int i = 1; i < 11 && allEquals; i++)
            {
                if (rawCpf[i] != rawCpf[0]) allEquals = false;
            }

            // A run of one repeated digit satisfies both checks, so such runs and this one value
            // are rejected before the arithmetic.
            if (allEquals || rawCpf == "12345678909") return false;

            int[] numeros = new int[11];
            for (int i = 0; i < 11; i++)
            {
                numeros[i] = int.Parse(rawCpf[i].ToString());
            }


            int soma = 0;
            for (int i = 0; i < 9; i++)
            {
                soma += (10 - i) * numeros[i];
            }

            // A remainder of 0 or 1 requires a check digit of 0. Otherwise the digit must be 11
            // minus the remainder; for example, a sum of 162 gives 162 % 11 = 8 and requires 3.
            int resultado = soma%11;
            if (resultado == 1 || resultado == 0)
            {
                if (numeros[9] != 0) return false;
            }
            else if(!(numeros[9] == 11 - resultado))
            {
                return false;
            }


            soma = 0;
            // The same rule is applied again with weights 11 down to 2 over the first ten digits,
            // so the first check digit feeds into the second.
            for (int i = 0; i < 10; i++) soma += (11 - i) * numeros[i];

            resultado = soma % 11;
            if(resultado == 1 || resultado == 0)
            {
                if(numeros[10] != 0)
                {
                    return false;
                }
            }
            else if(!(numeros[10] == 11 - resultado))
            {
                return false;
            }
            
            return true;
        }
    
    
    }
}
