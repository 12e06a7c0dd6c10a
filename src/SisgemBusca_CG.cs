using System;
using System.Data.SqlClient;

namespace zalviMex
{
    public class SisgemBusca_CG
    {

        /// <summary>
        ///Esta Funçao faz a busca na tabela configuracao verificando se exite o valor da TBL
        /// 15 Porta de Rede do Fiscal
        /// </summary>
        /// <param name="numeroOpcao">tipo da configuração</param>
        /// <param name="strConnection"></param>
        /// <param name="codEmpresa"></param>
        /// <returns>trazendo o valor (->Conteudo<-) da tabela configuracao </returns>
        public static string Start(int numeroOpcao, string strConnection = "", int codEmpresa = 0)
        {
            if (String.IsNullOrEmpty(strConnection))
            {
                // Blank connection and empresa 0 fall back to the values loaded by
                // AbrirArquivoConexao. A null terminal code converts to 0, and a non-numeric one
                // throws.
                strConnection = SisgemConexao.strConnection;
            }
            if (codEmpresa == 0)
            {
                codEmpresa = Convert.ToInt32(SisgemConexao.strCodEmpresaTerminal);
            }

            using (SqlConnection Con = new SqlConnection(strConnection))
            {
                Con.Open();
                // Rows with empresa 0 are defaults. The company-specific row wins when both exist.
                SqlCommand cmd = new SqlCommand("select top 1 conteudo from configuracao where tipo=@tipo and empresa in(0,@empresa) order by empresa desc", Con);
                cmd.Parameters.AddWithValue("@tipo", numeroOpcao);
                cmd.Parameters.AddWithValue("@empresa", codEmpresa);
                SqlDataReader dr = cmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Read();
                    string retorno = dr[0].ToString();
                    // Stored content is in CriptografiaSisgem form. A non-empty value under 6
                    // characters throws here.
                    retorno = CriptografiaSisgem.DesCriptografa(retorno);
                    return retorno;
                }

                else
                {
                    return "";
                }
            }
        }
    }
}
