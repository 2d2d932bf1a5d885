/*
 * Runs the client access classes against an ApiServer hosted in the test process. ServidorApi is
 * one xunit class fixture shared by every test in ServiceClientTests, so accounts saved by one
 * test stay on the server for the others. Tests save, read and delete accounts through the
 * BrickControl client, and send an object through BusinessCall and read it back. They also check
 * that an empty or blank URL ends in UriFormatException.
 */
using System;
using System.Net;
using System.Net.Sockets;
using BusinessCallServer;
using VelvoRia.Core.CRM;
using VelvoRia.Utils;
using Xunit;
using Zalvovex.WcfBusinessLogicClientAccess;

namespace ZalvovexWcfBusinessLogicClientAc.Tests
{
    /// <summary>The API stand-in, started in this process on a free localhost port; its URL is the API setting.</summary>
    public class ServidorApi : IDisposable
    {
        public readonly string Url;
        private readonly ApiServer servidor;

        public ServidorApi()
        {
            // Port 0 lets the system pick a free loopback port. The port is read from the bound
            // endpoint and then released so ApiServer can bind it.
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            Url = "http://localhost:" + ((IPEndPoint)libre.LocalEndpoint).Port + "/";
            libre.Stop();
            servidor = new ApiServer(Url);
            servidor.Start();
        }

        public void Dispose() { servidor.Dispose(); }
    }

    public class ServiceClientTests : IClassFixture<ServidorApi>
    {
        private readonly ServidorApi api;

        public ServiceClientTests(ServidorApi api) { this.api = api; }

        [Fact]
        public void BrickControlGuardaLeeYBorraCuentas()
        {
            ServiceClientBrickControl cliente = ServiceAccess.BrickControlService(api.Url);

            BusinessResult guardado = cliente.AccountsSave(new CrmCuentas { Nombre = "Acme S.L." }, "clave");
            // The key the server returned identifies the account for the later get and delete.
            string id = guardado.PrimaryKey[0].Value;
            Assert.Equal("Acme S.L.", cliente.AccountsGet(id, "clave").Objects[0].Nombre);

            Assert.True(cliente.AccountsDelete(id, "clave").IsSuccess);
            // Reading a deleted id reports IsSuccess false.
            Assert.False(cliente.AccountsGet(id, "clave").IsSuccess);
        }

        [Fact]
        public void BusinessCallEnviaElObjetoAlServidor()
        {
            // The account is saved by entity name and action through the generic call. Reading
            // code "41" through the other client shows both clients reach the same server.
            ServiceAccess.BusinessCallService(api.Url).BusinessCall("Account", "Save", new CrmCuentas { Codigo = 41, Nombre = "Beta" });

            BusinessReadResult<CrmCuentas> leido = ServiceAccess.BrickControlService(api.Url).AccountsGet("41", "clave");
            Assert.Equal("Beta", leido.Objects[0].Nombre);
        }

        [Theory]
        [InlineData("")]
        [InlineData(" ")]
        public void BusinessCallSinUrlNoConstruyeLaPeticion(string url)
        {
            // The construction and the call are both inside the lambda, so the test passes
            // whichever of them throws.
            Assert.Throws<UriFormatException>(() => new ServiceClientBusinessCall(url).BusinessCall("Account", "Save", new CrmCuentas()));
        }
    }
}
