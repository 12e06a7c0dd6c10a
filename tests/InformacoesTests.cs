/*
 * Checks assembly details and the single-instance guard, with oAssemblyEXE pointed at the test
 * assembly before any call.
 */
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;
using zalviMex;

public class InformacoesTests
{
    [Fact]
    public void InformacoesDoAssemblyEInstanciaUnica()
    {
        Assembly assembly = typeof(InformacoesTests).Assembly;
        Informacoes.oAssemblyEXE = assembly;

        Assert.Equal(assembly.GetName().Version.ToString(), Informacoes.Versao());
        Assert.Equal("zalviMex.Tests", Informacoes.NomeAplicacao());
        Assert.Contains("Product: zalviMex.Tests", Informacoes.AssemblyInformation());
        Assert.Contains("Title: zalviMex.Tests", Informacoes.AssemblyInformation());
        Assert.True(Directory.Exists(Informacoes.PastaExecutavel()));

        Mutex primeira = null, segunda = null;
        // The first call creates the mutex and returns false; a second call returns true, leaves
        // its mutex null and shows a warning.
        Assert.False(Informacoes.AppExecutando(ref primeira));
        Assert.NotNull(primeira);

        var mensagem = Janelas.FechaMessageBox();
        Assert.True(Informacoes.AppExecutando(ref segunda));
        Assert.Null(segunda);
        Assert.Contains("Somente uma instância do zalviMex.Tests pode ser executada!", mensagem());
        // Closing the first mutex releases it for later runs.
        primeira.Close();
    }
}
