// Stand-in for the Kactus application server: hosts the stand-in service KNmCtprnWCF
// at net.tcp://{host:port}/KNmCtprnWCF until the process is ended.
namespace KNmCtprnWCF
{
    using System;
    using System.ServiceModel;
    using System.Threading;
    using KNmCtprnBD.ServiceReference;

    public static class Program
    {
        public static ServiceHost Abrir(string direccion)
        {
            ServiceHost host = new ServiceHost(typeof(KNmCtprnWCF));
            host.AddServiceEndpoint(typeof(IKNmCtprnWCF), new NetTcpBinding(SecurityMode.None), "net.tcp://" + direccion + "/KNmCtprnWCF");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            string direccion = args.Length > 0 ? args[0] : "127.0.0.1:8523";
            Abrir(direccion);
            Console.WriteLine("KNmCtprnWCF escuchando en net.tcp://" + direccion + "/KNmCtprnWCF");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
