/*
 * Exercises the file helpers inside a temporary current folder: writing a line replaces earlier
 * content, and IsFileOpen reports a file held by another stream that allows no sharing.
 */
using System;
using System.IO;
using Xunit;
using zalviMex;

public class ArquivoTests
{
    [Fact]
    public void GravaELeLinha()
    {
        using (var pasta = new PastaTemporaria())
        {
            Arquivo.GravaLinhaArquivo("saida.txt", "primeira");
            // The second write replaces the first, and the accented text must read back unchanged
            // with one trailing newline.
            Arquivo.GravaLinhaArquivo("saida.txt", "ação");
            Assert.Equal("ação" + Environment.NewLine, Arquivo.LerArquivo("saida.txt"));
            Assert.True(Arquivo.FileExists("saida.txt"));
            Assert.False(Arquivo.FileExists("falta.txt", 0));
        }
    }

    [Fact]
    public void ArquivoAbertoPorOutro()
    {
        using (var pasta = new PastaTemporaria())
        {
            File.WriteAllText("dados.txt", "x");
            // FileShare.None makes any other open of the file fail while this stream lives, which
            // IsFileOpen must detect in both forms.
            using (new FileStream("dados.txt", FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.True(Arquivo.IsFileOpen("dados.txt"));
                Assert.True(Arquivo.IsFileOpen("dados.txt", 0));
            }
            Assert.False(Arquivo.IsFileOpen("dados.txt"));
            Assert.False(Arquivo.IsFileOpen("dados.txt", 0));
        }
    }
}
