using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Configuracao;

namespace Target.RotaIn.DAL.DataCenter.Configuracao
{
    /// <summary>
    /// General settings with only the generic base operations.
    /// </summary>
    public class ConfiguracaoGeralDAL : BaseDAL<ConfiguracaoGeralTO>
    {
        public ConfiguracaoGeralDAL() : base(TipoContexto.DataCenter) { }
    }
}
