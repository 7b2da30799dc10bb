/*
 * Resolves a situation example to the ID of its single stored match. It returns null both when no
 * example is given and when nothing matches, so callers handle both cases alike.
 */
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Model.DataCenter.Situacao;
using Target.RotaIn.DAL.DataCenter.Situacao;

namespace Target.RotaIn.BLL.DataCenter.Situacao
{
    public class SituacaoBLL : BaseBLL<SituacaoTO>
    {
        public SituacaoBLL()
            : base(new SituacaoDAL())
	    {
	    }
        
        public int? ObterSituacaoID(SituacaoTO situacao)
        {
            if (situacao == null)
                return null;

            var situacaoBD = ObterUnicoPeloExemplo(situacao);

            if (situacaoBD != null)
                return situacaoBD.ID;
            else
                return null;
        }

    }
}
