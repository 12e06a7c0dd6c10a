// STAND-IN do Microsoft SQL Server, para rodar e testar o zalviMex; nao e o servidor real.
// Ouve em 127.0.0.1 e fala do TDS 7.4 so o que o SqlClient do Mono usa: PRELOGIN (sem
// criptografia), LOGIN7, lotes de SQL e RPC de sp_executesql. Cada banco e o arquivo SQLite
// <pasta>/<nome>.db, e cada comando roda no SQLite (Microsoft.Data.Sqlite).
//
// Uso: dotnet SqlServer.dll <porta> <pasta de dados> <usuario> <senha>
using System.Net;
using System.Net.Sockets;

if (args.Length != 4 || !int.TryParse(args[0], out int porta) || !Directory.Exists(args[1]))
{
    Console.Error.WriteLine("uso: SqlServer <porta> <pasta de dados> <usuario> <senha>");
    return 2;
}

string pasta = Path.GetFullPath(args[1]);
var ouvinte = new TcpListener(IPAddress.Loopback, porta);
ouvinte.Start();
Console.WriteLine("SqlServer (stand-in) ouvindo em 127.0.0.1," + porta + " com os bancos de " + pasta);

while (true)
{
    var sessao = new SqlServer.Sessao(ouvinte.AcceptTcpClient(), pasta, args[2], args[3]);
    new Thread(sessao.Rodar) { IsBackground = true }.Start();
}
