/*
 * Checks text and number formatting under pt-BR, where the comma is the decimal separator and the
 * dot groups thousands.
 */
using Xunit;
using zalviMex;

public class FormatTests
{
    [Fact]
    public void FormataTextosENumeros()
    {
        using (new PastaTemporaria())
        {
            Assert.Equal("João Da Silva", Format.WordCaptalize("joão da SILVA"));
            // The currency sign and thousands dots are dropped and the decimal comma becomes a
            // dot; text that is not a number gives "0".
            Assert.Equal("1234.56", Format.FormatNumeroForSQL("R$ 1.234,56"));
            Assert.Equal("0", Format.FormatNumeroForSQL("abc"));
            Assert.Equal("1234,56", Format.FormatNumeroForDecimal("1,234.56"));
            Assert.Equal("0", Format.FormatNumeroForDecimal(""));
            Assert.Equal("11.222.333/0001-81", Format.FormatCNPJ("11222333000181"));
            // Short inputs are zero-padded on the left: ten CPF digits gain one leading zero, and
            // seven CEP digits likewise.
            Assert.Equal("052.998.224-72", Format.FormatCPF("5299822472"));
            Assert.Equal("01.310-100", Format.FormatCEP("1310100"));
            Assert.Equal("00042", Format.FormatZeros("42", 5));
            Assert.Equal("(11) 9876-5432", Format.Mascara("1198765432", "(00) 0000-0000"));
            Assert.Equal(1234.56m, Format.FormatDecimal("1.234,56"));
            Assert.Equal(0m, Format.FormatDecimal("texto"));
            Assert.Equal("1.234,50", Format.FormatDecimalToString("1234,5"));
            // Input with a dot decimal is read as well, and N3 gives three decimals.
            Assert.Equal("1.234,500", Format.FormatDecimalToString("1234.5", "N3"));
            Assert.Equal("1198765432", Format.ApenasNumeros("(11) 9876-5432"));
            Assert.Equal("", Format.ApenasNumeros(null));
        }
    }
}
