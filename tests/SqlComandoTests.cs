/*
 * Exercises the static SqlComando helpers against a live server from the ServidorSql fixture
 * shared by the "sql" collection. The tests create and fill a table, read it back as a DataTable,
 * a scalar and a reader, test a connection and run failing commands. Failures are reported through
 * the static _error and exception fields, which every test shares, so a test clears _error before
 * asserting on its text.
 */
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using Xunit;
using zalviMex;

[Collection("sql")]
public class SqlComandoTests
{
    readonly ServidorSql servidor;
    public SqlComandoTests(ServidorSql servidor) { this.servidor = servidor; }

    [Fact]
    public void CriaPreencheELeTabela()
    {
        string conexao = servidor.NovoBanco();
        Assert.True(SqlComando.Sql_ToExecute("create table clientes (id int, nome nvarchar(50), saldo decimal(10,2))", conexao));
        // The rows include a DBNull balance, a zero and accented names, so nulls, zeros and
        // non-ASCII text must all survive parameter binding and read-back.
        foreach (object[] cliente in new[] { new object[] { 1, "Ana", 10.5m }, new object[] { 2, "João", System.DBNull.Value }, new object[] { 3, "Zé", 0m } })
        {
            SqlComando.ExecuteEscalar(conexao, "insert into clientes (id, nome, saldo) values (@id, @nome, @saldo)",
                new SqlParameter("@id", cliente[0]), new SqlParameter("@nome", cliente[1]), new SqlParameter("@saldo", cliente[2]));
        }

        DataTable todos = SqlComando.Sql_ToDataTable("select id, nome, saldo from clientes order by id", conexao);
        Assert.Equal(3, todos.Rows.Count);
        Assert.Equal(1, todos.Rows[0]["id"]);
        Assert.Equal("João", todos.Rows[1]["nome"]);
        Assert.Equal(10.5, todos.Rows[0]["saldo"]);
        // A NULL column comes back as DBNull.Value, not as a null reference.
        Assert.Equal(System.DBNull.Value, todos.Rows[1]["saldo"]);

        DataTable um = SqlComando.Sql_ToDataTable("select nome from clientes where id = @id and nome like @nome", conexao,
            new SqlParameter("@id", 3), new SqlParameter("@nome", "Z%"));
        Assert.Equal("Zé", Assert.Single(um.Rows.Cast<DataRow>())["nome"]);

        Assert.Equal(3, SqlComando.ExecuteEscalar(conexao, "select count(*) from clientes"));
        Assert.Equal("Ana", SqlComando.ExecuteEscalar(conexao, "select nome from clientes where id = @id", new SqlParameter("@id", 1)));
        // A query that matches no row gives null from ExecuteEscalar.
        Assert.Null(SqlComando.ExecuteEscalar(conexao, "select nome from clientes where id = 9"));

        // The using block disposes the reader. Top 2 in descending order yields id 3 and then 2,
        // so the third Read returns false.
        using (SqlDataReader leitor = SqlComando.Sql_ToSqlDataReader("select top 2 id from clientes order by id desc", conexao))
        {
            Assert.True(leitor.Read());
            Assert.Equal(3, leitor.GetInt32(0));
            Assert.True(leitor.Read());
            Assert.False(leitor.Read());
        }
    }

    [Fact]
    public void TestaConexao()
    {
        string conexao = servidor.NovoBanco();
        Assert.True(SqlComando.TestaConexao_MSQL(conexao));

        SqlComando._error = "";
        // With false as the last argument, a failed login returns false and leaves the server's
        // message and the SqlException in the static fields.
        Assert.False(SqlComando.TestaConexao_MSQL(servidor.NovoBanco("errada"), 30, false));
        Assert.Contains("Login failed for user 'sa'", SqlComando._error);
        Assert.IsType<SqlException>(SqlComando.exception);
    }

    [Fact]
    public void ErrosDoSqlNaoLancam()
    {
        // uma conexão só no pool: cada chamada só a abre se a anterior a devolveu
        string conexao = servidor.NovoBanco() + ";Max Pool Size=1;Connect Timeout=5";
        Assert.False(SqlComando.Sql_ToExecute("delete from nao_existe", conexao, 30, false));

        // A missing table yields null instead of a reader, and the error text is kept in _error.
        Assert.Null(SqlComando.Sql_ToSqlDataReader("select * from nao_existe", conexao, 30, false));
        Assert.Contains("no such table: nao_existe", SqlComando._error);
        // If the failed call above had kept its connection, this loop would wait out the 5-second
        // connect timeout for the single pooled connection.
        for (int i = 0; i < 2; i++)
        {
            using (SqlDataReader leitor = SqlComando.Sql_ToSqlDataReader("select 1", conexao, 30, false))
            {
                Assert.NotNull(leitor);
                Assert.True(leitor.Read());
            }
        }

        // This is captured before the call and invoked after it. It shows that, without the extra
        // arguments, the error is shown in a message box and an empty table is returned.
        var mensagem = Janelas.FechaMessageBox();
        Assert.Equal(0, SqlComando.Sql_ToDataTable("select * from nao_existe", conexao).Rows.Count);
        Assert.Contains("Erro ao executar o comando sql: ", mensagem());
    }
}
