/*
 * Binds the combo's SelectedValue to the nomeFk column of bdsDoBind, while its item list comes
 * from bdsOrigemDosDados, showing Descricao and using nomePk as the value.
 */
using System.Windows.Forms;

namespace zalviMex
{
    public class BindaComboBox
    {
   
        private void bindaComboBox(ComboBox combo, BindingSource bdsDoBind, BindingSource bdsOrigemDosDados, string nomeFk, string nomePk)
        {
            combo.DataBindings.Clear();
            combo.DataBindings.Add(new Binding("SelectedValue", bdsDoBind, nomeFk, true));
            combo.DataSource = bdsOrigemDosDados;
            combo.DisplayMember = "Descricao";
            combo.ValueMember = nomePk;
        }

    }
}
