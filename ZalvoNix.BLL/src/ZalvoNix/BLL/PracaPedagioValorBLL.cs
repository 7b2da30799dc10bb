/*
 * Brings a toll plaza's per-vehicle-type prices in line with the incoming model list. The plaza's
 * existing rows are loaded once. Each model then becomes a fresh entity that is inserted, updated
 * when a stored row for the same vehicle type has a different price, or skipped when the price
 * matches. Stored rows missing from the list are left as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvoNix.BLL
{
    public class PracaPedagioValorBLL : BaseBLL<DAL.TelvoTix.TGTROTA_PracaPedagioValor>
    {
        public static Boolean Salva_Cascata(List<Model.PracaPedagioValorModel> pracaPedagioValor, int idPracaPedagio)
        {
            try
            {
                // Loaded only once, so rows inserted later in the loop are not seen by later
                // lookups; a vehicle type repeated in the input is inserted twice.
                var items = BaseBLL<DAL.TelvoTix.TGTROTA_PracaPedagioValor>.Selecionar(c => c.IdPracaPedagio == idPracaPedagio).ToList();
 foreach (var itemPracaoPedagioValor in pracaPedagioValor)
                {
                    var pracaoPedagioValor = new DAL.TelvoTix.TGTROTA_PracaPedagioValor();
pracaoPedagioValor.IdPracaPedagio = idPracaPedagio;
pracaoPedagioValor.IdTipoVeiculo = itemPracaoPedagioValor.IdTipoVeiculo;
pracaoPedagioValor.Valor = itemPracaoPedagioValor.Valor;


               // The match key is the vehicle type within this plaza.
               var	item = items.FirstOrDefault(c => c.IdPracaPedagio == idPracaPedagio 
         && c.IdTipoVeiculo == itemPracaoPedagioValor.IdTipoVeiculo
                    && c.IdPracaPedagio == idPracaPedagio);
    
                    if (item != null)
                    {
                        if (item.Valor == pracaoPedagioValor.Valor)
                            continue;

                        // Copying the stored key onto the new object is what lets Alterar target
                        // the existing row.
                        pracaoPedagioValor.IdPracaPedagioValor = item.IdPracaPedagioValor;

                        BaseBLL<DAL.TelvoTix.TGTROTA_PracaPedagioValor>.Alterar(pracaoPedagioValor);
                    }
                    else
                    {
                        BaseBLL<DAL.TelvoTix.TGTROTA_PracaPedagioValor>.Inserir(pracaoPedagioValor);
                    }
 }
	
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // True is returned whenever no exception escapes; failures reach the caller as
            // exceptions, never as false.
            return true;
        }

   }
}
