using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Pedido;

namespace Target.RotaIn.DAL.DataCenter.Pedido
{
    /// <summary>
    /// Orders with only the generic base operations.
    /// </summary>
    public class PedidoDAL : BaseDAL<PedidoTO>
    {
        public PedidoDAL() : base(TipoContexto.DataCenter) { }
    }
}
