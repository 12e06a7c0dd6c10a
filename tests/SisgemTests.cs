/*
 * Checks configuration lookups and the system connection against an SQL server shared by the "sql"
 * collection, each test with its own new database. SisgemBusca_CE reads plain text from
 * configuracao_Global, and SisgemBusca_CG decodes CriptografiaSisgem text from configuracao; both
 * look up a type for a company and fall back to company 0. SisgemConexao reads cfgConexao.xml from
 * the current folder and keeps the result in static fields that the parameterless lookups use.
 */
using System.IO;
using Xunit;
using zalviMex;

[Collection("sql")]
public class SisgemTests
{
    readonly ServidorSql servidor;
    public SisgemTests(ServidorSql servidor) { this.servidor = servidor; }

    static string CriaConfiguracoes(string conexao)
    {
        SqlComando.Sql_ToExecute("create table configuracao_Global (tipo int, empresa int, conteudo nvarchar(200));" +
            "create table configuracao (tipo int, empresa int, conteudo nvarchar(200))", conexao);
        return conexao;
    }

    /// <summary>
    /// Values are passed as parameters, so backslashes and encoded text are stored exactly as
    /// given.
    /// </summary>
    static void Insere(string conexao, string tabela, int tipo, int empresa, string conteudo) =>
        SqlComando.ExecuteEscalar(conexao, "insert into " + tabela + " (tipo, empresa, conteudo) values (@tipo, @empresa, @conteudo)",
            new System.Data.SqlClient.SqlParameter("@tipo", tipo), new System.Data.SqlClient.SqlParameter("@empresa", empresa),
            new System.Data.SqlClient.SqlParameter("@conteudo", conteudo));

    [Fact]
    public void BuscaConfiguracoesDaEmpresaOuGerais()
    {
        string conexao = CriaConfiguracoes(servidor.NovoBanco());
        Insere(conexao, "configuracao_Global", 16, 0, @"\\servidor\tributos");
        Insere(conexao, "configuracao_Global", 17, 3, "da empresa 3");
        Insere(conexao, "configuracao", 15, 3, CriptografiaSisgem.Criptografa("COM3"));
        Insere(conexao, "configuracao", 18, 0, CriptografiaSisgem.Criptografa("geral"));
        Insere(conexao, "configuracao_Global", 19, 0, "geral");
        Insere(conexao, "configuracao_Global", 19, 3, "propria");
        Insere(conexao, "configuracao", 19, 0, CriptografiaSisgem.Criptografa("geral"));
        Insere(conexao, "configuracao", 19, 3, CriptografiaSisgem.Criptografa("propria"));

        // Type 16 exists only for company 0 and is still found for company 3.
        Assert.Equal(@"\\servidor\tributos", SisgemBusca_CE.Start(16, conexao, 3));
        Assert.Equal("da empresa 3", SisgemBusca_CE.Start(17, conexao, 3));
        // Type 17 belongs to company 3 alone, so company 4 gets empty.
        Assert.Equal("", SisgemBusca_CE.Start(17, conexao, 4));
        // With rows for both company 0 and company 3, the company's own row wins.
        Assert.Equal("propria", SisgemBusca_CE.Start(19, conexao, 3));
        Assert.Equal("propria", SisgemBusca_CG.Start(19, conexao, 3));
        Assert.Equal("COM3", SisgemBusca_CG.Start(15, conexao, 3));
        Assert.Equal("geral", SisgemBusca_CG.Start(18, conexao, 5));
        Assert.Equal("", SisgemBusca_CG.Start(15, conexao, 4));
    }

    [Fact]
    public void ConexaoDoSistemaPeloCfgConexao()
    {
        using (new PastaTemporaria())
        {
            Assert.False(SisgemConexao.VerificaArquivoConexao());

            string conexao = CriaConfiguracoes(servidor.NovoBanco());
            Insere(conexao, "configuracao", 15, 7, CriptografiaSisgem.Criptografa("COM7"));
            Insere(conexao, "configuracao_Global", 16, 7, "tributos");
            string banco = new System.Data.SqlClient.SqlConnectionStringBuilder(conexao).InitialCatalog;
            // The password is written encoded with CriptografiaSisgem, the form
            // AbrirArquivoConexao reads.
            File.WriteAllLines("cfgConexao.xml", new[]
            {
                "<Conexao>",
                "<ServerName>127.0.0.1," + servidor.Porta + "</ServerName>",
                "<User>" + ServidorSql.Usuario + "</User>",
                "<Password>" + CriptografiaSisgem.Criptografa(ServidorSql.Senha) + "</Password>",
                "<DataBase>" + banco + "</DataBase>",
                "<EmpTerm>7</EmpTerm>",
                "<TimeOut>30</TimeOut>",
                "</Conexao>",
            }, System.Text.Encoding.Default);

            Assert.True(SisgemConexao.VerificaArquivoConexao());
            // Reading the file sets strCodEmpresaTerminal from EmpTerm and adds TimeOut to
            // strConnection as Connect Timeout.
            Assert.True(SisgemConexao.AbrirArquivoConexao(false));
            Assert.Equal("7", SisgemConexao.strCodEmpresaTerminal);
            Assert.Contains("Connect Timeout=30", SisgemConexao.strConnection);

            SisgemConexao.Con.Open();
            Assert.Equal(System.Data.ConnectionState.Open, SisgemConexao.Con.State);
            SisgemConexao.Con.Close();

            // Without arguments the lookups use the stored connection and company 7.
            Assert.Equal("COM7", SisgemBusca_CG.Start(15));
            Assert.Equal("tributos", SisgemBusca_CE.Start(16));
        }
    }

    [Fact]
    public void SemCfgConexaoFalha()
    {
        using (new PastaTemporaria())
        {
            // exception is static and outlives a test, so it is cleared before checking that a
            // missing file records FileNotFoundException.
            SisgemConexao.exception = null;
            // A failed read returns false, and it runs inside ComSaida, the helper for code that
            // calls Application.Exit.
            Janelas.ComSaida(() => Assert.False(SisgemConexao.AbrirArquivoConexao(false)));
            Assert.IsType<FileNotFoundException>(SisgemConexao.exception);
        }
    }
}
