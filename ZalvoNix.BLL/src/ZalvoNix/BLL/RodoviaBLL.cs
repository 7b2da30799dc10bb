/*
 * Brings a concessionaire's highways in line with the model list and cascades each highway's toll
 * plazas. The concessionaire's existing highways are loaded once and matched by name. An unmatched
 * name is inserted and then queried again to get its generated id. That id must be set before the
 * entity is passed to PracaPedagioBLL.Salva_Cascata, which saves the plazas.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvoNix.BLL
{
    public class RodoviaBLL : BaseBLL<DAL.TelvoTix.TGTROTA_Rodovia>
    {
        public static Boolean Salva_Cascata(List<Model.RodoviaModel> rodovia, int idConcessionaria)
        {
            try
            {
                var items = BaseBLL<DAL.TelvoTix.TGTROTA_Rodovia>.Selecionar(c => c.IdConcessionaria == idConcessionaria).ToList();

                foreach (var itemRodovia in rodovia)
                {
                    var rodoviaResult = new DAL.TelvoTix.TGTROTA_Rodovia();

                    rodoviaResult.Rodovia = itemRodovia.Rodovia;
                    rodoviaResult.IdConcessionaria = idConcessionaria;

                    var item = items.FirstOrDefault(c => c.Rodovia == itemRodovia.Rodovia &&
                        c.IdConcessionaria == idConcessionaria);

                    if (item != null)
                    {
                        rodoviaResult.IdRodovia = item.IdRodovia;

                        if (item.Rodovia != rodoviaResult.Rodovia)
                            BaseBLL<DAL.TelvoTix.TGTROTA_Rodovia>.Alterar(rodoviaResult);
                    }
                    else
                    {
                        BaseBLL<DAL.TelvoTix.TGTROTA_Rodovia>.Inserir(rodoviaResult);
                          // This takes the first row with this name and concessionaire; an empty
                          // result makes the indexer throw.
                          rodoviaResult.IdRodovia = (BaseBLL<DAL.TelvoTix.TGTROTA_Rodovia>.Selecionar
                            (c => c.Rodovia == rodoviaResult.Rodovia && c.IdConcessionaria == idConcessionaria)).ToList()[0].IdRodovia;
                    }


                    // Plazas are cascaded only when the list has entries; a null PracaPedagio list
                    // throws here and the exception is rethrown by the catch.
                    if(itemRodovia.PracaPedagio.Count > 0)
                        PracaPedagioBLL.Salva_Cascata(itemRodovia.PracaPedagio, rodoviaResult);    
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }
    }
}
