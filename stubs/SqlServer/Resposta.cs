// Parte do stand-in do SQL Server (veja Program.cs): escreve os tokens das respostas TDS e le
// os valores dos parametros de RPC.
using System.Text;

namespace SqlServer
{
    /// <summary>
    /// Tokens de uma resposta, na ordem em que sao escritos.
    /// </summary>
    sealed class Resposta
    {
        public const ushort DoneMais = 0x01, DoneErro = 0x02, DoneContagem = 0x10, DoneAtencao = 0x20;
        public const byte Done = 0xFD, DoneProc = 0xFE, DoneEmProc = 0xFF;

        // Latin1_General_CI_AS
        static readonly byte[] Colacao = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        readonly MemoryStream dados = new MemoryStream();
        readonly BinaryWriter w;

        public Resposta() { w = new BinaryWriter(dados, Encoding.Unicode); }

        public byte[] Bytes => dados.ToArray();

        public void Bruto(byte[] bytes) => w.Write(bytes);

        void BVarChar(BinaryWriter s, string texto) { s.Write((byte)texto.Length); s.Write(Encoding.Unicode.GetBytes(texto)); }

        /// <summary>Token com o comprimento de 2 bytes na frente do corpo.</summary>
        void ComComprimento(byte token, Action<BinaryWriter> corpo)
        {
            var m = new MemoryStream();
            corpo(new BinaryWriter(m));
            w.Write(token);
            w.Write((ushort)m.Length);
            w.Write(m.ToArray());
        }

        public void EnvChange(byte tipo, string novo, string antigo) =>
            ComComprimento(0xE3, s => { s.Write(tipo); BVarChar(s, novo); BVarChar(s, antigo); });

        public void EnvChangeColacao() =>
            ComComprimento(0xE3, s => { s.Write((byte)7); s.Write((byte)Colacao.Length); s.Write(Colacao); s.Write((byte)0); });

        public void LoginAck() => ComComprimento(0xAD, s =>
        {
            s.Write((byte)1);
            s.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(s, "Microsoft SQL Server");
            s.Write(new byte[] { 11, 0, 0, 0 });
        });

        public void Erro(int numero, byte classe, string mensagem) => ComComprimento(0xAA, s =>
        {
            s.Write(numero);
            s.Write((byte)1);
            s.Write(classe);
            s.Write((ushort)mensagem.Length);
            s.Write(Encoding.Unicode.GetBytes(mensagem));
            // The server name is fixed and the procedure name and line number are constant here,
            // unlike a real SQL Server, which fills in its own values.
            BVarChar(s, "stand-in");
            BVarChar(s, "");
            s.Write(1);
        });

        public void Fim(byte token, ushort status, ushort comando, long linhas)
        {
            w.Write(token);
            w.Write(status);
            w.Write(comando);
            w.Write(linhas);
        }

        public void RetornoProc(int valor) { w.Write((byte)0x79); w.Write(valor); }

        enum Tipo { Int, BigInt, Real, Texto, Binario }

