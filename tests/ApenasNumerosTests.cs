/*
 * Checks the digit filters: the string form of SoNumeros keeps only digits, and each key-press
 * filter is driven through fresh KeyPressEventArgs, where a Handled result means the key is
 * rejected.
 */
using System.Windows.Forms;
using Xunit;
using zalviMex;

public class ApenasNumerosTests
{
    static bool Bloqueia(KeyPressEventHandler filtro, char tecla)
    {
        var e = new KeyPressEventArgs(tecla);
        // The sender is null here, so only the event args reach the filter.
        filtro(null, e);
        return e.Handled;
    }

    [Fact]
    public void FiltrosDeTeclaEDigitos()
    {
        Assert.Equal("12345", ApenasNumeros.SoNumeros("a1-2.3b45"));

        Assert.False(Bloqueia(ApenasNumeros.SoNumeros, '7'));
        Assert.False(Bloqueia(ApenasNumeros.SoNumeros, '\b'));
        Assert.True(Bloqueia(ApenasNumeros.SoNumeros, 'a'));
        Assert.True(Bloqueia(ApenasNumeros.SoNumeros, ','));

        // NumerosDecimais accepts the comma but rejects the dot, while SoNumerosDecimais below
        // accepts both.
        Assert.False(Bloqueia(ApenasNumeros.NumerosDecimais, ','));
        Assert.False(Bloqueia(ApenasNumeros.NumerosDecimais, '3'));
        Assert.True(Bloqueia(ApenasNumeros.NumerosDecimais, '.'));
        Assert.True(Bloqueia(ApenasNumeros.NumerosDecimais, 'x'));

        Assert.False(Bloqueia(ApenasNumeros.SoNumerosDecimais, '.'));
        Assert.False(Bloqueia(ApenasNumeros.SoNumerosDecimais, ','));
        Assert.True(Bloqueia(ApenasNumeros.SoNumerosDecimais, 'x'));
    }
}
