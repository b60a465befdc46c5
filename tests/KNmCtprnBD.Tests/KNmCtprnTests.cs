namespace KNmCtprnBD.Tests
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using KNmCtprnBD;
    using Xunit;

    // Cada prueba abre el servicio de KNmCtprnWCF en 127.0.0.1 y usa un KNmCtprn como lo haría un cliente COM.
    public class KNmCtprnTests : IDisposable
    {
        string direccion;
        ServiceHost host;
        KNmCtprn kactus = new KNmCtprn();

        public KNmCtprnTests()
        {
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            direccion = "127.0.0.1:" + ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            host = KNmCtprnWCF.Program.Abrir(direccion);
            kactus.Set_Appserver(direccion, "KNmCtprnWCF");
        }

        public void Dispose()
        {
            kactus.Dispose();
            host.Close();
        }

        int Entrar(string usuario, out object dataOut, out string txtError)
        {
            return kactus.ProgramLogin(new object[] { usuario, "clave" }, out dataOut, out txtError);
        }

        void Entrar()
        {
            object dataOut;
            string txtError;
            Assert.Equal(0, Entrar("ana", out dataOut, out txtError));
        }

        object GetRecords(string proveedor, ref object parametros, out int recsOut)
        {
            object ownerData = null;
            return kactus.AS_GetRecords(proveedor, -1, out recsOut, 0, "SELECT 1", ref parametros, ref ownerData);
        }

        [Fact]
        public void ProgramLogin_DevuelveElUsuarioOElError()
        {
            object dataOut;
            string txtError;
            Assert.Equal(1, Entrar("", out dataOut, out txtError));
            Assert.Equal("Usuario no especificado", txtError);
            Assert.Equal(0, Entrar("ana", out dataOut, out txtError));
            Assert.Equal(new object[] { "ana" }, (object[])dataOut);
        }

        [Fact]
        public void AS_GetRecords_EnviaLosParametrosComoArreglo()
        {
            Entrar();
            int recsOut;
            object parametros = DBNull.Value;
            Assert.Equal("dsp|SELECT 1||ana", GetRecords("dsp", ref parametros, out recsOut));
            Assert.Equal(1, recsOut);
            Assert.Equal("", parametros);
            parametros = new object[] { "a", 2 };
            Assert.Equal("dsp|SELECT 1|a,2|ana", GetRecords("dsp", ref parametros, out recsOut));
            Assert.Equal(2, recsOut);
            Assert.Equal("", parametros);
        }

        [Fact]
        public void AS_ApplyUpdates_DevuelveDBNullSiElServidorDevuelveNull()
        {
            int errores;
            object ownerData = null;
            Assert.Equal(DBNull.Value, kactus.AS_ApplyUpdates("dsp", "delta", -1, out errores, ref ownerData));
            Assert.Equal(0, errores);
        }

        [Fact]
        public void OtrasLlamadasDeIAppServer_LleganAlServidor()
        {
            Entrar();
            Assert.Equal("dsp|", kactus.AS_DataRequest("dsp", DBNull.Value));
            Assert.Equal("dsp|a,b", kactus.AS_DataRequest("dsp", new object[] { "a", "b" }));
            object ownerData = "dueño";
            Assert.Equal("prm|dueño", kactus.AS_GetParams("prm", ref ownerData));
            Assert.Equal("fila|x|2", kactus.AS_RowRequest("fila", "x", 2, ref ownerData));
            Assert.Equal("dsp,prm,fila", kactus.AS_GetProviderNames());
            object parametros = "p";
            kactus.AS_Execute("dsp", "DELETE", ref parametros, ref ownerData);
            Assert.Equal("DELETE|p|ana", parametros);
        }

        [Fact]
        public void LlamadasDeKactus_LleganAlServidor()
        {
            Entrar();
            object dataOut;
            Assert.Equal(1, kactus.Generic(DBNull.Value, out dataOut));
            Assert.Equal(new object[] { "ana", "" }, (object[])dataOut);
            Assert.Equal(2, kactus.Generic(new object[] { "a", "b" }, out dataOut));
            Assert.Equal(new object[] { "ana", "a,b" }, (object[])dataOut);
            Assert.InRange(kactus.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            kactus.ActualizarSalidas("NM001");
            Assert.Equal(3, kactus.GenerarRMT(new object[] { 1, 2, 3 }));
            kactus.AsignaEmpresa(new object[] { "E01" });
            kactus.BuscarPathProgramaArreglo(new object[] { "NM001" }, "x=1", "A", "ana", out dataOut);
            Assert.Equal(new object[] { "E01/A/ana/NM001?x=1" }, (object[])dataOut);
            string stError;
            Assert.Equal(0, kactus.EjecutarSQL(new object[] { "SELECT 1" }, out dataOut, out stError));
            Assert.Equal(new object[] { "ana", "E01", "SELECT 1" }, (object[])dataOut);
        }

        [Fact]
        public void ConexionCaida_SeReconectaYEntraDeNuevo()
        {
            Entrar();
            host.Close();
            host = KNmCtprnWCF.Program.Abrir(direccion);
            int recsOut;
            object parametros = DBNull.Value;
            Assert.Equal("dsp|SELECT 1||ana", GetRecords("dsp", ref parametros, out recsOut));
            host.Close();
            host = KNmCtprnWCF.Program.Abrir(direccion);
            object dataOut;
            string stError;
            Assert.Equal(0, kactus.EjecutarSQL(new object[] { "SELECT 2" }, out dataOut, out stError));
            Assert.Equal(new object[] { "ana", "", "SELECT 2" }, (object[])dataOut);
        }

        [Fact]
        public void FaultDelServidor_LlegaComoCOMException()
        {
            int recsOut;
            object parametros = DBNull.Value;
            Assert.Equal("Proveedor no especificado", Assert.Throws<COMException>(() => GetRecords("", ref parametros, out recsOut)).Message);
            Assert.Equal("Programa no especificado", Assert.Throws<COMException>(() => kactus.ActualizarSalidas("")).Message);
        }

        [Fact]
        public void Dispose_CierraElCanal()
        {
            Entrar();
            kactus.Dispose();
            Assert.Throws<COMException>(() => kactus.BuscarFechaServidor());
        }
    }
}
