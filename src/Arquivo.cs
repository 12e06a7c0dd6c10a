using System;
using System.Text;
using System.IO;

namespace zalviMex
{
    /// <summary>
    /// Static file helpers. The waiting overloads poll in a tight loop with no pause between
    /// checks.
    /// </summary>
    public class Arquivo
    {
        /// <summary>
        /// Verifica se um arquivo está aberto
        /// </summary>
        /// <param name="filePath">Caminho do arquivo</param>
        /// <returns>Verdadeiro se o arquivo está aberto, falso se não</returns>
        public static Boolean IsFileOpen(String filePath)
        {
            Boolean result = false;
            try
            {
                // abre sem criar: um arquivo que ainda não existe não está aberto
                FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Write);
                fs.Close();
            }
            catch (FileNotFoundException)
            {
            }
            catch (IOException)
            {
                // Any other IOException, such as a sharing violation while another process holds
                // the file, is reported as "open".
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Verifica se um arquivo está aberto
        /// </summary>
        /// <param name="caminho">Caminho do arquivo</param>
        /// <param name="segundos">Tempo no qual irá tentar novamente acesso ao arquivo</param>
        /// <returns>true se o arquivo continua aberto após o tempo informado, false se não</returns>
        public static Boolean IsFileOpen(string caminho, int segundos)
        {
            var parada = DateTime.Now.AddSeconds(segundos);
            // Rechecks with no pause until the file is free or the deadline passes. Returns true
            // only if the file is still held after the deadline.
            while (IsFileOpen(caminho) == true)
            {
                if (DateTime.Now > parada)
                {
                    return true;
                }

            }
            return false;
        }

        public static void GravaLinhaArquivo(string caminho, string linha)
        {
            System.IO.StreamWriter objWriter;
            // The false flag overwrites the file, so it ends up holding just this line and a
            // newline.
            objWriter = new System.IO.StreamWriter(caminho, false);
            objWriter.WriteLine(linha);
            objWriter.Close();

        }
        public static string LerArquivo(string caminho)
        {

            System.IO.StreamReader objReader;
            string retorno;
            // Always decodes as UTF-8 and reads the whole file into memory.
            objReader = new System.IO.StreamReader(caminho, System.Text.Encoding.UTF8);
            retorno = objReader.ReadToEnd();
            objReader.Close();
            return retorno;
        }

        /// <summary>
        /// Funçao que verifica se existe arquivo.
        /// </summary>
        /// <param name="filepath">caminho do arquivo de saída</param>
        /// <param name="segundos">tempo em que irá aguardar o arquivo ser criado</param>
        public static bool FileExists(string filepath, int segundos = 0)
        {
            var parada = DateTime.Now.AddSeconds(segundos);
            // Polls without sleeping. With segundos 0 a missing file makes it return false almost
            // at once.
            while (File.Exists(filepath) == false)
            {
                if (DateTime.Now > parada)
                {
                    return false;
                }

            }
            return true;
        }

    }
}
