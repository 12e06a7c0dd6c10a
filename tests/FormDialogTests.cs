/*
 * Drives Form_Dialog through its buttons: the last constructor text is the box's initial value,
 * confirming sets _OK and _Text, and empty text is refused unless allowed.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using zalviMex;

public class FormDialogTests
{
    /// <summary>
    /// Each dialog is expected to hold exactly one TextBox, since Single throws otherwise.
    /// </summary>
    static TextBox Caixa(Form f) => f.Controls.OfType<TextBox>().Single();

    [Fact]
    public void ConfirmaTextoDigitado()
    {
        var dialogo = new Form_Dialog("CPF", "Informe o CPF", false, "000");
        string inicial = null;
        Janelas.QuandoAbrir<Form_Dialog>(f =>
        {
            inicial = Caixa(f).Text;
            Caixa(f).Text = "529.982.247-25";
            f.btnConfirmar.PerformClick();
        });

        dialogo.ShowDialog();

        Assert.Equal("000", inicial);
        Assert.True(dialogo._OK);
        Assert.Equal("529.982.247-25", dialogo._Text);
        Assert.Equal("CPF", dialogo.Text);
    }

    [Fact]
    public void TextoVazioSoComPermiteTextNull()
    {
        var exige = new Form_Dialog("Nome", "Informe", 600);
        bool ficouAberto = false;
        Janelas.QuandoAbrir<Form_Dialog>(f =>
        {
            // Confirming empty text keeps the dialog open, and cancelling then leaves _OK false
            // and _Text empty.
            f.btnConfirmar.PerformClick();
            ficouAberto = f.Visible;
            f.btnCancelar.PerformClick();
        });
        exige.ShowDialog();

        Assert.True(ficouAberto);
        Assert.False(exige._OK);
        Assert.Equal("", exige._Text);
        Assert.Equal(600, exige.Width);

        // The fourth argument true lets empty text be confirmed.
        var permite = new Form_Dialog("Nome", "Informe", 600, true);
        Janelas.QuandoAbrir<Form_Dialog>(f => f.btnConfirmar.PerformClick());
        permite.ShowDialog();

        Assert.True(permite._OK);
        Assert.Equal("", permite._Text);
    }
}
