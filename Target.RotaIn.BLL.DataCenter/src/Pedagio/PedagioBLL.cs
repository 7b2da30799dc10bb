/*
 * Returns the stored toll record that matches the example. When there is no match, it first
 * inserts the example itself and marks it CURRENT afterwards, so the caller gets an object that
 * reads as persisted either way.
 */
using Target.RotaIn.Model.DataCenter.Pedagio;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Model.Base;
using Target.RotaIn.DAL.DataCenter.Pedagio;

namespace Target.RotaIn.BLL.DataCenter.Pedagio
{
    public class PedagioBLL : BaseBLL<PedagioTO>
    {
        public PedagioBLL()
            : base(new PedagioDAL())
        {
        }

        public PedagioTO ObterPedagioPeloExemplo(PedagioTO exemplo)
        {
            var pedagio = ObterUnicoPeloExemplo(exemplo);

            if (pedagio == null)
            {
                Novo();
                exemplo.STATUS_ENTIDADE = StatusModel.ADICIONADO;
                TransacaoCorrente.data = exemplo;
                Salvar();

                exemplo.STATUS_ENTIDADE = StatusModel.CURRENT;
                pedagio = exemplo;
            }

            return pedagio;
        }
    }
}
