/*
 * Checks that PopulaCombo appends text and value pairs to a combo, and that passing true clears
 * the list before adding.
 */
using System.Windows.Forms;
using Xunit;
using zalviMex;

public class ComboElemTests
{
    [Fact]
    public void PopulaComboAcumulaOuLimpa()
    {
        using (var form = new Form())
        {
            var combo = new ComboBox();
            form.Controls.Add(combo);
            // The combo sits on a shown form so it has a handle and a binding context before
            // SelectedValue is read.
            form.Show();

            ComboElem.PopulaCombo(combo, "Dinheiro", 1);
            ComboElem.PopulaCombo(combo, "Cartão", 2);
            Assert.Equal(2, combo.Items.Count);
            combo.SelectedIndex = 1;
            Assert.Equal("Cartão", combo.Text);
            Assert.Equal(2, combo.SelectedValue);

            ComboElem.PopulaCombo(combo, "Cheque", 3, true);
            Assert.Single(combo.Items);
            Assert.Equal("Cheque", combo.GetItemText(combo.Items[0]));
        }
    }
}