        /// <summary>
        /// COLMETADATA e um ROW por linha. O tipo de cada coluna sai dos valores que ela tem:
        /// inteiro (int, ou bigint quando algum nao cabe), real, texto ou binario.
        /// </summary>
        public void Resultado(string[] nomes, List<object[]> linhas)
        {
            // Column types are inferred from the returned values, whereas SQL Server describes
            // each column by its declared type; a column with only NULLs or no rows becomes
            // nvarchar(4000) here.
            var tipos = new Tipo[nomes.Length];
            var longos = new bool[nomes.Length];
            for (int c = 0; c < nomes.Length; c++)
            {
                Tipo? tipo = null;
                foreach (object[] linha in linhas)
                {
                    Tipo deste;
                    switch (linha[c])
                    {
                        case long l: deste = l >= int.MinValue && l <= int.MaxValue ? Tipo.Int : Tipo.BigInt; break;
                        case double: deste = Tipo.Real; break;
                        case byte[] b: deste = Tipo.Binario; longos[c] |= b.Length > 8000; break;
                        case string t: deste = Tipo.Texto; longos[c] |= t.Length > 4000; break;
                        default: continue;
                    }
                    tipo = tipo == null || deste > tipo ? deste : tipo;
                }
                tipos[c] = tipo ?? Tipo.Texto;
            }

            w.Write((byte)0x81);
            w.Write((ushort)nomes.Length);
            for (int c = 0; c < nomes.Length; c++)
            {
                w.Write(0);
                // Every column is flagged nullable whatever the table declares, unlike SQL Server.
                w.Write((ushort)0x0001);
                switch (tipos[c])
                {
                    case Tipo.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                    case Tipo.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    case Tipo.Real: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case Tipo.Texto: w.Write((byte)0xE7); w.Write(longos[c] ? (ushort)0xFFFF : (ushort)8000); w.Write(Colacao); break;
                    case Tipo.Binario: w.Write((byte)0xA5); w.Write(longos[c] ? (ushort)0xFFFF : (ushort)8000); break;
                }
                BVarChar(w, nomes[c]);
            }

            foreach (object[] linha in linhas)
            {
                w.Write((byte)0xD1);
                for (int c = 0; c < nomes.Length; c++)
                {
                    object valor = linha[c] is DBNull ? null : linha[c];
                    switch (tipos[c])
                    {
                        case Tipo.Int:
                            if (valor == null) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToInt32(valor)); }
                            break;
                        case Tipo.BigInt:
                            if (valor == null) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToInt64(valor)); }
                            break;
                        case Tipo.Real:
                            if (valor == null) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(valor)); }
                            break;
                        case Tipo.Texto:
                            Variavel(valor == null ? null : Encoding.Unicode.GetBytes(Convert.ToString(valor, System.Globalization.CultureInfo.InvariantCulture)), longos[c]);
                            break;
                        case Tipo.Binario:
                            Variavel(valor as byte[] ?? (valor == null ? null : Encoding.UTF8.GetBytes(valor.ToString())), longos[c]);
                            break;
                    }
                }
            }
        }

        /// <summary>Valor de tamanho variavel: 2 bytes de comprimento, ou PLP quando (max).</summary>
        void Variavel(byte[] bytes, bool plp)
        {
            if (!plp)
            {
                w.Write(bytes == null ? (ushort)0xFFFF : (ushort)bytes.Length);
                if (bytes != null) w.Write(bytes);
            }
            else if (bytes == null)
            {
                w.Write(ulong.MaxValue);
            }
            else
            {
                w.Write((ulong)bytes.Length);
                w.Write(bytes.Length);
                w.Write(bytes);
                w.Write(0);
            }
        }

        /// <summary>
        /// Le o TYPE_INFO e o valor de um parametro de RPC, como valor que o SQLite aceita.
        /// </summary>
        public static object LerParametro(BinaryReader r)
        {
            byte tipo = r.ReadByte();
            byte n;
            switch (tipo)
            {
                case 0x26: // INTN
                    r.ReadByte();
                    n = r.ReadByte();
                    return n switch { 0 => null, 1 => (long)r.ReadByte(), 2 => (long)r.ReadInt16(), 4 => (long)r.ReadInt32(), _ => r.ReadInt64() };
                case 0x68: // BITN
                    r.ReadByte();
                    return r.ReadByte() == 0 ? null : (long)r.ReadByte();
                case 0x6D: // FLTN
                    r.ReadByte();
                    n = r.ReadByte();
                    return n == 0 ? null : n == 4 ? (double)r.ReadSingle() : r.ReadDouble();
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                    r.ReadBytes(2);
                    byte escala = r.ReadByte();
                    n = r.ReadByte();
                    if (n == 0) return null;
                    bool negativo = r.ReadByte() == 0;
                    byte[] b = r.ReadBytes(n - 1);
                    Array.Resize(ref b, 16);
                    // DECIMAL and NUMERIC parameters become double here, whereas SQL Server keeps
                    // them as exact decimals.
                    return (double)new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), negativo, escala);
                case 0x6F: // DATETIMN
                    r.ReadByte();
                    n = r.ReadByte();
                    if (n == 0) return null;
                    if (n == 4) return new DateTime(1900, 1, 1).AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16());
                    return new DateTime(1900, 1, 1).AddDays(r.ReadInt32()).AddMilliseconds(r.ReadUInt32() * 10 / 3.0);
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                case 0xA7: // VARCHAR
                case 0xAF: // CHAR
                    ushort maximo = r.ReadUInt16();
                    r.ReadBytes(5);
                    byte[] texto = maximo == 0xFFFF ? LerPlp(r) : LerCurto(r);
                    if (texto == null) return null;
                    return (tipo == 0xE7 || tipo == 0xEF ? Encoding.Unicode : Encoding.Latin1).GetString(texto);
                case 0x63: // NTEXT
                    r.ReadInt32();
                    r.ReadBytes(5);
                    int tamanho = r.ReadInt32();
                    return tamanho < 0 ? null : Encoding.Unicode.GetString(r.ReadBytes(tamanho));
                case 0xA5: // VARBINARY
                case 0xAD: // BINARY
                    return r.ReadUInt16() == 0xFFFF ? LerPlp(r) : LerCurto(r);
                default:
                    // Parameter types not listed above fail here with NotSupportedException,
                    // though SQL Server accepts them.
                    throw new NotSupportedException("Tipo de parametro 0x" + tipo.ToString("X2") + " nao suportado pelo stand-in.");
            }
        }

        static byte[] LerCurto(BinaryReader r)
        {
            ushort tamanho = r.ReadUInt16();
            return tamanho == 0xFFFF ? null : r.ReadBytes(tamanho);
        }

        static byte[] LerPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue) return null;
            var m = new MemoryStream();
            for (uint parte = r.ReadUInt32(); parte > 0; parte = r.ReadUInt32())
            {
                m.Write(r.ReadBytes((int)parte));
            }
            return m.ToArray();
        }
    }
}
