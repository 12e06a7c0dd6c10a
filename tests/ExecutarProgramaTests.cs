/*
 * Runs /bin/sh through both ExecutaPrograma overloads and checks the files the shell writes in a
 * temporary folder.
 */
using System.IO;
using Xunit;
using zalviMex;

public class ExecutarProgramaTests
{
    [Fact]
    public void ExecutaProgramaNasDuasFormas()
    {
        using (var pasta = new PastaTemporaria())
        {
            string aguardando = Path.Combine(pasta.Caminho, "aguardando.txt");
            ExecutarPrograma.ExecutaPrograma("/bin/sh", "-c \"echo ok > '" + aguardando + "'\"");
            Assert.Equal("ok\n", File.ReadAllText(aguardando));

            // fecha a saída e só termina depois: não é encerrado no meio
            string terminou = Path.Combine(pasta.Caminho, "terminou.txt");
            // The shell closes its output first, so the file existing right after the call shows
            // the call waited for the process to exit, not just for its output to close.
            ExecutarPrograma.ExecutaPrograma("/bin/sh", "-c \"exec >&-; sleep 0.2; echo fim > '" + terminou + "'\"");
            Assert.True(File.Exists(terminou));

            string iniciado = Path.Combine(pasta.Caminho, "iniciado.txt");
            ExecutarPrograma.ExecutaPrograma("/bin/sh", true, "-c \"echo ok > '" + iniciado + "'\"");
            // This overload may return before the child finishes, so the check polls through
            // FileExists with a wait argument of 60.
            Assert.True(Arquivo.FileExists(iniciado, 60));
        }
    }

    [Fact]
    public void ExecutavelInexistenteAvisa()
    {
        var mensagem = Janelas.FechaMessageBox();
        // A missing executable shows a message box instead of throwing.
        ExecutarPrograma.ExecutaPrograma("/nao/existe/programa", true, null);
        Assert.Contains("Não foi possível localizar o executavel!", mensagem());
    }
}
