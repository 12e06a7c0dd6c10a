using System.Windows.Forms;
using System.Collections;
namespace zalviMex
{
    /// <summary>
    /// Elemento de combo com descrição, codigo e nome
    /// </summary>
    public class ComboElem
    {
        /// <summary>
        /// campo que exibi no combo
        /// </summary>
        private string _valor;
        /// <summary>
        /// campo codigo E inteiro
        /// </summary>
        private int _Codigo;
        /// <summary>
        /// nome se for vendedor ou cliente
        /// </summary>
        private string _nome;
        /// <summary>
        /// Popula combo com codigo, descriçao e nome
        /// </summary>
        /// <param name="valor"> campo que exibi no combo</param>
        /// <param name="codigo">campo codigo E inteiro</param>
        /// <param name="nome"> nome se for vendedor ou cliente</param>
        public ComboElem(string valor, int codigo, string nome)
        {
            // Element type for the ArrayList that PopulaCombo binds. Display and value come from
            // Valor and Codigo.
            Valor = valor;
            Codigo = codigo;
            Nome = nome;

        }
        /// <summary>
        /// Popula combo Com Descriçao e codigo
        /// </summary>
        /// <param name="valor">campo que exibi no combo</param>
        /// <param name="codigo">campo codigo E inteiro</param>
        public ComboElem(string valor, int codigo)
        {
            // Nome stays null with this constructor.
            Valor = valor;
            Codigo = codigo;

        }
        /// <summary>
        /// nome campo que exibi no combo
        /// </summary>
        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }
        /// <summary>
        /// campo codigo E inteiro
        /// </summary>
        public int Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }
        /// <summary>
        /// nome se for vendedor ou cliente
        /// </summary>
        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        /// <summary>
        /// popula o combobox ou exibi no combo 
        /// </summary>
        /// <param name="nomeCombo">nome do combo a ser exibido aprezentando a descrição e codigo</param>
        /// <param name="display">Descrição (deve ser string)</param>
        /// <param name="value">Codigo (deve ser inteiro) </param>
        /// <param name="limpaDados">Limpa os itens já existentes no combo</param>
        public static void PopulaCombo(ComboBox nomeCombo, string display, int value, bool limpaDados = false)
        {
            // Unless limpaDados is set, the new item is appended to the current ArrayList source.
            // A DataSource of any other type is replaced by a fresh list.
            ArrayList aLista = new ArrayList();
            if (!limpaDados)
                aLista = nomeCombo.DataSource as ArrayList ?? new ArrayList();
            else
                aLista.Clear();


            aLista.Add(new ComboElem(display, value));
            // Clearing first makes the combo rebind. Assigning the same list instance again would
            // not refresh the shown items.
            nomeCombo.DataSource = null;

            nomeCombo.DataSource = aLista;

            // These names must keep resolving to the Valor and Codigo properties for display and
            // SelectedValue to work.
            nomeCombo.DisplayMember = "valor";
            nomeCombo.ValueMember = "codigo";

        }
    }

}
