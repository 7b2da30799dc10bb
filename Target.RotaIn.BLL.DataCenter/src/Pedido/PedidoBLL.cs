/*
 * Business layer for PedidoTO bound to PedidoDAL through the base constructor. It declares no
 * members of its own, so every operation comes from BaseBLL.
 */
#region bibliotecas importadas
using Target.RotaIn.BLL.Base;
using Target.RotaIn.DAL.Base.Interface;
using Target.RotaIn.DAL.DataCenter.Pedido;
using Target.RotaIn.Model.DataCenter.Pedido;
using Target.RotaIn.Helpers.Exceptions;
using Target.RotaIn.Model.DataCenter.Cliente;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.BLL.DataCenter.Montagem;
using Target.RotaIn.Model.Base;
#endregion

namespace Target.RotaIn.BLL.DataCenter.Pedido
{
    public class PedidoBLL : BaseBLL<PedidoTO>
    {
        #region construtor

        public PedidoBLL() : base(new PedidoDAL()) { }
        #endregion 

      

    }
}
