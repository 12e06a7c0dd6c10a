/*
 * A fixed-size modal prompt showing a caption and one text box; after it closes, the caller reads
 * _OK and _Text, which change only when Confirmar accepts the input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace zalviMex
{
    public partial class Form_Dialog : Form
    {
        public Form_Dialog(string Titulo, string Text, bool PermiteTextNull = false, string TextDefalt = "")
        {
            InitializeComponent();

            this.Text = Titulo;

            label1.Text = Text;

            textBox1.Text = TextDefalt;

            MinimumSize = Size;
            MaximumSize = Size;

            this.PermiteTextNull = PermiteTextNull;
        }


        public Form_Dialog(string Titulo, string Text, int Width, bool PermiteTextNull = false, string TextDefalt = "")
        {
            InitializeComponent();

            this.Text = Titulo;

            label1.Text = Text;

            textBox1.Text = TextDefalt;

            // Only the width changes; the height keeps its designer value, and the next two lines
            // lock this size.
            Size = new Size(Width, this.Height);

            MinimumSize = Size;
            MaximumSize = Size;

            this.PermiteTextNull = PermiteTextNull;
        }



        public string _Text = "";
        public bool _OK = false;

        bool PermiteTextNull = false;

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Closing here leaves _OK false and _Text empty, and the Esc key reaches this handler
            // through CancelButton.
            this.Close();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // Empty text is refused unless PermiteTextNull is set: focus returns to the box and
            // the dialog stays open, while a single space has length 1 and passes.
            if (PermiteTextNull == false && textBox1.Text.Length == 0)
            {
                textBox1.Focus();
            }
            else
            {
                _Text = textBox1.Text;
                _OK   = true ;

                this.Close();
            }
        }

    }
}
