/*
 * Synchronises vehicle-type records. AtualizarCadastros upserts each incoming TipoVeiculoTO by its
 * ID and counts the saves that complete without error. ObterUltimoRowVersion reads the latest row
 * version from the DAL. Each record gets its own Novo/Salvar cycle. A failing record is logged and
 * left out of the count, and the others still go through.
 */
using System;
using System.Collections.Generic;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.DAL.DataCenter.TipoVeiculo;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.TipoVeiculo;

namespace Target.RotaIn.BLL.DataCenter.TipoVeiculo
{
    public class TipoVeiculoBLL : BaseBLL<TipoVeiculoTO>
    {
        public TipoVeiculoBLL()
            : base(new TipoVeiculoDAL())
        {
        }

        public string ObterUltimoRowVersion() 
        {
            return (IBaseDA as TipoVeiculoDAL).ObterUltimoRowVersion();
        }
        
        public int AtualizarCadastros(List<TipoVeiculoTO> listaTipoVeiculoTO)
        {            
            // Only successful saves are counted. An empty list returns 0.
            int cont = 0;
            foreach (TipoVeiculoTO tipoveiculo in listaTipoVeiculoTO)
            {
                if (SalvarTipoVeiculo(tipoveiculo))
                    cont++;
            }
            return cont;
        }

        private bool SalvarTipoVeiculo(TipoVeiculoTO tipoveiculo)
        {
            try
            {
                // The match is by ID alone. An ID with no stored row is inserted, and an ID with a
                // stored row is updated.
                TipoVeiculoTO tipoTemp = ObterPeloID(tipoveiculo.ID);

                if (tipoTemp == null)
                {
                    Novo();
                    tipoveiculo.STATUS_ENTIDADE = StatusModel.ADICIONADO;
                    // CATEGORIA_PEGADIO is nulled in both branches before saving. In the update
                    // branch this happens on the incoming object before its values are passed to
                    // the stored one.
                    tipoveiculo.CATEGORIA_PEGADIO = null;
                    TransacaoCorrente.data = tipoveiculo;
                    Salvar();
                }
                else
                {
                    Novo();
                    tipoveiculo.CATEGORIA_PEGADIO = null;
                    tipoTemp.ObterDadosObjetoClone(tipoveiculo);
                    tipoTemp.STATUS_ENTIDADE = StatusModel.EDITADO;
                    TransacaoCorrente.data = tipoTemp;
                    Salvar();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                return false;
            }
        }
    }
}
