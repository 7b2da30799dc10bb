using System;

namespace ZalvoNix.Model
{
    /// <summary>
    /// The toll of one vehicle type at a plaza.
    /// </summary>
    public class PracaPedagioValorModel
    {
        #region Propriedades

        public int IdTipoVeiculo { get; set; }

        public Nullable<decimal> Valor { get; set; }

        #endregion
    }
}
