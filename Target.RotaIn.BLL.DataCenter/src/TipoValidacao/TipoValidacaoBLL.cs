/*
 * A business-layer class for TipoValidacaoTO that binds the generic BaseBLL operations to a
 * TipoValidacaoDAL and adds no members.
 */
using Target.RotaIn.BLL.Base;
using Target.RotaIn.DAL.DataCenter.TipoValidacao;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.TipoValidacao;

namespace Target.RotaIn.BLL.DataCenter.TipoValidacao
{
    public class TipoValidacaoBLL : BaseBLL<TipoValidacaoTO>
    {
        public TipoValidacaoBLL()
            : base(new TipoValidacaoDAL())
        {
        }
    }
}
