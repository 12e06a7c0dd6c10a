/*
 * Checks null fallbacks and text conversions: IsNull returns the value or a fallback, with zero or
 * empty as the default fallback, and the parse helpers return zero or the default DateTime on bad
 * text.
 */
using System;
using Xunit;
using zalviMex;

public class ConverteTests
{
    [Fact]
    public void IsNullDevolveOValorOuOSubstituto()
    {
        Assert.Equal(0, Converte.IsNull((int?)null));
        Assert.Equal(9, Converte.IsNull((int?)null, 9));
        Assert.Equal(5, Converte.IsNull((int?)5, 9));
        Assert.Equal((short)7, Converte.IsNull((short?)null, (short)7));
        Assert.Equal((short)3, Converte.IsNull((short?)3));
        Assert.Equal(1.5m, Converte.IsNull((decimal?)null, 1.5m));
        Assert.Equal(2.5m, Converte.IsNull((decimal?)2.5m));
        Assert.Equal("", Converte.IsNull((string)null));
        Assert.Equal("abc", Converte.IsNull("abc", "x"));
    }

    [Fact]
    public void ConversoesDeTexto()
    {
        // PastaTemporaria also sets the pt-BR culture, which the comma decimal and the day-first
        // date below rely on.
        using (new PastaTemporaria())
        {
            Assert.Equal(123, Converte.ParaInt32("123"));
            Assert.Equal(0, Converte.ParaInt32("abc"));
            // Bad text gives 0, but a number outside the Int32 range throws OverflowException
            // instead.
            Assert.Throws<OverflowException>(() => Converte.ParaInt32("99999999999"));
            Assert.Equal((short)-12, Converte.ParaInt16("-12"));
            Assert.Equal((short)0, Converte.ParaInt16("x"));
            Assert.Throws<OverflowException>(() => Converte.ParaInt16("40000"));
            Assert.Equal(new DateTime(2024, 3, 25), Converte.ParaDateTime("25/03/2024"));
            Assert.Equal(new DateTime(), Converte.ParaDateTime("ontem"));
            Assert.Equal(1234.56m, Converte.ParaDecimal("1234,56"));
            Assert.Equal(0m, Converte.ParaDecimal("dez"));
            Assert.Equal("Março", Converte.MesExtenso(3));
            Assert.Equal("Dezembro", Converte.MesExtenso(12));
            // Months outside 1 to 12 give "Inválido".
            Assert.Equal("Inválido", Converte.MesExtenso(13));
        }
    }
}
