/*
 * Business layer for coordinate responses built over RespostaCoordenadaDAL. Inserir saves a new
 * record through the inherited transaction flow, and ObterRespostaPendenteSinc passes a
 * row-version marker to the DAL query.
 */
using Target.RotaIn.BLL.Base;
using Target.RotaIn.DAL.Base.Interface;
using Target.RotaIn.DAL.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.BLL.DataCenter.Endereco
{
    public class RespostaCoordenadaBLL : BaseBLL<RespostaCoordenadaTO>
    {
        public RespostaCoordenadaBLL() : base(new RespostaCoordenadaDAL()) { }

        public RespostaCoordenadaTO Inserir(RespostaCoordenadaTO model)
        {
            // Order matters here: Novo runs first, then the model is marked ADICIONADO and
            // attached to TransacaoCorrente before Salvar. The same instance is returned.
            Novo();
            model.STATUS_ENTIDADE = StatusModel.ADICIONADO;
            TransacaoCorrente.data = model;
            Salvar();
            return model;
        }

        public RespostaCoordenadaTO ObterRespostaPendenteSinc(string ultimo_row_version)
        {
            return (IBaseDA as RespostaCoordenadaDAL).ObterRespostaPendenteSinc(ultimo_row_version);
        }
    }
}
