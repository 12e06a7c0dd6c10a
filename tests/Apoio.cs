using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Os testes trocam a pasta atual e abrem dialogos: um de cada vez.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Pasta temporaria nova como pasta atual, onde a biblioteca le e grava seus arquivos.
/// </summary>
public sealed class PastaTemporaria : IDisposable
{
    readonly string anterior = Environment.CurrentDirectory;
    public readonly string Caminho = Path.Combine(Path.GetTempPath(), "zalviMex-" + Guid.NewGuid().ToString("N"));

    public PastaTemporaria()
    {
        Directory.CreateDirectory(Caminho);
        Environment.CurrentDirectory = Caminho;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = anterior;
        Directory.Delete(Caminho, true);
    }
}

/// <summary>
/// Age sobre o proximo dialogo aberto, de dentro do laco de mensagens do ShowDialog.
/// </summary>
public static class Janelas
{
    public static void QuandoAbrir<T>(Action<T> acao, Func<T, bool> filtro = null) where T : Form
    {
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (filtro == null || filtro(f)));
            if (form == null) return;
            timer.Stop();
            timer.Dispose();
            try { acao(form); }
            catch { form.Close(); throw; }
        };
        timer.Start();
    }

    /// <summary>Fecha a MessageBox que o codigo abrir, e devolve o texto dela.</summary>
    public static Func<string> FechaMessageBox()
    {
        string texto = null;
        QuandoAbrir<Form>(f =>
        {
            // o Mono desenha o texto da mensagem: ele fica num campo da MessageBox
            texto = f.Text + "|" + string.Join("|", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(c => c.FieldType == typeof(string)).Select(c => c.GetValue(f)));
            f.Close();
        }, f => f.GetType().Name.Contains("MessageBox"));
        return () => texto;
    }

    /// <summary>
    /// Roda o que chama Application.Exit e descarta o pedido de saida que o Mono deixa na fila,
    /// onde encerraria os proximos dialogos.
    /// </summary>
    public static void ComSaida(Action acao)
    {
        try { acao(); }
        finally { Application.DoEvents(); }
    }
}
