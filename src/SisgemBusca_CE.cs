/*
 * Reads one setting from the configuracao_Global table for a given type and company. When no
 * connection string or company is passed, it falls back to the values in SisgemConexao, which must
 * be set first, as AbrirArquivoConexao does. Unlike SisgemBusca_CG, it returns the content as
 * stored, without DesCriptografa.
 */
using zalviMex;
using System;
using System.Data.SqlClient;

namespace zalviMex
{
    public class SisgemBusca_CE
    {
        /// <summary>
        /// Esta função faz a busca na tabela configuracao_Global
        /// 16 Configuracao Servidor Tributavel
        /// </summary>
        /// <param name="numeroOpcao">tipo da configuração</param>
        /// <param name="strConnection"></param>
        /// <param name="codEmpresa"></param>
        /// <returns>trazendo o nome/caminho do Servidor Tributavel</returns>
        public static string Start(int numeroOpcao, string strConnection = "", int codEmpresa = 0)
        {
            if (String.IsNullOrEmpty(strConnection))
            {
                strConnection = SisgemConexao.strConnection;
            }
            if (codEmpresa == 0)
            {
                codEmpresa = Convert.ToInt32(SisgemConexao.strCodEmpresaTerminal);
            }

            using (SqlConnection Con = new SqlConnection(strConnection))
            {
                Con.Open();
                // Rows for the given company sort before company 0, so a company-specific value
                // wins over the shared one; if there is no row, the empty string is returned.
                SqlCommand cmd = new SqlCommand("select top 1 conteudo from configuracao_Global where tipo=@tipo and empresa in(0,@empresa) order by empresa desc", Con);
                cmd.Parameters.AddWithValue("@tipo", numeroOpcao);
                cmd.Parameters.AddWithValue("@empresa", codEmpresa);
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Read();

                    return dr[0].ToString();
                }

                else
                {
                    return "";
                }
            }
        }
    }
}
