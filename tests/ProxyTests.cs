/*
 * Checks that SetProxy builds an http proxy address from host and port, adding credentials only
 * when a non-blank user is given.
 */
using System;
using System.Net;
using Xunit;
using zalviMex;

public class ProxyTests
{
    [Fact]
    public void SetProxyComESemCredenciais()
    {
        IWebProxy comUsuario = Proxy.SetProxy("proxy.empresa.local", "joao", "segredo", 3128);
        Assert.Equal(new Uri("http://proxy.empresa.local:3128"), ((WebProxy)comUsuario).Address);
        NetworkCredential credencial = comUsuario.Credentials.GetCredential(new Uri("http://x"), "Basic");
        Assert.Equal("joao", credencial.UserName);
        Assert.Equal("segredo", credencial.Password);

        // A blank user, even whitespace only, means no credentials.
        Assert.Null(Proxy.SetProxy("proxy.empresa.local", " ", "", 3128).Credentials);
    }
}
