/*
 * Looks up TGTROTA_PracaPedagio rows inside a coordinate rectangle and saves a list of them for
 * one road, keeping stored coordinates where incoming ones are zero. The coordinate queries go
 * through PracaPedagioDAL. PracaPedagioPorCoordenadas first shrinks a route to its bounding box,
 * queries that box, then keeps only the rows whose end points sit exactly on a route point. Both
 * query paths end in ConvertToPracaPedagioModelList. Salva_Cascata uses the inherited Selecionar,
 * Alterar and Inserir to match each incoming item to a stored row before updating or inserting it,
 * then passes the item's values to PracaPedagioValorBLL under the resolved Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalvoNix.Model;
using ZalvoNix.DAL;
using ZalvoNix.DAL.TelvoTix;

namespace ZalvoNix.BLL
{
    /// <summary>
    /// All members are static; the entity operations Selecionar, Alterar and Inserir come from
    /// BaseBLL of TGTROTA_PracaPedagio.
    /// </summary>
    public class PracaPedagioBLL : BaseBLL<TGTROTA_PracaPedagio>
    {
        #region Métodos
        
        /// <summary>
        /// Thin pass-through to PracaPedagioDAL; PracaPedagioPorExtent and
        /// PracaPedagioPorCoordenadas both reach the DAL through here.
        /// </summary>
        public static List<TGTROTA_PracaPedagioSelPorCoordenadas_Result> TGTROTA_PracaPedagioSelPorCoordenadas(decimal latitude1, decimal longitude1, decimal latitude2, decimal longitude2, int tipoVeiculo)
        {
            return PracaPedagioDAL.TGTROTA_PracaPedagioSelPorCoordenadas(latitude1, longitude1, latitude2, longitude2, tipoVeiculo);
        }

        /// <summary>
        /// Uses pontos[0] and pontos[1] as the rectangle corners exactly as given, without sorting
        /// them, so the caller must pass at least two points with non-null Latitude and Longitude;
        /// .Value throws InvalidOperationException on a null one. Unlike
        /// PracaPedagioPorCoordenadas, every row the query returns is kept.
        /// </summary>
        public static List<PracaPedagioModel> PracaPedagioPorExtent(PontoModel[] pontos, int tipoVeiculo)
        {
            return ConvertToPracaPedagioModelList(TGTROTA_PracaPedagioSelPorCoordenadas(pontos[0].Latitude.Value, pontos[0].Longitude.Value, pontos[1].Latitude.Value, pontos[1].Longitude.Value, tipoVeiculo).ToList());
        }

        public static List<PracaPedagioModel> PracaPedagioPorCoordenadas(PontoModel[] pontos, int tipoVeiculo)
        {
            List<PracaPedagioModel> pracaPedagio = new List<PracaPedagioModel>();

            // Reduces the route to two corners: minimum latitude and longitude, then maximum. For
            // route points (-23.5, -46.6), (-22.9, -47.1) and (-23.1, -46.8) the corners are
            // (-23.5, -47.1) and (-22.9, -46.6), neither of which is itself a route point.
            List<PontoModel> pontosExtremosRota = RetornaExtremosRota(pontos);

            List<PontoModel> pontosReferencialRota = new List<PontoModel>();

            pontosReferencialRota.AddRange(pontos);

            List<TGTROTA_PracaPedagioSelPorCoordenadas_Result> pracaPedagioList = TGTROTA_PracaPedagioSelPorCoordenadas(pontosExtremosRota[0].Latitude.Value, pontosExtremosRota[0].Longitude.Value, pontosExtremosRota[1].Latitude.Value, pontosExtremosRota[1].Longitude.Value, tipoVeiculo).ToList();

            // Keeps a row only when its first end (Latitude1, Longitude1) or its second end
            // (Latitude2, Longitude2) equals some route point exactly; anonymous-type keys compare
            // by value, so a point that differs in the last decimal does not match. Join yields
            // one row per matching pair and Union removes the repeats, so a row matched at both
            // ends or by a duplicated route point appears once.
            List<TGTROTA_PracaPedagioSelPorCoordenadas_Result> praca = pracaPedagioList.Join(pontosReferencialRota, p => new { Latitude = p.Latitude1, Longitude = p.Longitude1 }, d => new { Latitude = d.Latitude, Longitude = d.Longitude }, (p, d) => p).Union(pracaPedagioList.Join(pontosReferencialRota, p => new { Latitude = p.Latitude2, Longitude = p.Longitude2 }, d => new { Latitude = d.Latitude, Longitude = d.Longitude }, (p, d) => p)).ToList();

            return ConvertToPracaPedagioModelList(praca);
        }
        
        /// <summary>
        /// Returns true when the loop completes; any exception is rethrown rather than reported
        /// through the return value.
        /// </summary>
        public static bool Salva_Cascata(List<PracaPedagioModel> pracaPedagio, TGTROTA_Rodovia rodovia)
        {
            try
            {
                // Rows already stored under this road's Id; the first lookup inside the loop
                // searches this list by Praca.
                List<TGTROTA_PracaPedagio> pracaPedagioResult = Selecionar(c => c.IdRodovia == rodovia.IdRodovia).ToList();

                foreach (var itemPracaPedagio in pracaPedagio)
                {
                    // Starts from the incoming values with IdPracaPedagio left at its default; an
                    // Id still at 0 after the matching steps below is what triggers an insert.
                    var pracaPedagioUpdate = new TGTROTA_PracaPedagio
                    {
                        IdRodovia = rodovia.IdRodovia,
                        Praca = itemPracaPedagio.Praca,
                        Latitude1 = itemPracaPedagio.Latitude1,
                        Longitude1 = itemPracaPedagio.Longitude1,
                        Latitude2 = itemPracaPedagio.Latitude2,
                        Longitude2 = itemPracaPedagio.Longitude2,
                        Sentido = itemPracaPedagio.Sentido,
                        Km = itemPracaPedagio.Km
                    };

                    // Matching is by Praca name only, so two incoming items with the same name
                    // resolve to the same stored row.
                    var pracaPedagioResultFirst = pracaPedagioResult.FirstOrDefault(c => c.Praca == itemPracaPedagio.Praca && c.IdRodovia == rodovia.IdRodovia);

                    if (pracaPedagioResultFirst != null)
                    {
                        pracaPedagioUpdate.IdPracaPedagio = pracaPedagioResultFirst.IdPracaPedagio;

                        // A zero coordinate in the incoming item counts as unknown, and the stored
                        // non-zero value is written back instead; Paths is copied from the stored
                        // row when the item has none. Example: item Latitude1 is 0 and stored
                        // Latitude1 is -23.5, so the update carries -23.5.
                        if (itemPracaPedagio.Latitude1 == 0 && pracaPedagioResultFirst.Latitude1 != 0)
                        {
                            pracaPedagioUpdate.Latitude1 = pracaPedagioResultFirst.Latitude1;
                        }
                        if (itemPracaPedagio.Longitude1 == 0 && pracaPedagioResultFirst.Longitude1 != 0)
                        {
                            pracaPedagioUpdate.Longitude1 = pracaPedagioResultFirst.Longitude1;
                        }
                        if (itemPracaPedagio.Latitude2 == 0 && pracaPedagioResultFirst.Latitude2 != 0)
                        {
                            pracaPedagioUpdate.Latitude2 = pracaPedagioResultFirst.Latitude2;
                        }
                        if (itemPracaPedagio.Longitude2 == 0 && pracaPedagioResultFirst.Longitude2 != 0)
                        {
                            pracaPedagioUpdate.Longitude2 = pracaPedagioResultFirst.Longitude2;
                        }
                        if (itemPracaPedagio.Paths == null && pracaPedagioResultFirst.Paths != null)
                        {
                            pracaPedagioUpdate.Paths = pracaPedagioResultFirst.Paths;
                        }

                        BaseBLL<TGTROTA_PracaPedagio>.Alterar(pracaPedagioUpdate);
                    }
                    else
                    {
                        // No row of this road has the name, so the search widens to every stored
                        // row regardless of IdRodovia. The reload also replaces pracaPedagioResult
                        // for later items, and the first lookup stays correct because it still
                        // filters on IdRodovia.
                        pracaPedagioResult = Selecionar(p => true).ToList();

                        List<TGTROTA_PracaPedagio> pedagio = pracaPedagioResult.Where(c => c.Praca == itemPracaPedagio.Praca).ToList();
                        // Km is only a fallback, used when no row anywhere has the same Praca
                        // name.
                        if (pedagio == null || pedagio.Count == 0)
                        {
                            pedagio = pracaPedagioResult.Where(p => p.Km == itemPracaPedagio.Km).ToList();
                        }
                        if (pedagio != null && pedagio.Count > 0)
                        {
                            foreach (var p in pedagio)
                            {
                                // A candidate is accepted only when its own road row has the same
                                // Rodovia value as the road being saved; the first such candidate
                                // wins and break ends the search. Because pracaPedagioUpdate
                                // carries rodovia.IdRodovia, the accepted row is re-pointed to
                                // this road's Id. Example: row 12 under IdRodovia 3, whose Rodovia
                                // equals that of road 7, is updated with IdRodovia 7.
                                TGTROTA_Rodovia rodoviaPedagio = BaseBLL<TGTROTA_Rodovia>.Selecionar(r => r.IdRodovia == p.IdRodovia).FirstOrDefault();

                                if (rodoviaPedagio != null && rodoviaPedagio.Rodovia == rodovia.Rodovia)
                                {
                                    pracaPedagioUpdate.IdPracaPedagio = p.IdPracaPedagio;
                                    if (itemPracaPedagio.Latitude1 == 0 && p.Latitude1 != 0)
                                    {
                                        pracaPedagioUpdate.Latitude1 = p.Latitude1;
                                    }
                                    if (itemPracaPedagio.Longitude1 == 0 && p.Longitude1 != 0)
                                    {
                                        pracaPedagioUpdate.Longitude1 = p.Longitude1;
                                    }
                                    if (itemPracaPedagio.Latitude2 == 0 && p.Latitude2 != 0)
                                    {
                                        pracaPedagioUpdate.Latitude2 = p.Latitude2;
                                    }
                                    if (itemPracaPedagio.Longitude2 == 0 && p.Longitude2 != 0)
                                    {
                                        pracaPedagioUpdate.Longitude2 = p.Longitude2;
                                    }
                                    if (itemPracaPedagio.Paths == null && p.Paths != null)
                                    {
                                        pracaPedagioUpdate.Paths = p.Paths;
                                    }
                                    BaseBLL<TGTROTA_PracaPedagio>.Alterar(pracaPedagioUpdate);
                                    break;
                                }
                            }
                        }
                        // Still 0 means no name, Km or road match was found, so a new row is
                        // inserted. Its Id is then read back by Praca and IdRodovia, taking the
                        // first row returned, because the value save below needs it.
                        if (pracaPedagioUpdate.IdPracaPedagio == 0)
                        {
                            BaseBLL<TGTROTA_PracaPedagio>.Inserir(pracaPedagioUpdate);

                            pracaPedagioUpdate.IdPracaPedagio = Selecionar(c => c.Praca == pracaPedagioUpdate.Praca && c.IdRodovia == rodovia.IdRodovia).ToList()[0].IdPracaPedagio;
                        }
                    }


                    // Values are saved under the Id resolved above, whether the row was updated or
                    // inserted; PracaPedagioValor must not be null because Count is read directly.
                    if (itemPracaPedagio.PracaPedagioValor.Count > 0)
                    {
                        PracaPedagioValorBLL.Salva_Cascata(itemPracaPedagio.PracaPedagioValor, pracaPedagioUpdate.IdPracaPedagio);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bounding box of the route: the first point seeds both corners, and each later point can
        /// only lower pontoInicial or raise pontoFinal. An empty array throws at pontos[0], and a
        /// single point gives two equal corners. Lifted comparisons against a null coordinate are
        /// false, so null coordinates in later points are skipped, while a null first coordinate
        /// stays null and later fails at .Value.
        /// </summary>
        private static List<PontoModel> RetornaExtremosRota(PontoModel[] pontos)
        {
            List<PontoModel> pontosExtremos = new List<PontoModel>();

            PontoModel pontoInicial = new PontoModel
            {
                Latitude = pontos[0].Latitude,
                Longitude = pontos[0].Longitude
            };
            PontoModel pontoFinal = new PontoModel
            {
                Latitude = pontos[0].Latitude,
                Longitude = pontos[0].Longitude
            };

            for (int i = 1; i < pontos.Length; i++)
            {
                if (pontoInicial.Latitude > pontos[i].Latitude)
                    pontoInicial.Latitude = pontos[i].Latitude;
                if (pontoInicial.Longitude > pontos[i].Longitude)
                    pontoInicial.Longitude = pontos[i].Longitude;
                if (pontoFinal.Latitude < pontos[i].Latitude)
                    pontoFinal.Latitude = pontos[i].Latitude;
                if (pontoFinal.Longitude < pontos[i].Longitude)
                    pontoFinal.Longitude = pontos[i].Longitude;
            }

            pontosExtremos.Add(pontoInicial);
            pontosExtremos.Add(pontoFinal);

            return pontosExtremos;
        }

        /// <summary>
        /// Copies each query row field by field into a new PracaPedagioModel, preserving order; an
        /// empty input gives an empty list.
        /// </summary>
        private static List<PracaPedagioModel> ConvertToPracaPedagioModelList(List<TGTROTA_PracaPedagioSelPorCoordenadas_Result> prPedagio)
        {
            List<PracaPedagioModel> pracaPedagioLista = new List<PracaPedagioModel>();

            foreach (var itemPrecaPedagio in prPedagio)
            {
                PracaPedagioModel pracaPedagio = new PracaPedagioModel()
                {
                    Concessionaria = itemPrecaPedagio.Concessionaria,
                    IdPracaPedagio = itemPrecaPedagio.IdPracaPedagio,
                    IdRodovia = itemPrecaPedagio.IdRodovia,
                    Km = itemPrecaPedagio.Km,
                    Latitude1 = itemPrecaPedagio.Latitude1,
                    Latitude2 = itemPrecaPedagio.Latitude2,
                    Longitude1 = itemPrecaPedagio.Longitude1,
                    Longitude2 = itemPrecaPedagio.Longitude2,
                    Praca = itemPrecaPedagio.Praca,
                    Paths = itemPrecaPedagio.Paths,
                    Rodovia = itemPrecaPedagio.Rodovia,
                    Sentido = itemPrecaPedagio.Sentido,
                    Valor = itemPrecaPedagio.Valor,
                    ValorEixo = itemPrecaPedagio.ValorEixo
                };

                pracaPedagioLista.Add(pracaPedagio);
            }

            return pracaPedagioLista;
        }
        
        #endregion
    }
}
