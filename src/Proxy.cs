using System;
using System.Net;

namespace zalviMex
{
    public class Proxy
    {
        /// <summary>
        /// Define o Proxy a partir do WindowsCredentials (Servidor de Rede)
        /// </summary>
        /// <param name="servidor">Endereço do Servidor</param>
        /// <param name="usuario">Usuario de Acesso</param>
        /// <param name="senha">Senha de Acesso</param>
        /// <param name="porta">Porta do Servidor</param>
        /// <returns>Objeto IWebProxy</returns>
        public static IWebProxy SetProxy(string servidor, string usuario, string senha, int porta)
        {
            //Cria o objeto de credencias para o Proxy
            NetworkCredential credencials = new NetworkCredential(usuario, senha);
            //Instancia o objeto do proxt e informa o servidor e porta
            IWebProxy proxy = new WebProxy(servidor, porta);
            //Verifica se tem credencias
            if (!string.IsNullOrEmpty(usuario.Trim()) && usuario.Trim().Length > 0)
            {
                //Informa as credencias no proxy
                proxy.Credentials = credencials;
            }

            return proxy;
        }
    }
}
