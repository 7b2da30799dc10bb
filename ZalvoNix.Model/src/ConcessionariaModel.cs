using System.Collections.Generic;

namespace ZalvoNix.Model
{
    /// <summary>
    /// One concessionaire and, for the cascade save, its highways.
    /// </summary>
    public class ConcessionariaModel
    {
        #region Propriedades

        public string Concessionaria { get; set; }

        public List<RodoviaModel> Rodovia { get; set; }

        #endregion
    }
}
