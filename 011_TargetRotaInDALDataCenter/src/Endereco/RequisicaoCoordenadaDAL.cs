using Target.RotaIn.DAL.Base;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.Endereco;

namespace Target.RotaIn.DAL.DataCenter.Endereco
{
    /// <summary>
    /// Data access for coordinate requests on the DataCenter context.
    /// </summary>
    public class RequisicaoCoordenadaDAL : BaseDAL<RequisicaoCoordenadaTO>
    {
        #region Construtor
        public RequisicaoCoordenadaDAL() : base(TipoContexto.DataCenter) { }
        #endregion
    }
}
