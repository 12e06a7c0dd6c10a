using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace zalviMex
{
    /// <summary>
    /// Starts external processes. One overload launches and returns; the other runs the program to
    /// completion.
    /// </summary>
    public class ExecutarPrograma
    {
        /// <summary>
        /// Executa programa
        /// </summary>
        /// <param name="ExecutavelPath">Caminho do arquivo .exe ou um ponteiro</param>
        /// <param name="VerificaExistencia">Caso seja true irá verificar se realmente existe o arquivo caso seja false a função não efetua a verificação</param>
        /// <param name="Argumentos">Argumentos que serão passados na execução do programa</param>
       public static void ExecutaPrograma(string ExecutavelPath, bool VerificaExistencia = true, string Argumentos = null)
        {
            // Verifica se realmente o caminho existe
            if (!VerificaExistencia || File.Exists(ExecutavelPath))
            {
                // Seta as informações de inicialização do processo
                ProcessStartInfo proc = new ProcessStartInfo(ExecutavelPath);
                // Seta a pasta de trabalho do arquivo que será executado
                proc.WorkingDirectory = Path.GetDirectoryName(ExecutavelPath);
                // Seta os parametros de inicialização
                proc.Arguments = Argumentos;
                // Inicia o processo
                Process.Start(proc)?.Dispose();
            }
            else
            {
                // Reached only when the existence check is on and the file is missing. No
                // exception is thrown, so the caller gets no signal.
                MessageBox.Show("Não foi possível localizar o executavel!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Executa programa
        /// </summary>
        /// <param name="ExecutavelPath">Caminho do arquivo .exe ou um ponteiro</param>
        /// <param name="Argumentos">Argumentos que serão passados na execução do programa</param>
        public static void ExecutaPrograma(string ExecutavelPath, string Argumentos = null)
        {
            Process p = new Process();
            p.StartInfo.FileName = ExecutavelPath;
            p.StartInfo.Arguments = Argumentos;
            // Redirection requires UseShellExecute false, so FileName must be an executable rather
            // than a document.
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.Start();

            // Reading to the end before waiting keeps the child from blocking on a full pipe. This
            // call returns only when the child closes its output.
            string output = p.StandardOutput.ReadToEnd();

            // O programa pode fechar a saída pouco antes de terminar: só é encerrado o que continua rodando
            if (!p.WaitForExit(5000))
            {
                try
                {
                    p.Kill();
                }
                catch (System.InvalidOperationException)
                {
                    // terminou entre a espera e o Kill
                }
            }
            // Releases the process handle. It does not stop the process.
            p.Close();
        }
    }
}
