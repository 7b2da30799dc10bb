using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Situacao;

namespace Target.RotaIn.DAL.DataCenter.Situacao
{
    /// <summary>
    /// Status lookup table with only the generic base operations.
    /// </summary>
    public class SituacaoDAL : BaseDAL<SituacaoTO>
    {
        public SituacaoDAL() : base(TipoContexto.DataCenter) { }
    }
}
