/*
 * Checks e-mail list validation and the CNPJ and CPF check digits, including the formatting each
 * one accepts.
 */
using Xunit;
using zalviMex;

public class ValidarTests
{
    [Fact]
    public void Email()
    {
        Assert.True(Validar.Email("a@b.com;c@d.com.br"));
        Assert.True(Validar.Email("nome.sobrenome@[10.0.0.1]"));
        // Every address in a semicolon-separated list must be valid, and an empty entry fails the
        // whole list.
        Assert.False(Validar.Email("a@b.com;errado"));
        Assert.False(Validar.Email("a@b.com;;errado"));
        Assert.False(Validar.Email(" "));
        Assert.False(Validar.Email(null));
    }

    [Fact]
    public void CNPJ()
    {
        Assert.True(Validar.CNPJ("11222333000181"));
        Assert.False(Validar.CNPJ("11222333000182"));
        // Only the bare 14 digits are accepted, so punctuation makes the check fail.
        Assert.False(Validar.CNPJ("11.222.333/0001-81"));
        Assert.False(Validar.CNPJ(""));
    }

    [Fact]
    public void CPF()
    {
        Assert.True(Validar.CPF("529.982.247-25"));
        Assert.True(Validar.CPF("52998224725"));
        Assert.False(Validar.CPF("529.982.247-24"));
        Assert.False(Validar.CPF("529.982.247-15"));
        Assert.False(Validar.CPF("111.111.111-11"));
        // The check digits of this number compute correctly (0, then 9), so the rejection cannot
        // come from the check digits.
        Assert.False(Validar.CPF("123.456.789-09"));
        Assert.False(Validar.CPF("5299822472"));
    }
}
