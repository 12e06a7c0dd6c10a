using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace zalviMex
{
    /// <summary>
    /// Settings live in "confgConexao.xml", a relative path. It is resolved against the current
    /// working directory, not the executable folder.
    /// </summary>
    public class Conexao
    {
        /// <summary>
        /// Application.Exit does not stop the calling thread, so code after Iniciar still runs when
        /// the form returns false.
        /// </summary>
        public static void Iniciar (System.Collections.Generic.List<string> Solucoes)
        {
            Form_Conexao formConexao = new Form_Conexao(Solucoes);
            formConexao.ShowDialog();

            if (!formConexao.Retorno_Form_Conexao)
            {
                Application.Exit();
            }
            formConexao.Dispose();
        }

        /// <summary>
        /// Permite salvar o acesso em um arquivo xml.
        /// </summary>
        /// <param name="ServerName">Nome do servidor</param>
        /// <param name="User">Usuario</param>
        /// <param name="Password">Senha</param>
        /// <param name="DataBase">Nome do banco de dados</param>
        public static void SalvaArquivoConexao_MSQL(string NomeSolucao, string ServerName, string User, string Password, string DataBase, string EmpresaTerminal = "")
        {
            // The existing file is loaded into the same schema, so rows of other solutions are
            // kept and written back.
            DataTable dtConfiguracao = criaDataTableConfiguracao();

            if (System.IO.File.Exists("confgConexao.xml"))
            {
                dtConfiguracao.ReadXml("confgConexao.xml");

                foreach (DataRow row in dtConfiguracao.Rows)
                {
                    if (row["Solucao"].ToString() == NomeSolucao)
                    {
                        // Only the first row with this name is removed. The new row added below
                        // replaces it, so saving acts as an update.
                        row.Delete();
                        break;
                    }
                }
            }

            DataRow dr = dtConfiguracao.NewRow();

            dr["Solucao"] = NomeSolucao;
            dr["ServerName"] = ServerName;
            dr["User"] = User;
            // The key and both flags must match the DecriptBRANEVAN call in
            // AbrirArquivoConexao_MSQL, or saved passwords cannot be read back.
            dr["Password"] = Criptografia.EncriptBRANEVAN(Password, "CHAVE_CRIPTOGRAFIA_PLACEHOLDER", true, true);
            dr["DataBase"] = DataBase;
            dr["EmpTerm"] = EmpresaTerminal;

            dtConfiguracao.Rows.Add(dr);
            
            // The whole file is rewritten on every save.
            dtConfiguracao.WriteXml("confgConexao.xml");
        }

        /// <summary>
        /// Le o arquivo xml de configuracao e devolve um string de conexao.
        /// </summary>
        /// <param name="NomeSolucao">Nome da solucao cujos dados de conexao serao lidos</param>
        /// <returns></returns>
        public static string AbrirArquivoConexao_MSQL(string NomeSolucao)
        {
            bool flag = false;

            string
                servername   = "",
                user         = "",
                password     = "",
                database     = "",
                emp_term     = "";

            DataTable dtConfiguracao = criaDataTableConfiguracao();

            //ler arquivo se existe
            if (System.IO.File.Exists("confgConexao.xml"))
            {                
                dtConfiguracao.ReadXml("confgConexao.xml");

                // There is no break here, so if a name repeats, the last matching row wins.
                foreach (DataRow row in dtConfiguracao.Rows)
                {
                    if (row["Solucao"].ToString() == NomeSolucao)
                    {
                        servername  = row["ServerName"].ToString();
                        user        = row["User"].ToString();
                        password    = row["Password"].ToString();
                        database    = row["DataBase"].ToString();
                        if (row["EmpTerm"] != null) { emp_term = row["EmpTerm"].ToString(); }

                        flag = true;
                    }
                }
            }

            if (flag)
            {
                // Example: server SRV, database Base, user sa gives "Data Source=SRV;Initial
                // Catalog=Base;Persist Security Info=True;User ID=sa;Password=<decrypted>". Values
                // are inserted as they are, so none may contain ';'.
                return string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3}", servername, database, user, Criptografia.DecriptBRANEVAN(password, "CHAVE_CRIPTOGRAFIA_PLACEHOLDER", true, true));
            }
            else
            {
                // Returned both when the file is missing and when the solution is not in it.
                return "";
            }
        }

        /// <summary>
        /// Le o arquivo xml de configuracao e devolve os dados de conexao em um array.
        /// </summary>
        /// <param name="NomeSolucao">Nome da solucao cujos dados de conexao serao lidos</param>
        /// <returns></returns>
        public static string[] AbrirArquivoConexao_MSQL_ToArray (string NomeSolucao)
        {
            // Slot order: 0 server, 1 user, 2 password, 3 database, 4 EmpTerm. All slots stay null
            // when the file or the solution is missing.
            string[] NomeSolucao_array = new string[5];

            DataTable dtConfiguracao = criaDataTableConfiguracao();

            //ler arquivo se existe
            if (System.IO.File.Exists("confgConexao.xml"))
            {
                dtConfiguracao.ReadXml("confgConexao.xml");

                foreach (DataRow row in dtConfiguracao.Rows)
                {
                    if (row["Solucao"].ToString() == NomeSolucao)
                    {
                        NomeSolucao_array[0] = row["ServerName"].ToString();
                        NomeSolucao_array[1] = row["User"].ToString();
                        // The password is returned exactly as stored, still encrypted.
                        NomeSolucao_array[2] = row["Password"].ToString();
                        NomeSolucao_array[3] = row["DataBase"].ToString();

                        if (row["EmpTerm"] != null) { NomeSolucao_array[4] = row["EmpTerm"].ToString(); }
                    }
                }
            }

            return NomeSolucao_array;
        }

        /// <summary>
        /// Verifica se existe a solucao configurada no arquivo xml de conexao
        /// </summary>
        /// <param name="NomeSolucao">Nome da solucao que sera verificada</param>
        /// <returns></returns>
        public static bool VerificaArquivoConexao(string NomeSolucao)
        {
            bool flag = false;

            bool _validar = true;
            for (int i = 0; i < NomeSolucao.Length; i++)
            {
                // Only ASCII digits, A-Z and a-z pass. "Loja01" is accepted, while "Loja_01" and
                // "São" are rejected.
                if ((NomeSolucao[i] >= 48 && NomeSolucao[i] <= 57) || (NomeSolucao[i] >= 65 && NomeSolucao[i] <= 90) || (NomeSolucao[i] >= 97 && NomeSolucao[i] <= 122))
                { }
                else
                {
                    MessageBox.Show ("O nome da solução repassado para verificação contem carateres não permitidos!\r\n\r\nOs caracteres permitidos são os alfanuméricos não acentuados.");
                    // Application.Exit does not end this method, so the lookup is skipped here.
                    _validar = false;
                    Application.Exit();
                    break;
                }
            }

            if (_validar)
            {
                DataTable dtConfiguracao = criaDataTableConfiguracao();

                // A missing file returns false.
                if (System.IO.File.Exists("confgConexao.xml"))
                {
                    flag = false;

                    dtConfiguracao.ReadXml("confgConexao.xml");

                    foreach (DataRow row in dtConfiguracao.Rows)
                    {
                        if (row["Solucao"].ToString() == NomeSolucao)
                        {
                            flag = true;
                            break;
                        }
                    }

                    return flag;
                }
            }

            return flag;
        }


        /// <summary>
        /// Método que Cria o DataTable que sera usado para a configuração.
        /// </summary>
        /// <returns>Um DataTable que sera usado para gerar o XML</returns>
        private static DataTable criaDataTableConfiguracao()
        {
            // The table and column names are the XML element names. Renaming any of them stops
            // existing files from loading into these columns.
            DataTable configTable = new DataTable();
            configTable.TableName = "Configuracao";

            DataColumn SolucaoColumn = new DataColumn();
            SolucaoColumn.ColumnName = "Solucao";
            SolucaoColumn.DataType = System.Type.GetType("System.String");
            SolucaoColumn.DefaultValue = "";

            DataColumn ServerNameColumn = new DataColumn();
            ServerNameColumn.ColumnName = "ServerName";
            ServerNameColumn.DataType = System.Type.GetType("System.String");
            ServerNameColumn.DefaultValue = "";

            DataColumn UserColumn = new DataColumn();
            UserColumn.ColumnName = "User";
            UserColumn.DataType = System.Type.GetType("System.String");
            UserColumn.DefaultValue = "";

            DataColumn PasswordColumn = new DataColumn();
            PasswordColumn.ColumnName = "Password";
            PasswordColumn.DataType = System.Type.GetType("System.String");
            PasswordColumn.DefaultValue = "";

            DataColumn DataBaseColumn = new DataColumn();
            DataBaseColumn.ColumnName = "DataBase";
            DataBaseColumn.DataType = System.Type.GetType("System.String");
            DataBaseColumn.DefaultValue = "";

            DataColumn EmpTermColumn = new DataColumn();
            EmpTermColumn.ColumnName = "EmpTerm";
            EmpTermColumn.DataType = System.Type.GetType("System.String");
            EmpTermColumn.DefaultValue = "";

            configTable.Columns.Add(SolucaoColumn);
            configTable.Columns.Add(ServerNameColumn);
            configTable.Columns.Add(UserColumn);
            configTable.Columns.Add(PasswordColumn);
            configTable.Columns.Add(DataBaseColumn);
            configTable.Columns.Add(EmpTermColumn);

            DataColumn[] PrimaryKeyColumns = new DataColumn[2];
            PrimaryKeyColumns[0] = SolucaoColumn;
            configTable.PrimaryKey = PrimaryKeyColumns;

            return configTable;
        }
    }
}
