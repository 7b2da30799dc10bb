/*
 * Reads general configuration rows by name and converts each stored text value according to the
 * row's data type, using the generic BLL base bound to the configuration DAL.
 */
using System;
using Target.RotaIn.Configuracao.DataCenter;
using Target.RotaIn.Model.DataCenter.Configuracao;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.DAL.DataCenter.Configuracao;
using Target.RotaIn.BLL.Base;

namespace Target.RotaIn.BLL.DataCenter.Configuracao
{
    /// <summary>
    /// Classe com as Regras de Negócio da table ConfiguracaoGeral
    /// </summary>
    public class ConfiguracaoGeralBLL : BaseBLL<ConfiguracaoGeralTO>
    {
        /// <summary>
        /// Construtor padrão que injeta o DAL específico como parametro
        /// </summary>
        public ConfiguracaoGeralBLL() : base(new ConfiguracaoGeralDAL()) { }

        #region Métodos :
        public static ConfiguracaoGeralTO ObterConfigPeloNome(string nome)
        {
            try
            {
                ConfiguracaoGeralDAL cfgBD = new ConfiguracaoGeralDAL();
                // Query by example on NOME alone; a lookup failure is logged and rethrown to the
                // caller.
                return cfgBD.ObterUnicoPeloExemplo(new ConfiguracaoGeralTO { NOME = nome });
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        public static object ObterValorConfig(string nome)
        {
            ConfiguracaoGeralTO cfgTO = ObterConfigPeloNome(nome);
            // A missing row gives null. TIPO_DADO is compared case-sensitively, so only exactly
            // "Bool" or "Decimal" trigger a conversion; "Bool" with VALOR "True" returns a boxed
            // true, and any other type returns VALOR as stored.
            if (cfgTO == null)
                return null;
            else if (cfgTO.TIPO_DADO.Equals("Bool"))
            {
                return Convert.ToBoolean(cfgTO.VALOR);
            }
            else if (cfgTO.TIPO_DADO.Equals("Decimal"))
            {
                // Convert.ToDecimal without a culture argument parses with the current culture's
                // separators.
                return Convert.ToDecimal(cfgTO.VALOR);
            }
            else
            {
                return cfgTO.VALOR;
            }
        }
        #endregion
    }
}
