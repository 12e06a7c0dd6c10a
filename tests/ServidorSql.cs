using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

/// <summary>
/// Inicia o stand-in do SQL Server (stubs/SqlServer) numa porta livre, com uma pasta de dados nova.
/// </summary>
public sealed class ServidorSql : IDisposable
{
    public const string Usuario = "sa", Senha = "S3nha#Teste";
    public readonly int Porta;
    public readonly string Pasta = Path.Combine(Path.GetTempPath(), "zalviMex-sql-" + Guid.NewGuid().ToString("N"));
    readonly Process processo;

    public ServidorSql()
    {
        Directory.CreateDirectory(Pasta);
        var livre = new TcpListener(IPAddress.Loopback, 0);
        livre.Start();
        Porta = ((IPEndPoint)livre.LocalEndpoint).Port;
        livre.Stop();

        // tests/bin/<configuracao>/net48 -> stubs/SqlServer/bin/<configuracao>/net10.0
        var saida = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        string dll = Path.Combine(saida.Parent.Parent.Parent.Parent.FullName, "stubs", "SqlServer", "bin", saida.Parent.Name, "net10.0", "SqlServer.dll");
        processo = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" {Porta} \"{Pasta}\" {Usuario} \"{Senha}\"")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
        });
        // o stand-in avisa numa linha quando ja ouve a porta
        Assert.Contains("ouvindo", processo.StandardOutput.ReadLine());
    }

    /// <summary>Cria o banco (um arquivo vazio) e devolve a string de conexao dele.</summary>
    public string NovoBanco(string senha = Senha)
    {
        string nome = "B" + Guid.NewGuid().ToString("N");
        File.WriteAllBytes(Path.Combine(Pasta, nome + ".db"), new byte[0]);
        return Conexao(nome, senha);
    }

    public string Conexao(string banco, string senha = Senha) =>
        $"Data Source=127.0.0.1,{Porta};Initial Catalog={banco};Persist Security Info=True;User ID={Usuario};Password={senha}";

    public void Dispose()
    {
        processo.Kill();
        processo.WaitForExit();
        Directory.Delete(Pasta, true);
    }
}

[CollectionDefinition("sql")]
public class ColecaoSql : ICollectionFixture<ServidorSql> { }
