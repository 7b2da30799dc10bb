/*
 * Gives distributor–industry records the generic BaseBLL operations, wired to a
 * DistribuidoraIndustriaDAL through the constructor.
 */
using Target.RotaIn.DAL.TorneLin.Distribuidora;
using Target.RotaIn.Model.TorneLin.Distribuidora;
using Target.RotaIn.Model.Base;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Helpers.Exceptions;

namespace Target.RotaIn.BLL.TorneLin.Distribuidora
{
    public class DistribuidoraIndustriaBLL : BaseBLL<DistribuidoraIndustriaTO>
    {
        public DistribuidoraIndustriaBLL() : base(new DistribuidoraIndustriaDAL()) { }
    }
}
