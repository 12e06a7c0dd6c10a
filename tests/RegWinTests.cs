/*
 * Checks integer storage under a new current-user key: writing before RegKeyVerifica has no
 * effect, and after it a written value reads back.
 */
using System;
using Microsoft.Win32;
using Xunit;
using zalviMex;

public class RegWinTests
{
    [Fact]
    public void GravaECarregaValorDoUsuario()
    {
        string chave = @"Software\zalviMexTeste\" + Guid.NewGuid().ToString("N");
        try
        {
            RegWin.RegKeyGravaInt(chave, 5);
            Assert.Equal(0, RegWin.RegKeyCarrega(chave));

            RegWin.RegKeyVerifica(chave);
            Assert.Equal(0, RegWin.RegKeyCarrega(chave));
            RegWin.RegKeyGravaInt(chave, 42);
            RegWin.RegKeyVerifica(chave);
            Assert.Equal(42, RegWin.RegKeyCarrega(chave));
        }
        finally
        {
            // The whole parent key is removed, even when an assertion fails.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\zalviMexTeste", false);
        }
    }
}
