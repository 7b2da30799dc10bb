using System.Collections.Generic;

namespace ZalvoNix.Model
{
    /// <summary>
    /// One highway and, for the cascade save, its toll plazas.
    /// </summary>
    public class RodoviaModel
    {
        #region Propriedades

        public string Rodovia { get; set; }

        public List<PracaPedagioModel> PracaPedagio { get; set; }

        #endregion
    }
}
