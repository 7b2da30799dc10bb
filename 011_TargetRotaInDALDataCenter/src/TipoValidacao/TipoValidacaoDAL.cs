using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.TipoValidacao;

namespace Target.RotaIn.DAL.DataCenter.TipoValidacao
{
    /// <summary>
    /// Validation types with only the generic base operations.
    /// </summary>
    public class TipoValidacaoDAL : BaseDAL<TipoValidacaoTO>
    {
        public TipoValidacaoDAL() : base(TipoContexto.DataCenter) { }
    }
}
