// Stand-in for the service IKNmCtprnWCF of the Kactus application server, which can't be had:
// it keeps the session's user and company and answers from what it is sent, with no database behind it.
namespace KNmCtprnWCF
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using KNmCtprnBD.ServiceReference;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    public class KNmCtprnWCF : IKNmCtprnWCF
    {
        string usuario = "";
        string empresa = "";
        List<string> proveedores = new List<string>();

        void ValidarProveedor(string ProviderName)
        {
            if (string.IsNullOrEmpty(ProviderName))
            {
                throw new FaultException("Proveedor no especificado");
            }
            if (!proveedores.Contains(ProviderName))
            {
                proveedores.Add(ProviderName);
            }
        }

        static void ValidarPrograma(object pStCodProg)
        {
            if (string.IsNullOrEmpty(pStCodProg as string))
            {
                throw new FaultException("Programa no especificado");
            }
        }

        static string Unir(object[] datos)
        {
            return datos == null ? "" : string.Join(",", datos);
        }

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            ValidarProveedor(ProviderName);
            ErrorCount = 0;
            return null;
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
        {
            ValidarProveedor(ProviderName);
            RecsOut = Params.Length;
            return ProviderName + "|" + CommandText + "|" + Unir(Params) + "|" + usuario;
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            ValidarProveedor(ProviderName);
            return ProviderName + "|" + Unir(Data);
        }

        public object AS_GetProviderNames()
        {
            return string.Join(",", proveedores);
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            ValidarProveedor(ProviderName);
            return ProviderName + "|" + OwnerData;
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            ValidarProveedor(ProviderName);
            return ProviderName + "|" + Row + "|" + RequestType;
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            ValidarProveedor(ProviderName);
            Params = CommandText + "|" + Params + "|" + usuario;
        }

        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            string user = pDataIN != null && pDataIN.Length > 0 ? pDataIN[0] as string : null;
            if (string.IsNullOrEmpty(user))
            {
                pDataOUT = new object[0];
                pStError = "Usuario no especificado";
                return 1;
            }
            usuario = user;
            pDataOUT = new object[] { usuario };
            pStError = "";
            return 0;
        }

        public int Generic(object[] pDataIN, out object[] pDataOUT)
        {
            pDataOUT = new object[] { usuario, Unir(pDataIN) };
            return pDataIN.Length;
        }

        public DateTime BuscarFechaServidor()
        {
            return DateTime.Now;
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            ValidarPrograma(pStCodProg);
        }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            pDataOUT = new object[pArrPrograma.Length];
            for (int i = 0; i < pArrPrograma.Length; i++)
            {
                ValidarPrograma(pArrPrograma[i]);
                pDataOUT[i] = empresa + "/" + pStTipUsua + "/" + pStCodUsua + "/" + pArrPrograma[i] + "?" + pStParams;
            }
        }

        public int GenerarRMT(object[] pDataIN)
        {
            return pDataIN.Length;
        }

        public void AsignaEmpresa(object[] pDataIN)
        {
            empresa = (string)pDataIN[0];
        }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            pDataOUT = new object[] { usuario, empresa, Unir(pDataIN) };
            pStError = "";
            return 0;
        }
    }
}
