/*
 * Checks that EvitaEjection strips quotes, comment dashes, semicolons, DROP, TABLE and char(...)
 * wrappers, while the spaces around them remain.
 */
using Xunit;
using zalviMex;

public class SqlEjectionTests
{
    [Fact]
    public void EvitaEjectionTiraComandosESinais()
    {
        Assert.Equal("joao or 1=1  ", SqlEjection.EvitaEjection("joao' or 1=1 -- "));
        Assert.Equal("x   clientes", SqlEjection.EvitaEjection("x; Drop TABLE clientes"));
        Assert.Equal("nome", SqlEjection.EvitaEjection("char(nome)"));
        // Words that only contain a keyword, such as "table" inside "portable", stay intact.
        Assert.Equal("Richard atualizou a mesa portable", SqlEjection.EvitaEjection("Richard atualizou a mesa portable"));
    }
}
