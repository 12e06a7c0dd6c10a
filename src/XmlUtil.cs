namespace zalviMex
{
    public class XmlUtil
    {
        /// <summary>
        /// Verifica se o texto é nulo, vazio ou contém apenas espaços
        /// </summary>
        public static bool IsNullOrWhiteSpace(string texto)
        {
            return string.IsNullOrWhiteSpace(texto);
        }
    }
}
