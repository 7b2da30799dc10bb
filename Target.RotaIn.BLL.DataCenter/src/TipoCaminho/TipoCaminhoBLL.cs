using System.Collections.Generic;

using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Interface;
using Target.RotaIn.BLL.Base;

using Target.RotaIn.Helpers;
using Target.RotaIn.Helpers.Log;

using Target.RotaIn.DAL.DataCenter.TipoCaminho;
using Target.RotaIn.Model.DataCenter.TipoCaminho;

namespace Target.RotaIn.BLL.DataCenter.TipoCaminho
{
    public class TipoCaminhoBLL : Target.RotaIn.BLL.Base.BaseBLL<Target.RotaIn.Model.DataCenter.TipoCaminho.TipoCaminhoTO>
    {
        /// <summary>
        /// Loaded once per instance on first use and reloaded only after a new path type is
        /// inserted. Rows added elsewhere are not seen until then.
        /// </summary>
        private List<TipoCaminhoTO> tipos_caminhos_db;

        public TipoCaminhoBLL()
            : base(new TipoCaminhoDAL())
        {
        }

        public TipoCaminhoTO ObterTipoCaminhoPeloCodigo(string codigo)
        {
            TipoCaminhoTO tipoCaminhoTO = null;

            //Buscar tipo de caminho no banco de dados
            if (tipos_caminhos_db == null)
            {
                tipos_caminhos_db = this.ObterPeloExemplo(new TipoCaminhoTO());
            }

            // Exact, case-sensitive match on CODIGO. A found item is the cached instance itself.
            tipoCaminhoTO = tipos_caminhos_db.Find(x => x.CODIGO == codigo);

            //Caso não exista o tipo de caminho, iremos criar com a informação não informada e consumindo novamente o banco:
            if (tipoCaminhoTO == null)
            {
                // The code is stored as given, so the next lookup of the same code finds it.
                tipoCaminhoTO = new TipoCaminhoTO();

                //Criar tipo de caminho no banco de dados
                tipoCaminhoTO.CODIGO = codigo;
                tipoCaminhoTO.DESCRICAO = "Descricão do caminho não informada";
                tipoCaminhoTO.STATUS_ENTIDADE = Model.Base.StatusModel.ADICIONADO;
                this.Novo();

                TransacaoCorrente.data = tipoCaminhoTO;
                this.Salvar();

                tipos_caminhos_db = this.ObterPeloExemplo(new TipoCaminhoTO());
            }

            // When the type was found, this also changes the cached entry, since both refer to the
            // same object.
            tipoCaminhoTO.STATUS_ENTIDADE = Model.Base.StatusModel.CURRENT;

            return tipoCaminhoTO;
        }
    }
}
