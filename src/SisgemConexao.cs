using System;
using System.Windows.Forms;
using System.IO;
namespace zalviMex
{
    /// <summary>
    /// Classe de conexão com o banco de dados do sistema
    /// </summary>
    public class SisgemConexao
    {
        /// <summary>
        /// Referencia da exceção em caso de erro na conexão
        /// </summary>
        private static System.Exception _exception;
        /// <summary>
        /// Objeto de conexão SQL
        /// </summary>
        private static System.Data.SqlClient.SqlConnection _Con;
        /// <summary>
        /// Process-wide static settings that the Start lookups fall back to when no connection or
        /// company is passed.
        /// </summary>
        private static string _strCodEmpresaTerminal;
        private static string _strConnection;

        public static Exception exception
        {
            get { return _exception; }
            set { _exception = value; }
        }

        /// <summary>
        /// Retorna ou carrega objeto de conexão SQL
        /// </summary>
        public static System.Data.SqlClient.SqlConnection Con
        {
            get { return _Con; }
            set { _Con = value; }
        }

        public static string strCodEmpresaTerminal
        {
            get { return _strCodEmpresaTerminal; }
            set { _strCodEmpresaTerminal = value; }
        }

        public static string strConnection
        {
            get { return _strConnection; }
            set { _strConnection = value; }
        }

        /// <summary>
        /// Método de conexão a partir do arquivo cfgConexao.xml
        /// </summary>
        /// <param name="diaplayErro">Ira exibir mensagem de erro conforme o controle válização em operações chamadas</param>
        public static bool AbrirArquivoConexao(bool diaplayErro = true)
        {
            try
            {
                // Timeout falls back to 6 seconds when the file has no TimeOut line.
                string strServerName = "", strUser = "", strPassword = "", strDataBase = "",strTimeOut="6";
                // Relative path, resolved against the current working directory.
                byte[] bArquivo = System.IO.File.ReadAllBytes("cfgConexao.xml");
                MemoryStream mMemoryStream = new MemoryStream(bArquivo);
                StreamReader sArquivo = new StreamReader(mMemoryStream, System.Text.Encoding.Default);
                string linha = "";
                // Read line by line, not as XML: each tag with its value must sit on one line.
                // Leading whitespace stays in the value, and a later matching line overwrites an
                // earlier one.
                while ((linha = sArquivo.ReadLine()) != null)
                {
                    if (linha.Contains("ServerName"))
                    {
                        strServerName = linha.Replace("<ServerName>", "").Replace("</ServerName>", "");
                    }
                    if (linha.Contains("User"))
                    {
                        strUser = linha.Replace("<User>", "").Replace("</User>", "");
                    }
                    if (linha.Contains("Password"))
                    {
                        strPassword = linha.Replace("<Password>", "").Replace("</Password>", "");
                        // The password is stored in CriptografiaSisgem form.
                        strPassword = CriptografiaSisgem.DesCriptografa(strPassword);
                    }
                    if (linha.Contains("DataBase"))
                    {
                        strDataBase = linha.Replace("<DataBase>", "").Replace("</DataBase>", "");
                    }
                    if (linha.Contains("EmpTerm"))
                    {
                        strCodEmpresaTerminal = linha.Replace("<EmpTerm>", "").Replace("</EmpTerm>", "");
                    }
                    if (linha.Contains("TimeOut"))
                    {
                        strTimeOut = linha.Replace("<TimeOut>", "").Replace("</TimeOut>", "");
                    }

                }


                strConnection = "Data Source=" + strServerName + ";Initial Catalog=" + strDataBase +
                                ";Persist Security Info=True;User ID=" + strUser +
                                ";Password=" + strPassword +
                                ";Connect Timeout="+strTimeOut;

                // The connection is created but not opened.
                Con = new System.Data.SqlClient.SqlConnection(strConnection);
                return true;
            }
            catch (System.Exception ex)
            {
                if (diaplayErro)
                {
                    MessageBox.Show(ex.Message + "\r\rSisgem5.Glo.Conexao.AbrirArquivoConexao", "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                exception = ex;
                // Shuts the application down on any failure, even when no message is shown. Exit
                // only queues the shutdown, so false is still returned.
                Application.Exit();
                return false;
            }
        }
        /// <summary>
        /// Método que verifica se o arquivo cfgConexao.xml existe ou não
        /// </summary>
        /// <returns>Retorna true caso o arquivo exista e false caso não existe</returns>
        public static bool VerificaArquivoConexao()
        {
            // Same relative path as AbrirArquivoConexao, so both depend on the working directory.
            return System.IO.File.Exists("cfgConexao.xml");
        }
    }


}
