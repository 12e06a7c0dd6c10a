using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using zalviMex;

namespace Exemplo
{
    /// <summary>
    /// O que um programa que usa o zalviMex faz ao iniciar: instancia unica, conexao configurada
    /// e testada, um CPF pedido e validado, e as linhas de uma tabela.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Informacoes.oAssemblyEXE = typeof(Program).Assembly;
            Mutex instancia = null;
            if (Informacoes.AppExecutando(ref instancia)) return;

            if (!Conexao.VerificaArquivoConexao("Exemplo"))
            {
                // Iniciar chama Application.Exit quando cancelado, mas nao encerra o programa
                Conexao.Iniciar(new List<string> { "Exemplo" });
                if (!Conexao.VerificaArquivoConexao("Exemplo")) return;
            }

            string conexao = Conexao.AbrirArquivoConexao_MSQL("Exemplo");
            if (!SqlComando.TestaConexao_MSQL(conexao)) return;

            var dialogo = new Form_Dialog("Exemplo", "Informe um CPF:");
            dialogo.ShowDialog();
            if (dialogo._OK)
            {
                Console.WriteLine("CPF " + Format.FormatCPF(Format.ApenasNumeros(dialogo._Text)) + " valido: " + Validar.CPF(dialogo._Text));
            }

            // Na primeira vez, cria e preenche a tabela
            if (SqlComando.Sql_ToExecute("create table produtos (codigo int, descricao nvarchar(50))", conexao, 30, false))
            {
                foreach (string descricao in new[] { "Arroz", "Feijão", "Café" })
                {
                    SqlComando.ExecuteEscalar(conexao, "insert into produtos (codigo, descricao) values ((select count(*) + 1 from produtos), @descricao)", new SqlParameter("@descricao", descricao));
                }
            }

            foreach (DataRow produto in SqlComando.Sql_ToDataTable("select codigo, descricao from produtos order by codigo", conexao).Rows)
            {
                Console.WriteLine(produto["codigo"] + " - " + produto["descricao"]);
            }
        }
    }
}
