/*
 * Holds one toll plaza: its road and operator, two optional coordinate pairs, direction, kilometre
 * mark, path text, prices and a PracaPedagioValor list.
 */
using System;
using System.Collections.Generic;

namespace ZalvoNix.Model
{
    /// <summary>
    /// One toll plaza; Paths is a JSON list of {"Latitude":…,"Longitude":…} points.
    /// </summary>
    public class PracaPedagioModel
    {
        #region Propriedades

        public int IdPracaPedagio { get; set; }

        public int IdRodovia { get; set; }

        public string Concessionaria { get; set; }

        public string Rodovia { get; set; }

        public string Praca { get; set; }

        /// <summary>
        /// Nullable, so a plaza without coordinates holds null rather than 0.
        /// </summary>
        public Nullable<decimal> Latitude1 { get; set; }

        public Nullable<decimal> Longitude1 { get; set; }

        public Nullable<decimal> Latitude2 { get; set; }

        public Nullable<decimal> Longitude2 { get; set; }

        public string Sentido { get; set; }

        public Nullable<decimal> Km { get; set; }

        public string Paths { get; set; }

        /// <summary>
        /// Valor and ValorEixo are nullable decimals, so a missing price stays distinct from a zero
        /// price.
        /// </summary>
        public Nullable<decimal> Valor { get; set; }

        public Nullable<decimal> ValorEixo { get; set; }

        public List<PracaPedagioValorModel> PracaPedagioValor { get; set; }

        #endregion
    }
}
