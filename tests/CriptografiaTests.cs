/*
 * Checks the hash and the two reversible text ciphers: MD5 as uppercase hex, EncriptBRANEVAN with
 * a key, and CriptografiaSisgem, whose output is six characters longer than its input.
 */
using Xunit;
using zalviMex;

public class CriptografiaTests
{
    [Fact]
    public void GeraMD5Hash()
    {
        Assert.Equal("E10ADC3949BA59ABBE56E057F20F883E", Criptografia.GeraMD5Hash("123456"));
    }

    [Fact]
    public void EncriptEDecriptBRANEVAN()
    {
        string cifrado = Criptografia.EncriptBRANEVAN("Senha@2024", "CHAVE");
        // By default the cipher is randomized, so two encryptions of the same text with the same
        // key differ.
        Assert.NotEqual(cifrado, Criptografia.EncriptBRANEVAN("Senha@2024", "CHAVE"));
        Assert.Equal(16, cifrado.Length);
        Assert.Equal("Senha@2024", Criptografia.DecriptBRANEVAN(cifrado, "CHAVE"));
        // A different key does not give back the original text.
        Assert.NotEqual("Senha@2024", Criptografia.DecriptBRANEVAN(cifrado, "OUTRA"));

        // With these two flags the output repeats for the same input and key.
        string semEmbaralhar = Criptografia.EncriptBRANEVAN("abc", "K", true, false);
        Assert.Equal(semEmbaralhar, Criptografia.EncriptBRANEVAN("abc", "K", true, false));
        Assert.Equal("abc", Criptografia.DecriptBRANEVAN(semEmbaralhar, "K", true, false));

        string longo = "Uma senha com bem mais de trinta caracteres";
        Assert.Equal(longo, Criptografia.DecriptBRANEVAN(Criptografia.EncriptBRANEVAN(longo, "CHAVE"), "CHAVE"));

        Assert.Equal("", Criptografia.EncriptBRANEVAN(""));
        Assert.Equal("", Criptografia.DecriptBRANEVAN(""));
    }

    [Fact]
    public void DecriptDeTextoCurtoAvisaEDevolveVazio()
    {
        var mensagem = Janelas.FechaMessageBox();
        // Text too short to decrypt shows an error box and returns empty; the box is closed by the
        // handler set up just above.
        Assert.Equal("", Criptografia.DecriptBRANEVAN("ab"));
        Assert.Contains("Erro ao executar descriptografia!", mensagem());
    }

    [Fact]
    public void CriptografaEDesCriptografaSisgem()
    {
        string cifrado = CriptografiaSisgem.Criptografa("Senha.Sisgem 2024");
        Assert.Equal("Senha.Sisgem 2024".Length + 6, cifrado.Length);
        Assert.Equal("Senha.Sisgem 2024", CriptografiaSisgem.DesCriptografa(cifrado));
        Assert.Equal("", CriptografiaSisgem.DesCriptografa(""));
        // Null encrypts to something that decrypts to empty.
        Assert.Equal("", CriptografiaSisgem.DesCriptografa(CriptografiaSisgem.Criptografa(null)));

        Assert.Equal("aXc", CriptografiaSisgem.SubstituiNaPosicao("abc", 1, 'X'));
        // A position past the end leaves the text as it was.
        Assert.Equal("abc", CriptografiaSisgem.SubstituiNaPosicao("abc", 5, 'X'));
    }
}
