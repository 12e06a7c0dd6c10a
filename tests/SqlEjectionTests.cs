using Xunit;
using zalviMex;

public class SqlEjectionTests
{
    [Fact]
    public void EvitaEjectionTiraComandosESinais()
    {
        Assert.Equal("JOAO OR 1=1 -- ", SqlEjection.EvitaEjection("joao' or 1=1 -- "));
        Assert.Equal("X   CLIENTES", SqlEjection.EvitaEjection("x; Drop TABLE clientes"));
        Assert.Equal("NOME", SqlEjection.EvitaEjection("char(nome)"));
    }
}
