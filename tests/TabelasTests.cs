/*
 * Checks both character tables in both directions, including what each returns for characters and
 * codes outside its range.
 */
using Xunit;
using zalviMex;

public class TabelasTests
{
    [Fact]
    public void AscEChr()
    {
        Assert.Equal(65, TabelaAcsii.Asc('A'));
        Assert.Equal(233, TabelaAcsii.Asc('é'));
        Assert.Equal(128, TabelaAcsii.Asc('€'));
        Assert.Equal(34, TabelaAcsii.Asc('"'));
        Assert.Equal(39, TabelaAcsii.Asc('\''));
        // A space and a character absent from the table both map to 0, so a result of 0 does not
        // identify a single character.
        Assert.Equal(0, TabelaAcsii.Asc(' '));
        Assert.Equal(0, TabelaAcsii.Asc('Ω'));
        Assert.Equal('€', TabelaAcsii.Chr(128));
        Assert.Equal('é', TabelaAcsii.Chr(233));
        Assert.Equal('"', TabelaAcsii.Chr(34));
        Assert.Equal('\'', TabelaAcsii.Chr(39));
        // Codes outside the table, such as 8364 or -1, give a space.
        Assert.Equal(' ', TabelaAcsii.Chr(8364));
        Assert.Equal(' ', TabelaAcsii.Chr(-1));
    }

    [Fact]
    public void ValEChrClarion()
    {
        Assert.Equal(65, TabelaAsciiClarion.Val('A'));
        Assert.Equal(130, TabelaAsciiClarion.Val('‚'));
        Assert.Equal(1, TabelaAsciiClarion.Val((char)0));
        Assert.Equal(1, TabelaAsciiClarion.Val('Ω'));
        Assert.Equal('‚', TabelaAsciiClarion.Chr(130));
        // The codes -1 and 300 land on 255 and 44 (','), which are 256 away. Code 0 gives char 2,
        // and unknown characters give 1.
        Assert.Equal((char)255, TabelaAsciiClarion.Chr(-1));
        Assert.Equal(',', TabelaAsciiClarion.Chr(300));
        Assert.Equal((char)2, TabelaAsciiClarion.Chr(0));
    }
}
