// Parte do stand-in do SQL Server (veja Program.cs): uma conexao de cliente, do PRELOGIN ao fim.
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    sealed class Sessao
    {
        const byte Lote = 0x01, Rpc = 0x03, Atencao = 0x06, Login = 0x10, PreLogin = 0x12;
        const int TamanhoPacote = 4096;

        readonly TcpClient cliente;
        readonly Stream rede;
        readonly string pasta, usuario, senha;
        SqliteConnection banco;
        byte numeroPacote;

        public Sessao(TcpClient cliente, string pasta, string usuario, string senha)
        {
            this.cliente = cliente;
            rede = cliente.GetStream();
            this.pasta = pasta;
            this.usuario = usuario;
            this.senha = senha;
        }

        public void Rodar()
        {
            try
            {
                byte[] dados;
                byte tipo;
                while ((dados = LerMensagem(out tipo)) != null)
                {
                    var resposta = new Resposta();
                    bool continua = true;
                    switch (tipo)
                    {
                        case PreLogin: ResponderPreLogin(resposta); break;
                        case Login: continua = Entrar(dados, resposta); break;
                        case Lote:
                            int inicio = PularCabecalhos(dados);
                            Executar(Encoding.Unicode.GetString(dados, inicio, dados.Length - inicio), new List<SqliteParameter>(), resposta, false);
                            break;
                        case Rpc: ExecutarRpc(dados, resposta); break;
                        case Atencao: resposta.Fim(Resposta.Done, Resposta.DoneAtencao, 0, 0); break;
                        default:
                            resposta.Erro(50000, 16, "Pacote TDS do tipo " + tipo + " nao suportado pelo stand-in.");
                            resposta.Fim(Resposta.Done, Resposta.DoneErro, 0, 0);
                            break;
                    }
                    Enviar(resposta.Bytes);
                    if (!continua) break;
                }
            }
            catch (IOException) { }
            catch (Exception ex)
            {
                // so esta conexao acaba; o stand-in segue ouvindo
                Console.Error.WriteLine(ex);
            }
            finally
            {
                banco?.Dispose();
                cliente.Dispose();
            }
        }

        /// <summary>Junta os pacotes de uma mensagem, ate o que tem o bit de fim (EOM).</summary>
        byte[] LerMensagem(out byte tipo)
        {
            var mensagem = new MemoryStream();
            var cabecalho = new byte[8];
            tipo = 0;
            do
            {
                if (!LerTudo(cabecalho)) return null;
                tipo = cabecalho[0];
                var corpo = new byte[((cabecalho[2] << 8) | cabecalho[3]) - 8];
                if (!LerTudo(corpo)) return null;
                mensagem.Write(corpo);
            }
            while ((cabecalho[1] & 0x01) == 0);
            return mensagem.ToArray();
        }

        bool LerTudo(byte[] buffer)
        {
            for (int lidos = 0, n; lidos < buffer.Length; lidos += n)
            {
                if ((n = rede.Read(buffer, lidos, buffer.Length - lidos)) == 0) return false;
            }
            return true;
        }

        void Enviar(byte[] dados)
        {
            int posicao = 0;
            do
            {
                int parte = Math.Min(TamanhoPacote - 8, dados.Length - posicao);
                bool ultimo = posicao + parte == dados.Length;
                int total = parte + 8;
                rede.Write(new byte[] { 0x04, (byte)(ultimo ? 1 : 0), (byte)(total >> 8), (byte)total, 0, 0x33, ++numeroPacote, 0 });
                rede.Write(dados, posicao, parte);
                posicao += parte;
            }
            while (posicao < dados.Length);
        }

        static void ResponderPreLogin(Resposta resposta)
        {
            // VERSION 11.0, ENCRYPTION nao suportada (2), INSTOPT ok, MARS desligado
            var opcoes = new[] { (0, new byte[] { 11, 0, 0, 0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (4, new byte[] { 0 }) };
            int posicao = opcoes.Length * 5 + 1;
            var m = new MemoryStream();
            foreach (var (opcao, valor) in opcoes)
            {
                m.Write(new byte[] { (byte)opcao, (byte)(posicao >> 8), (byte)posicao, 0, (byte)valor.Length });
                posicao += valor.Length;
            }
            m.WriteByte(0xFF);
            foreach (var (_, valor) in opcoes) m.Write(valor);
            resposta.Bruto(m.ToArray());
        }

        static string TextoDoLogin(byte[] dados, int campo, bool senha = false)
        {
            int inicio = BitConverter.ToUInt16(dados, campo), tamanho = BitConverter.ToUInt16(dados, campo + 2) * 2;
            var bytes = new byte[tamanho];
            Array.Copy(dados, inicio, bytes, 0, tamanho);
            if (senha)
            {
                // a senha do LOGIN7 vem com cada byte em XOR 0xA5 e as metades trocadas
                for (int i = 0; i < tamanho; i++)
                {
                    int b = bytes[i] ^ 0xA5;
                    bytes[i] = (byte)((b << 4) | (b >> 4));
                }
            }
            return Encoding.Unicode.GetString(bytes);
        }

        bool Entrar(byte[] dados, Resposta resposta)
        {
            string usuarioLogin = TextoDoLogin(dados, 40), senhaLogin = TextoDoLogin(dados, 44, true), nomeBanco = TextoDoLogin(dados, 68);

            // Only the single user and password given on the command line are accepted, rather
            // than SQL Server's own logins.
            if (!string.Equals(usuarioLogin, usuario, StringComparison.OrdinalIgnoreCase) || senhaLogin != senha)
            {
                resposta.Erro(18456, 14, "Login failed for user '" + usuarioLogin + "'.");
                resposta.Fim(Resposta.Done, Resposta.DoneErro, 0, 0);
                return false;
            }

            string arquivo = null;
            // With no database in LOGIN7, an empty in-memory database named master is opened,
            // while SQL Server would open the login's default database.
            if (nomeBanco.Length == 0)
            {
                nomeBanco = "master";
            }
            else
            {
                arquivo = Directory.GetFiles(pasta, "*.db").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), nomeBanco, StringComparison.OrdinalIgnoreCase));
                if (arquivo == null)
                {
                    resposta.Erro(4060, 11, "Cannot open database \"" + nomeBanco + "\" requested by the login. The login failed.");
                    resposta.Fim(Resposta.Done, Resposta.DoneErro, 0, 0);
                    return false;
                }
            }

            banco = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = arquivo ?? ":memory:", Mode = arquivo == null ? SqliteOpenMode.Memory : SqliteOpenMode.ReadWrite, Pooling = false }.ToString());
            banco.Open();
            using (var comando = banco.CreateCommand())
            {
                // sys.databases is an ordinary table here, refilled from the .db files only when a
                // query names it, not SQL Server's catalog view.
                comando.CommandText = "attach database ':memory:' as sys; create table sys.databases (name text, state_desc text);";
                comando.ExecuteNonQuery();
            }

            resposta.EnvChange(1, nomeBanco, "master");
            resposta.EnvChangeColacao();
            resposta.EnvChange(2, "us_english", "");
            // The packet size is always 4096, ignoring what the client asks for in LOGIN7, unlike
            // SQL Server, which can agree to a different size.
            resposta.EnvChange(4, TamanhoPacote.ToString(), TamanhoPacote.ToString());
            resposta.LoginAck();
            resposta.Fim(Resposta.Done, 0, 0, 0);
            return true;
        }

        /// <summary>Posicao logo apos o ALL_HEADERS que abre lotes e RPCs.</summary>
        static int PularCabecalhos(byte[] dados) => BitConverter.ToInt32(dados, 0);

        void ExecutarRpc(byte[] dados, Resposta resposta)
        {
            var r = new BinaryReader(new MemoryStream(dados, PularCabecalhos(dados), dados.Length - PularCabecalhos(dados)), Encoding.Unicode);
            ushort tamanhoNome = r.ReadUInt16();
            string procedimento = tamanhoNome == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "") : Encoding.Unicode.GetString(r.ReadBytes(tamanhoNome * 2));
            r.ReadUInt16();

            var valores = new List<(string, object)>();
            try
            {
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    string nome = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                    r.ReadByte();
                    valores.Add((nome, Resposta.LerParametro(r)));
                }
                // Only sp_executesql is run; SQL Server would execute any named procedure.
                if (!string.Equals(procedimento, "sp_executesql", StringComparison.OrdinalIgnoreCase) || valores.Count == 0)
                {
                    throw new NotSupportedException("O stand-in so executa sp_executesql, nao '" + procedimento + "'.");
                }
            }
            catch (Exception ex) when (ex is NotSupportedException || ex is EndOfStreamException)
            {
                resposta.Erro(50000, 16, ex.Message);
                resposta.Fim(Resposta.DoneProc, Resposta.DoneErro, 0, 0);
                return;
            }

            // sp_executesql: o comando, a declaracao dos parametros e os parametros com nome
            var parametros = valores.Skip(2).Select(v => new SqliteParameter(v.Item1, v.Item2 ?? DBNull.Value)).ToList();
            Executar((string)valores[0].Item2, parametros, resposta, true);
        }

        /// <summary>
        /// Roda o comando no SQLite e devolve cada resultado inteiro, ou o erro do SQLite.
        /// </summary>
        void Executar(string sql, List<SqliteParameter> parametros, Resposta resposta, bool rpc)
        {
            var resultados = new List<(string[], List<object[]>)>();
            int afetadas;
            try
            {
                if (sql.IndexOf("sys.databases", StringComparison.OrdinalIgnoreCase) >= 0) AtualizarBancos();

                using (var comando = banco.CreateCommand())
                {
                    // Apart from N'' literals and select top, T-SQL goes to SQLite unchanged, so
                    // syntax that SQLite lacks fails here though SQL Server accepts it.
                    comando.CommandText = Traduzir(sql);
                    comando.Parameters.AddRange(parametros);
                    using (var leitor = comando.ExecuteReader())
                    {
                        do
                        {
                            if (leitor.FieldCount == 0) continue;
                            var nomes = Enumerable.Range(0, leitor.FieldCount).Select(leitor.GetName).ToArray();
                            var linhas = new List<object[]>();
                            while (leitor.Read())
                            {
                                var linha = new object[leitor.FieldCount];
                                leitor.GetValues(linha);
                                linhas.Add(linha);
                            }
                            resultados.Add((nomes, linhas));
                        }
                        while (leitor.NextResult());
                        afetadas = leitor.RecordsAffected;
                    }
                }
            }
            catch (Exception ex) when (ex is SqliteException || ex is InvalidOperationException)
            {
                // Every SQLite error is reported as number 50000, severity 16, with SQLite's text,
                // not the number and message SQL Server would give.
                resposta.Erro(50000, 16, ex.Message);
                resposta.Fim(rpc ? Resposta.DoneProc : Resposta.Done, Resposta.DoneErro, 0, 0);
                return;
            }

            foreach (var (nomes, linhas) in resultados)
            {
                resposta.Resultado(nomes, linhas);
                resposta.Fim(rpc ? Resposta.DoneEmProc : Resposta.Done, Resposta.DoneMais | Resposta.DoneContagem, 0xC1, linhas.Count);
            }
            if (rpc) resposta.RetornoProc(0);
            resposta.Fim(rpc ? Resposta.DoneProc : Resposta.Done, afetadas >= 0 ? Resposta.DoneContagem : (ushort)0, 0, Math.Max(afetadas, 0));
        }

        /// <summary>sys.databases: uma linha ONLINE por arquivo .db da pasta.</summary>
        void AtualizarBancos()
        {
            using (var comando = banco.CreateCommand())
            {
                comando.CommandText = "delete from sys.databases";
                comando.ExecuteNonQuery();
                comando.CommandText = "insert into sys.databases (name, state_desc) values (@nome, 'ONLINE')";
                var nome = comando.Parameters.Add("@nome", SqliteType.Text);
                foreach (string arquivo in Directory.GetFiles(pasta, "*.db"))
                {
                    nome.Value = Path.GetFileNameWithoutExtension(arquivo);
                    comando.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Traduz o T-SQL que a biblioteca usa e o SQLite nao entende: N'...' e select top N.
        /// O resto vai como esta.
        /// </summary>
        static string Traduzir(string sql)
        {
            sql = Regex.Replace(sql, @"(?<![\w'])[Nn]'", "'");
            Match top = Regex.Match(sql, @"\bselect\s+top\s*\(?\s*(\d+)\s*\)?\s", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = sql.Remove(top.Index, top.Length).Insert(top.Index, "select ").TrimEnd().TrimEnd(';') + " limit " + top.Groups[1].Value;
            }
            return sql;
        }
    }
}
