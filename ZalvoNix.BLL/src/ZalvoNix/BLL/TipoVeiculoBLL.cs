/*
 * Builds the vehicle-type list as TipoVeiculoModel objects, copying description, id and axle count
 * from each stored row whose id is not -1. The query runs once through ToList, and an empty table
 * gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using ZalvoNix.DAL;
using ZalvoNix.Model;

namespace ZalvoNix.BLL
{
    public class TipoVeiculoBLL : BaseBLL<DAL.TelvoTix.TGTROTA_TipoVeiculo>
    {

        public static List<TipoVeiculoModel> TipoVeiculoList() {
            var list = new List<TipoVeiculoModel>();

            foreach (var itemTipoVeiculo in (BaseBLL<DAL.TelvoTix.TGTROTA_TipoVeiculo>
                .Selecionar(tv => tv.IdTipoVeiculo != -1)).ToList())
            {
                var tipoVeiculo = new TipoVeiculoModel
                {
                     Descricao = itemTipoVeiculo.Descricao,
                      IdTipoVeiculo = itemTipoVeiculo.IdTipoVeiculo,
                       QuantidadeEixo = itemTipoVeiculo.QuantidadeEixo
                };

                list.Add(tipoVeiculo);
            }

            return list;
        }

    }
}
