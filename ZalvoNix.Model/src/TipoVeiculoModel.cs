namespace ZalvoNix.Model
{
    /// <summary>
    /// One vehicle type of the toll service.
    /// </summary>
    public class TipoVeiculoModel
    {
        #region Propriedades

        public int IdTipoVeiculo { get; set; }

        public string Descricao { get; set; }

        public int QuantidadeEixo { get; set; }

        #endregion
    }
}
