using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace zalviMex
{
    public partial class Form_Conexao : Form
    {
        /// <summary>
        /// Configura a conexao de uma solucao e a salva em confgConexao.xml. Apos o ShowDialog o
        /// chamador le Retorno_Form_Conexao: true somente quando a conexao foi salva.
        /// </summary>
        public Form_Conexao(List<string> Solucoes)
        {
            InitializeComponent();

            cmbSolucao.Items.AddRange(Solucoes.ToArray());

            if (cmbSolucao.Items.Count > 0)
            {
                cmbSolucao.SelectedIndex = 0;
            }
        }

        public bool Retorno_Form_Conexao = false;

        private void cmbSolucao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A senha volta criptografada do arquivo, por isso a caixa da senha fica vazia.
            string[] conexao = Conexao.AbrirArquivoConexao_MSQL_ToArray(cmbSolucao.Text);

            txtServidor.Text = conexao[0];
            txtUsuario.Text  = conexao[1];
            txtSenha.Text    = "";
            txtBanco.Text    = conexao[3];
            txtEmpTerm.Text  = conexao[4];
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // Sem servidor ou banco de dados o dialogo continua aberto, com o foco na caixa vazia.
            if (txtServidor.Text.Length == 0)
            {
                txtServidor.Focus();
            }
            else if (txtBanco.Text.Length == 0)
            {
                txtBanco.Focus();
            }
            else
            {
                Conexao.SalvaArquivoConexao_MSQL(cmbSolucao.Text, txtServidor.Text, txtUsuario.Text, txtSenha.Text, txtBanco.Text, txtEmpTerm.Text);
                Retorno_Form_Conexao = true;

                this.Close();
            }
        }
    }
}
