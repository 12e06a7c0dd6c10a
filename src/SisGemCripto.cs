using System;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace zalviMex
{
    /// <summary>
    /// MD5 hashing and a reversible character-shift cipher. The decrypt flags and key must match
    /// the ones used to encrypt.
    /// </summary>
    public class Criptografia
    {
        /// <summary>
        /// Método que executa a criptografia md5
        /// </summary>
        /// <param name="textoClaro">Texto que será criptografado</param>
        /// <returns>Texto criptografado</returns>
        public static string GeraMD5Hash(string textoClaro)
        {
            // Encoding.ASCII turns every non-ASCII character into '?', so texts that differ only
            // in accented letters hash the same.
            MD5 md5Hash = MD5.Create();
            // COnverte a input em um array de bytes e compute seu valor
            byte[] data = md5Hash.ComputeHash(Encoding.ASCII.GetBytes(textoClaro));
            // Cria um StringBuilder para colecionar os bytes e criar uma string
            StringBuilder sBuilder = new StringBuilder();
            // Faz um loop para cada um dos byte do hash e formata a string(X2)
            for (int i = 0; i < data.Length; i++)
            {
                // Two upper-case hex digits per byte, so the 16-byte hash becomes 32 characters.
                sBuilder.Append(data[i].ToString("X2"));
            }

            // retorna o texto criptografado
            return sBuilder.ToString();
        }

        /// <summary>
        /// Método que executa a criptografia própria do sistema
        /// </summary>
        /// <param name="textoClaro">Texto que será criptografado</param>
        /// <param name="senhaCriptografica">Palavra chave de criptografia</param>
        /// <param name="extendeTamanhoSenha">gera uma palavra chave com o mesmo tamanho do texto que será criptografado</param>
        /// <param name="incluiEmbaralhamento">embaralha o texto para tornar mais robusta a criptografia</param>
        public static string EncriptBRANEVAN(string textoClaro, string senhaCriptografica = "SENHA_PADRAO", bool extendeTamanhoSenha = true, bool incluiEmbaralhamento = true)
        {
            string textoCre = "";
            string textoCifrado = "";
            string embaralhamento="";
            // Empty input returns "" with no random wrapping.
            if (textoClaro.Length > 0)
            {
                // The position shift applies only to the first 30 characters.
                int qtdCaracteres = (textoClaro.Length > 30) ? 30 : textoClaro.Length;
                int ret = 0;


                if (extendeTamanhoSenha == true)
                {
                    //estende a palavra chave conforme o tamanho do texto que será criptografado
                    while (!(senhaCriptografica.Length > textoClaro.Length))
                    {

                        // Doubles until strictly longer than the text, then trims to its length.
                        // Key "AB" with a 5-character text becomes "ABABABAB", then "ABABA".
                        senhaCriptografica += senhaCriptografica;
                    }
                    // ajusta o tamanho da palavra chave o tamnho do texto que será criptografado
                    senhaCriptografica = senhaCriptografica.Substring(0, textoClaro.Length);
                }

                // faz a criptografia com base na tabela asci conforme o codigo asci de cada caracter s
                // soma com posiçao 2 do texto original e o caracter de sua posição
                for (int x = 0; x < qtdCaracteres; x++)
                {
                    // Adds 2 plus the position: 'A' (65) becomes 67 at position 0 and 68 at
                    // position 1.
                    ret = Strings.Asc(textoClaro[x]) + 2 + x;
                    textoCre += Strings.Chr(ret);
                }
                // os caracteres depois do trigésimo seguem sem o primeiro deslocamento
                textoCre += textoClaro.Substring(qtdCaracteres);
                // efetua a segunda criptografia com base na criptografica gerada anteriormente e informada como parametro
                // ?soma o codigo asci dos caracteres da segunda tabela e da senha criptografica
                for (int x = 0; x < textoClaro.Length; x++)
                {
                    // Without key extension, positions past the end of the key get no second
                    // shift. The decrypt step mirrors this.
                    ret = Strings.Asc(textoCre[x]) + ((x >= senhaCriptografica.Length) ? 0 : Strings.Asc(senhaCriptografica[x]));
                    textoCifrado += Strings.Chr(ret);
                }

                if (incluiEmbaralhamento == true)
                {
                    // embaralhamento da criptografia para tornar o dado mais robusto, quebrando a criptografia
                    int embaralhamentoAux = 0;
                    int embaralhamentoCaracter = 0;
                    // Six random codes in 100..199, each different from the one before it. The
                    // output is 6 characters longer than the input and differs between calls.
                    for (int x = 0; x < 6; x++)
                    {
                        do
                        {
                            Random r = new Random();
                            embaralhamentoCaracter = r.Next(100, 200);
                        }
                        while (embaralhamentoAux == embaralhamentoCaracter);

                        embaralhamento = embaralhamento + (Strings.Chr(embaralhamentoCaracter));
                        embaralhamentoAux = embaralhamentoCaracter;
                    }
                    // embaralha a criptografia
                    textoCifrado = embaralhamento.Substring(3) + textoCifrado + embaralhamento.Substring(0, 3);

                }
            }

            return textoCifrado;
        }

        /// <summary>
        /// Método que descriptografa textos criptografados pelo método EncriptBRANEVAN
        /// </summary>
        /// <param name="textoCifrado">Texto para descriptografar</param>
        /// <param name="senhaCriptografica">Palavra chave de criptografia</param>
        /// <param name="extendeTamanhoSenha">gera uma palavra chave com o mesmo tamanho do texto que será criptografado</param>
        /// <param name="incluiEmbaralhamento">embaralha o texto para tornar mais robusta a criptografia</param>
        public static string DecriptBRANEVAN(string textoCifrado, string senhaCriptografica = "SENHA_PADRAO", bool extendeTamanhoSenha = true, bool incluiEmbaralhamento = true)
        {
            string textoCre = "";
            string textoClaro = "";

            if (textoCifrado.Length > 0)
            {
                try
                {
                    // desfaz o embaralhamento
                    if (incluiEmbaralhamento == true)
                    {
                        // Drops the 3 leading and 3 trailing wrapper characters. Input shorter
                        // than 6 throws and ends in the catch below.
                        textoCifrado = textoCifrado.Substring(3);
                        textoCifrado = textoCifrado.Substring(0, textoCifrado.Length - 3);
                    }

                    if (extendeTamanhoSenha == true)
                    {
                        //estende a palavra chave conforme o tamanho do texto que será criptografado
                        while (!(senhaCriptografica.Length > textoCifrado.Length))
                        {

                            // The unwrapped text is as long as the plain text, so the extended key
                            // matches the one used to encrypt.
                            senhaCriptografica += senhaCriptografica;

                        }
                        // ajusta o tamanho da palavra chave o tamnho do texto que será criptografado
                        senhaCriptografica = senhaCriptografica.Substring(0, textoCifrado.Length);
                    }

                    int qtdCaracteres = (textoCifrado.Length > 30) ? 30 : textoCifrado.Length;

                    int ret = 0;


                    // desfaz a criptografia de dois caracteres de criptografia para cada caracter original.
                    for (int x = 0; x < qtdCaracteres; x++)
                    {
                        // Subtracts 2 plus the position from the first 30 codes. The key is
                        // subtracted in the loop that follows.
                        ret = Strings.Asc(textoCifrado[x]) - 2 - x;
                        textoCre += Strings.Chr(ret);
                    }
                    textoCre += textoCifrado.Substring(qtdCaracteres);


                    for (int x = 0; x < textoCifrado.Length; x++)
                    {
                        ret = Strings.Asc(textoCre[x]) - ((x >= senhaCriptografica.Length) ? 0 : Strings.Asc(senhaCriptografica[x]));
                        textoClaro += Strings.Chr(ret);
                    }
                }
                catch (Exception ex)
                {
                    // On any failure the error is shown and "" is returned.
                    MessageBox.Show("Erro ao executar descriptografia!\n\r" + ex.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // o texto cifrado não é devolvido como se fosse o texto claro
                    textoClaro = "";
                }
            }

            return textoClaro;

        }

    }

    /// <summary>
    /// Second cipher built on TabelaAsciiClarion. A "D" prefix makes every loop index 1-based.
    /// </summary>
    public class CriptografiaSisgem
    {
        /// <summary>
        /// Realiza a Decriptografica dos dados 
        /// </summary>
        /// <param name="campo"> Campo ou conteudo a ser criptografado</param>
        public static string DesCriptografa(string campo)
        {
            // Null or empty input returns "".
            if (!String.IsNullOrEmpty(campo))
            {
                string auxCpo = "CHAVE_SISGEM"; //global conteudo
                int x = 0, aux = 0, lenErrado = 0;
                int valor = 0;
                lenErrado = campo.Length - 6;
                // Drops the six leading characters added by Criptografa. A non-empty input under 6
                // characters throws here.
                campo = campo.Substring(6, lenErrado);
                if (lenErrado > 30)
                {
                    aux = 30;

                }
                else
                {
                    aux = lenErrado;
                }

                x = 0;
                campo = "D" + campo;
                while (x < aux)
                {
                    x++;
                    // Adds 2 plus the position, undoing the subtraction in Criptografa over the
                    // same first 30 positions.
                    valor = val(campo[x]);
                    valor = valor + 2;
                    valor = valor + x;
                    campo = SubstituiNaPosicao(campo, x, chr(valor));

                }
                x = 0;
                auxCpo = "D" + auxCpo;
                while (x < lenErrado)
                {
                    x++;
                    valor = val(campo.Substring(x, 1).ToCharArray()[0]);
                    try
                    {
                        char a = auxCpo.Substring(x, 1).ToCharArray()[0];
                        valor = valor - val(a);
                    }
                    catch
                    {
                        // Positions past the end of the key use 32 in place of a key character,
                        // matching Criptografa.
                        valor = valor - 32;
                    }

                    campo = SubstituiNaPosicao(campo, x, chr(valor));

                }

                // Removes the "D" added above.
                campo = campo.Substring(1, campo.Length - 1);
                return campo;
            }
            else
                return "";

        }

        /// <summary>
        /// Realiza a Criptografia dos dados
        /// </summary>
        /// <param name="campo">Campo a ser Criptografado</param>
        /// <returns>Retorna o conteudo criptografado</returns>
        public static string Criptografa(string campo)
        {
            if (String.IsNullOrEmpty(campo))
            {
                // Null is treated as empty, so the result is still five random characters followed
                // by "D".
                campo = "";
            }
            string pCPO = "CHAVE_SISGEM";
            
            int x = 0, aux = 0, lenErrado = 0;
            int valor = 0;
            lenErrado = campo.Length;
            if (lenErrado > 30)
            {
                aux = 30;

            }
            else
            {
                aux = lenErrado;
            }

            x = 0;
            campo = "D" + campo;
            while (x < aux)
            {
                x++;
                // Subtracts 2 plus the position over the first 30 characters. The "D" at index 0
                // is never touched.
                valor = val(campo.Substring(x, 1).ToCharArray()[0]) - 2 - x;

                campo = SubstituiNaPosicao(campo, x, chr(valor));

            }
            x = 0;
            pCPO = "D" + pCPO; //pCPO = conteudo global
            char ch;

            while (x < lenErrado)
            {
                x++;
                valor = val(campo.Substring(x, 1).ToCharArray()[0]);
                try
                {
                    ch = pCPO.Substring(x, 1).ToCharArray()[0];
                    valor = valor + val(ch);
                }
                catch
                {
                    // Past the end of the key, 32 is added, as DesCriptografa subtracts.
                    valor = valor + 32;
                }

                campo = SubstituiNaPosicao(campo, x, chr(valor));

            }

            Random rnd = new Random();
            int DadosAleatorios;
            for (int i = 0; i < 6; i++)
            {
                DadosAleatorios = rnd.Next(100, 200);
                campo = chr(DadosAleatorios) + campo;
            }

            // After six random characters are prepended, dropping one leaves five random
            // characters, the "D" marker, then the cipher. DesCriptografa's Substring(6) removes
            // exactly those six.
            campo = campo.Substring(1, campo.Length - 1);
            return campo;

        }

        /// <summary>
        /// Both directions map through the same TabelaAsciiClarion so the codes round-trip.
        /// </summary>
        private static int val(char chr) { return TabelaAsciiClarion.Val(chr); }
        private static char chr(int asc) { return TabelaAsciiClarion.Chr(asc); }

        /// <summary>
        /// Substitui caracteres no texto
        /// </summary>
        /// <param name="texto">Texto original</param>
        /// <param name="possicao">Posição que será substituido</param>
        /// <param name="conteudo">conteudo que será inserido</param>
        public static string SubstituiNaPosicao(string texto, int possicao, char conteudo)
        {
            // Returns a copy with one character swapped, keeping the length. An out-of-range
            // position returns the text unchanged.
            string auxiliar = "";
            for (int x = 0; x < texto.Length; x++)
            {
                if (x == possicao)
                    auxiliar += conteudo.ToString();
                else
                    auxiliar += Convert.ToString(texto[x]);
            }
            return auxiliar;
        }
    }
}
