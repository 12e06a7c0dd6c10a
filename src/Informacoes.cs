using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace zalviMex
{
    /// <summary>
    /// Every member reads oAssemblyEXE, a static shared by the whole process, so it must be set
    /// before any of them is called.
    /// </summary>
    public class Informacoes
    {
        public static Assembly oAssemblyEXE;

        /// <summary>
        /// Recupera versao da compilacao na forma: 1.0.*
        /// No Properies do projeto donde for usado, precisa vincular o Assembly.cs via Link.
        /// </summary>
        public static string Versao()
        {
            String versao = null;

            Attribute[] attributes = Attribute.GetCustomAttributes(Informacoes.oAssemblyEXE);

            //Verifica a Versao dentre os atributos do Assembly
            foreach (Attribute attribute in attributes)
            {
                if (attribute.GetType() == typeof(AssemblyVersionAttribute))
                {
                    versao = ((AssemblyVersionAttribute)attribute).Version;
                    break;
                }
            }

            char[] separador = ",=".ToCharArray();
            string[] valores = Informacoes.oAssemblyEXE.ToString().Split(separador);
            versao = valores[2];

            return versao;
        }

        /// <summary>
        /// Recuperar as informacoes do Assembly
        /// </summary>
        public static System.Collections.Generic.List<string> AssemblyInformation()
        {
            System.Collections.Generic.List<string> lVersao = new System.Collections.Generic.List<string>();

            Attribute[] attributes = Attribute.GetCustomAttributes(Informacoes.oAssemblyEXE);

            // Lines come out in the order reflection returns the attributes, not the order of the
            // checks below. An attribute the assembly lacks adds no line.
            foreach (Attribute attribute in attributes)
            {
                if (attribute.GetType() == typeof(AssemblyTitleAttribute)) lVersao.Add("Title: " + ((AssemblyTitleAttribute)attribute).Title);
                if (attribute.GetType() == typeof(AssemblyDescriptionAttribute)) lVersao.Add("Description: " + ((AssemblyDescriptionAttribute)attribute).Description);
                if (attribute.GetType() == typeof(AssemblyCompanyAttribute)) lVersao.Add("Company: " + ((AssemblyCompanyAttribute)attribute).Company);
                if (attribute.GetType() == typeof(AssemblyProductAttribute)) lVersao.Add("Product: " + ((AssemblyProductAttribute)attribute).Product);
                if (attribute.GetType() == typeof(AssemblyCopyrightAttribute)) lVersao.Add("Copyright: " + ((AssemblyCopyrightAttribute)attribute).Copyright);
                if (attribute.GetType() == typeof(AssemblyTrademarkAttribute)) lVersao.Add("Trademark: " + ((AssemblyTrademarkAttribute)attribute).Trademark);

                if (attribute.GetType() == typeof(AssemblyVersionAttribute)) lVersao.Add("Assembly Version: " + ((AssemblyVersionAttribute)attribute).Version);
                if (attribute.GetType() == typeof(AssemblyFileVersionAttribute)) lVersao.Add("File Version: " + ((AssemblyFileVersionAttribute)attribute).Version);
            }
            return lVersao;
        }

        /// <summary>
        /// Recupera o nome do executavel deste Assembly
        /// </summary>
        public static String NomeAplicacao()
        {
            // Returns the AssemblyProduct value, not the file name. It stays empty when that
            // attribute is absent.
            String titulo = String.Empty;

            Attribute[] attributes = Attribute.GetCustomAttributes(Informacoes.oAssemblyEXE);
            //Verifica o Titulo dentre os atributos do Assembly
            foreach (Attribute attribute in attributes)
            {
                if (attribute.GetType() == typeof(AssemblyProductAttribute))
                {
                    titulo = ((AssemblyProductAttribute)attribute).Product;
                    break;
                }
            }

            return titulo;
        }

        /// <summary>
        /// Recupera o caminho completo da pasta donde se encontra o Executavel deste Assembly
        /// </summary>
        public static String PastaExecutavel()
        {
            return System.IO.Path.GetDirectoryName(Application.ExecutablePath);
        }

        /// <summary>
        /// Verifica se o executavel do Assembly esta sendo executado, 
        /// como somente uma instancia deste Assembly pode ser executada, 
        /// este metodo retorna true se uma instancia do mesmo ja estiver sendo executada!
        /// </summary>
        public static bool AppExecutando(ref Mutex oOneMutex)
        {
            bool fRetorno = false;

            try
            {
                Mutex processoJaExecutando = null;
                
                // The mutex name is the upper-cased product name, so any two executables with the
                // same product name block each other.
                string sOneMutex = NomeAplicacao().ToUpper();

                try
                {
                    // OpenExisting throws WaitHandleCannotBeOpenedException when no mutex has this
                    // name. The variable then stays null, which marks this process as the first
                    // one.
                    processoJaExecutando = Mutex.OpenExisting(sOneMutex);
                }
                catch (System.Threading.WaitHandleCannotBeOpenedException) { }

                if (processoJaExecutando == null)
                {
                    //caso contrario é a unica instancia em execucao
                    // outra instância pode ter criado o mutex depois do OpenExisting
                    bool criado;
                    processoJaExecutando = new Mutex(false, sOneMutex, out criado);
                    if (criado)
                        oOneMutex = processoJaExecutando;
                    else
                        processoJaExecutando.Close();
                    fRetorno = !criado;
                }
                else
                {
                    // This closes only this process's handle. The mutex stays alive in the
                    // instance that created it.
                    processoJaExecutando.Close();
                    fRetorno = true;
                }
            }
            catch { }

            if (fRetorno == true)
            {
                MessageBox.Show ("Versão: "+ Versao()+"\r\n\r\n" +
                                 "Somente uma instância do " + NomeAplicacao() + " pode ser executada!\r\n\r\n" +
                                 "Já existe uma instância em execução.",
                                 "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return fRetorno;
        }
    }
}
