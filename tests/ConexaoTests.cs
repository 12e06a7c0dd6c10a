/*
 * Checks the connection file confgConexao.xml in the current folder, which holds one entry per
 * solution name. SalvaArquivoConexao_MSQL writes or replaces an entry, AbrirArquivoConexao_MSQL
 * builds an SQL Server connection string from it, and the array form returns the stored fields,
 * with the password not in plain text. Form_Conexao edits an entry: Iniciar opens it for a list of
 * names, and only a confirmed dialog with both server and database writes anything.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using zalviMex;

public class ConexaoTests
{
    [Fact]
    public void SalvaELeArquivoDeConexao()
    {
        using (var pasta = new PastaTemporaria())
        {
            Assert.False(Conexao.VerificaArquivoConexao("Loja01"));
            // With no file, the string form returns empty and the array form five null slots.
            Assert.Equal("", Conexao.AbrirArquivoConexao_MSQL("Loja01"));
            Assert.Equal(new string[5], Conexao.AbrirArquivoConexao_MSQL_ToArray("Loja01"));

            Conexao.SalvaArquivoConexao_MSQL("Loja01", "SRV", "sa", "segredo", "Base", "3");

            Assert.True(File.Exists("confgConexao.xml"));
            Assert.True(Conexao.VerificaArquivoConexao("Loja01"));
            Assert.False(Conexao.VerificaArquivoConexao("Loja02"));
            Assert.Equal("Data Source=SRV;Initial Catalog=Base;Persist Security Info=True;User ID=sa;Password=segredo",
                Conexao.AbrirArquivoConexao_MSQL("Loja01"));
            string[] dados = Conexao.AbrirArquivoConexao_MSQL_ToArray("Loja01");
            Assert.Equal(new[] { "SRV", "sa", "Base", "3" }, new[] { dados[0], dados[1], dados[3], dados[4] });
            // The array keeps the password in its stored, encoded form, while the connection
            // string above shows it decoded.
            Assert.NotEqual("segredo", dados[2]);
        }
    }

    [Fact]
    public void SalvarDeNovoAtualizaSoASolucao()
    {
        using (var pasta = new PastaTemporaria())
        {
            Conexao.SalvaArquivoConexao_MSQL("Loja01", "SRV1", "sa", "um", "Base1");
            Conexao.SalvaArquivoConexao_MSQL("Loja02", "SRV2", "sa", "dois", "Base2");
            Conexao.SalvaArquivoConexao_MSQL("Loja01", "SRV3", "adm", "tres", "Base3", "7");

            // Saving Loja01 again replaces its entry instead of adding one, so only two entries
            // remain and Loja02 is untouched.
            Assert.Equal(2, File.ReadAllText("confgConexao.xml").Split(new[] { "<Solucao>" }, 0).Length - 1);
            Assert.Equal("Data Source=SRV3;Initial Catalog=Base3;Persist Security Info=True;User ID=adm;Password=tres",
                Conexao.AbrirArquivoConexao_MSQL("Loja01"));
            Assert.Equal("7", Conexao.AbrirArquivoConexao_MSQL_ToArray("Loja01")[4]);
            Assert.Equal("Data Source=SRV2;Initial Catalog=Base2;Persist Security Info=True;User ID=sa;Password=dois",
                Conexao.AbrirArquivoConexao_MSQL("Loja02"));
        }
    }

    [Fact]
    public void IniciarConfirmadoSalvaASolucaoEscolhida()
    {
        using (var pasta = new PastaTemporaria())
        {
            Conexao.SalvaArquivoConexao_MSQL("Loja02", "Antigo", "sa", "x", "BaseAntiga", "5");
            string servidorLido = null, senhaLida = null;
            Janelas.QuandoAbrir<Form_Conexao>(f =>
            {
                ((ComboBox)f.Controls["cmbSolucao"]).SelectedIndex = 1;
                servidorLido = f.Controls["txtServidor"].Text;
                senhaLida = f.Controls["txtSenha"].Text;
                f.Controls["txtServidor"].Text = "SRV";
                f.Controls["txtUsuario"].Text = "sa";
                f.Controls["txtSenha"].Text = "s3nh@";
                f.Controls["txtBanco"].Text = "Base";
                f.btnConfirmar.PerformClick();
            });

            Conexao.Iniciar(new List<string> { "Loja01", "Loja02" });

            Assert.Equal("Antigo", servidorLido);
            Assert.Equal("", senhaLida);
            // Only the chosen name is saved; the other name in the list gets no entry.
            Assert.False(Conexao.VerificaArquivoConexao("Loja01"));
            Assert.Equal("Data Source=SRV;Initial Catalog=Base;Persist Security Info=True;User ID=sa;Password=s3nh@",
                Conexao.AbrirArquivoConexao_MSQL("Loja02"));
            // The fifth stored field, which the form does not fill, keeps its earlier value after
            // the form saves.
            Assert.Equal("5", Conexao.AbrirArquivoConexao_MSQL_ToArray("Loja02")[4]);
        }
    }

    [Fact]
    public void FormConexaoSemServidorFicaAbertoECancelarNaoSalva()
    {
        using (var pasta = new PastaTemporaria())
        {
            bool abertoSemServidor = false, abertoSemBanco = false;
            string foco = null;
            Janelas.QuandoAbrir<Form_Conexao>(f =>
            {
                f.Controls["txtBanco"].Text = "Base";
                // Confirming with no server keeps the dialog open.
                f.btnConfirmar.PerformClick();
                abertoSemServidor = f.Visible;
                f.Controls["txtServidor"].Text = "SRV";
                f.Controls["txtBanco"].Text = "";
                f.btnConfirmar.PerformClick();
                abertoSemBanco = f.Visible;
                // After a missing database, focus is moved to that field.
                foco = f.ActiveControl?.Name;
                f.btnCancelar.PerformClick();
            });

            var form = new Form_Conexao(new List<string> { "Loja01" });
            form.ShowDialog();

            Assert.True(abertoSemServidor);
            Assert.True(abertoSemBanco);
            Assert.Equal("txtBanco", foco);
            Assert.False(form.Retorno_Form_Conexao);
            Assert.False(File.Exists("confgConexao.xml"));
        }
    }

    [Fact]
    public void IniciarCanceladoComEscNaoSalva()
    {
        using (var pasta = new PastaTemporaria())
        {
            // Cancelling from Iniciar is wrapped in ComSaida, the helper for code that calls
            // Application.Exit.
            Janelas.ComSaida(() =>
            {
                Janelas.QuandoAbrir<Form_Conexao>(f =>
                {
                    f.Controls["txtServidor"].Text = "SRV";
                    f.Controls["txtBanco"].Text = "Base";
                    // CancelButton is the form's Esc button, and pressing it discards the typed
                    // values.
                    f.CancelButton.PerformClick();
                });

                Conexao.Iniciar(new List<string> { "Loja01" });
            });

            Assert.False(File.Exists("confgConexao.xml"));
        }
    }
}
