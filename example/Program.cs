// Uso: example.exe host:puerto usuario "texto del comando"
// Hace lo que un programa cliente hace con el objeto COM KNmCtprnBD.KNmCtprn.
namespace Ejemplo
{
    using System;
    using System.Runtime.InteropServices;
    using KNmCtprnBD;

    public static class Program
    {
        public static void Main(string[] args)
        {
            using (KNmCtprn kactus = new KNmCtprn())
            {
                try
                {
                    kactus.Set_Appserver(args[0], "KNmCtprnWCF");
                    object dataOut;
                    string txtError;
                    int login = kactus.ProgramLogin(new object[] { args[1], "clave" }, out dataOut, out txtError);
                    Console.WriteLine("ProgramLogin: " + login + " " + (login == 0 ? ((object[])dataOut)[0] : txtError));
                    Console.WriteLine("BuscarFechaServidor: " + kactus.BuscarFechaServidor());

                    int recsOut;
                    object parametros = DBNull.Value;
                    object ownerData = null;
                    object registros = kactus.AS_GetRecords("dspEmpleados", -1, out recsOut, 0, args[2], ref parametros, ref ownerData);
                    Console.WriteLine("AS_GetRecords: " + registros + " (" + recsOut + " registros)");

                    string stError;
                    kactus.EjecutarSQL(new object[] { args[2] }, out dataOut, out stError);
                    Console.WriteLine("EjecutarSQL: " + string.Join(", ", (object[])dataOut));
                }
                catch (COMException ex)
                {
                    Console.WriteLine("COMException: " + ex.Message);
                }
            }
        }
    }
}
