/*
 * Static helpers that run SQL Server text against a connection string passed on each call, each
 * method opening its own SqlConnection. Errors are mostly reported through MessageBox and, in some
 * methods, recorded in the shared static _error and exception. A reader returned by
 * Sql_ToSqlDataReader keeps its connection open until the caller closes it, while the other
 * methods close their connection before returning. The overloads without parameters forward null
 * to the params overloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace zalviMex
{
    public class SqlComando
    {
        /// <summary>
        /// These are shared by every call and every thread and hold only the last recorded failure;
        /// not every method writes them.
        /// </summary>
        private static String m_error;
        private static Exception m_exception;

        public static String _error
        {
            get { return m_error; }
            set { m_error = value; }
        }

        public static Exception exception
        {
            get { return m_exception; }
            set { m_exception = value; }
        }


        //Testa a conexão
        public static bool TestaConexao_MSQL(string connexaoSQL, int timeOutLimit = 600, bool displayException = true)
        {
            // Returns true only when the server lists at least one online database other than
            // master, tempdb, model and msdb; a reachable server with only those four gives false
            // without setting _error.
            string sql = "select name from sys.databases where state_desc = N'ONLINE' and name not in(N'master',N'tempdb',N'model',N'msdb')";

            try
            {
                using (SqlConnection ConexaoSql = new SqlConnection(connexaoSQL))
                {
                    ConexaoSql.Open();

                    SqlCommand Comando = new SqlCommand();
                    Comando.Connection = ConexaoSql;
                    // CommandTimeout is in seconds, so the default 600 allows ten minutes.
                    Comando.CommandTimeout = timeOutLimit;
                    Comando.CommandText = sql;

                    SqlDataReader Leitor = Comando.ExecuteReader();

                    if (Leitor.HasRows) 
                    {
                        return true; 
                    }

                    return false;
                }
            }
            catch (Exception ex)
            {
                exception = ex;
                if (displayException)
                {
                    MessageBox.Show(ex.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                _error = ex.Message;
                return false;
            }
        }

        //Retorna um SqlDataReader
        public static SqlDataReader Sql_ToSqlDataReader(string consultaSQL, string connexaoSQL, int timeOutLimit = 500000000, bool displayException = true)
        {
            // This is cleared first, so an empty _error after the call means this call raised no
            // exception.
            _error = "";

            SqlConnection ConexaoSql;
            SqlCommand Comando;
            SqlDataReader Leitor = null;

            // The connection must stay open for the returned reader. Closing the reader also
            // closes the connection, because it is opened with CommandBehavior.CloseConnection.
            ConexaoSql = new SqlConnection(connexaoSQL);

            try
            {
                ConexaoSql.Open();
                Comando = new SqlCommand(consultaSQL, ConexaoSql);
                Comando.CommandTimeout = timeOutLimit;
                // Ownership of the reader passes to the caller, who must close it to release the
                // connection; on failure the method returns null after closing the connection.
                Leitor = Comando.ExecuteReader(CommandBehavior.CloseConnection);
                Comando.Clone();
                return Leitor;
            }
            catch (Exception ex)
            {
                if (displayException) MessageBox.Show(ex.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _error = ex.Message;
                ConexaoSql.Close();
                return Leitor;
            }
        }

        //Executa um script no banco.
        public static bool Sql_ToExecute(string consultaSQL, string connexaoSQL, int timeOutLimit = 500000000, bool displayException = true)
        {
            bool retorno = false;

            SqlConnection ConexaoSql = new SqlConnection(connexaoSQL);

            try
            {
                ConexaoSql.Open();
                SqlCommand Comando = new SqlCommand(consultaSQL, ConexaoSql);
                Comando.CommandTimeout = timeOutLimit;
                // ExecuteScalar runs the whole batch; the first cell it returns is discarded, and
                // true only means no exception was thrown.
                Comando.ExecuteScalar();
                Comando.Clone();
                retorno = true;
            }
            catch (Exception ex)
            {
                // Here errors are shown but not written to _error or exception, so with
                // displayException false a failure is visible only through the false return.
                if (displayException)
                {
                    MessageBox.Show(ex.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    retorno = false;
                }
            }
            finally
            {
                ConexaoSql.Close();
            }

            return retorno;
        }

        //RETORNA UM DATATABLE
        public static DataTable Sql_ToDataTable(string consultaSQL, string connexaoSQL)
        {
            return Sql_ToDataTable(consultaSQL, connexaoSQL, null);
        }

        public static DataTable Sql_ToDataTable(string consultaSQL, string connexaoSQL, params SqlParameter[] par)
        {
            DataTable tabela = new DataTable();

            using (SqlConnection conn = new SqlConnection(connexaoSQL))
            {
                using (SqlCommand comm = new SqlCommand(consultaSQL, conn))
                {
                    // Open and AddRange sit outside the try, so connection failures propagate to
                    // the caller instead of being shown.
                    conn.Open();

                    if (par != null)
                    {
                        comm.Parameters.AddRange(par);
                    }

                    try
                    {
                        SqlDataReader leitor = comm.ExecuteReader();
                        tabela.Load(leitor);
                    }
                    catch (SqlException sqlex)
                    {
                        // After a SqlException the table is still returned, and the caller cannot
                        // tell it apart from an empty result.
                        MessageBox.Show("Erro ao executar o comando sql: " + sqlex.Message);
                    }
                }
            }

            return tabela;
        }

        //RETORNA UM OBJETO
        public static Object ExecuteEscalar(string conexao, string sql)
        {
            // Passing null selects the params overload with par set to null, which its null check
            // skips.
            return ExecuteEscalar(conexao, sql, null);
        }
        public static Object ExecuteEscalar(string conexao, string sql, params SqlParameter[] par)
        {
            Object retorno = null;

            using (SqlConnection conn = new SqlConnection(conexao))
            {
                using (SqlCommand comm = new SqlCommand(sql, conn))
                {
                    conn.Open();

                    if (par != null)
                    {
                        comm.Parameters.AddRange(par);
                    }

                    try
                    {
                        // Null comes back when the query returns no rows or a SqlException was
                        // shown; a NULL first cell returns DBNull.Value instead.
                        retorno = comm.ExecuteScalar();
                    }
                    catch (SqlException sqlex)
                    {
                        MessageBox.Show("Erro ao executar o comando sql: " + sqlex.Message);
                    }
                }
            }

            return retorno;
        }
    }
}
