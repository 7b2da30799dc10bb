/*
 * Gives server records the generic BaseBLL operations over a ServidorDAL. DistribuidoraBLL calls
 * its ObterPeloID to attach a distributor's server.
 */
using Target.RotaIn.DAL.TorneLin.Servidor;
using Target.RotaIn.Model.TorneLin.Servidor;
using Target.RotaIn.Model.Base;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Helpers.Exceptions;
using Target.RotaIn.Model.TorneLin.Distribuidora;

namespace Target.RotaIn.BLL.TorneLin.Servidor
{
    public class ServidorBLL : BaseBLL<ServidorTO>
    {
        public ServidorBLL() : base(new ServidorDAL()) { }
    }
}
