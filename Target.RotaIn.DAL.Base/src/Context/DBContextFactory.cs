/*
 * Creates a new Entity Framework context for the database kind the caller asks for. CreateContext
 * dispatches on TipoContexto: DataCenter uses the server and database of the distributor held in
 * SessionHelper, Retaguarda uses a ready connection string from its own configuration, and any
 * other value falls through to the Target context. The DataCenter and Target paths fill a
 * configured connection-string template with string.Format, so its placeholders {0} to {3} must
 * stand for server, database, user and password in that order. Each call returns a fresh context
 * that the caller owns and disposes.
 */
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Helpers.Security;
using System;

namespace Target.RotaIn.DAL.Base.Context
{
    public class DBContextFactory
    {
        public static BaseContext CreateContext(TipoContexto tipo)
        {
            try
            {
                if (tipo == TipoContexto.DataCenter)
                {
                    return ObterDataCenterContext();
                }
                else if (tipo == TipoContexto.Retaguarda)
                {
                    return ObterRetaguardaContext();
                }
                else
                {
                    return ObterTargetContext();
                }
            }
            catch (Exception ex)
            {
                // Failures from any builder, such as missing session data, are logged and then
                // passed on to the caller.
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        public static RetaguardaContext ObterRetaguardaContext()
        {
            string stringConnection = Target.RotaIn.Configuracao.Retaguarda.ConfigHelper.getStringConnection();
            return new RetaguardaContext(stringConnection);
        }

        private static DataCenterContext ObterDataCenterContext()
        {
            // Both lookups throw when no distributor is in session or its field is empty, so no
            // DataCenter context is built without a target database.
            string server = ObterNomeServidorCliente();
            string database = ObterNomeBancoDadosCliente();

            return ObterDataCenterContext(server, database);
        }

        /// <summary>
        /// This public overload takes an explicit server and database and needs no session state;
        /// the user and password are the shared DataCenter settings.
        /// </summary>
        public static DataCenterContext ObterDataCenterContext(string servidor, string banco_dados)
        {
            string stringConnection = Target.RotaIn.Configuracao.DataCenter.ConfigHelper.getStringConnection("DATACENTER");
            string cliente_user = Target.RotaIn.Configuracao.DataCenter.ConfigHelper.getAppConfig("Usuario_DataCenter");
            string cliente_password = Target.RotaIn.Configuracao.DataCenter.ConfigHelper.getAppConfig("Senha_DataCenter");

            // For a template "Data Source={0};Initial Catalog={1};User ID={2};Password={3}",
            // server SRV1 and database DB1 give "Data Source=SRV1;Initial Catalog=DB1;...", with
            // the credentials filling the rest.
            string strConexao = string.Format(stringConnection, servidor, banco_dados, cliente_user, cliente_password);

            return new DataCenterContext(strConexao);
        }

        public static string ObterNomeServidorCliente()
        {
            if (SessionHelper.DISTRIBUIDORA_LOGADA == null)
            {
                throw new Exception("Distribuidora Logada não informada");
            }

            if (string.IsNullOrEmpty(SessionHelper.DISTRIBUIDORA_LOGADA.DB_SERVER))
                throw new Exception("Não é possivel encontrar servidor do cliente no datacenter");

            return SessionHelper.DISTRIBUIDORA_LOGADA.DB_SERVER;
        }

        private static TargetContext ObterTargetContext()
        {
            // Server and database come from app settings, not the session, so every distributor
            // gets the same Target database.
            string stringConnection = Target.RotaIn.Configuracao.DataCenter.ConfigHelper.getStringConnection("TARGET");
            string server = Target.RotaIn.Configuracao.DataCenter.ConfigHelper.getAppConfig("Servidor_DataCenter");
            string database = Target.RotaIn.Configuracao.DataCenter.ConfigHelper.getAppConfig("Banco_Dados_DataCenter");
            string user = Target.RotaIn.Configuracao.DataCenter.ConfigHelper.getAppConfig("Usuario_DataCenter");
            string password = Target.RotaIn.Configuracao.DataCenter.ConfigHelper.getAppConfig("Senha_DataCenter");

            string strConexao = string.Format(stringConnection, server, database, user, password);

            return new TargetContext(strConexao);
        }

        public static string ObterNomeBancoDadosCliente()
        {
            if (SessionHelper.DISTRIBUIDORA_LOGADA == null)
            {
                throw new Exception("Distribuidora Logada não informada");
            }

            if (string.IsNullOrEmpty(SessionHelper.DISTRIBUIDORA_LOGADA.DB_NAME))
                throw new Exception("Não é possivel encontrar banco de dados do cliente no datacenter");

            return SessionHelper.DISTRIBUIDORA_LOGADA.DB_NAME;
        }
    }
}
