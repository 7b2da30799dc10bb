/*
 * Gives UnetTO records the generic BaseBLL access, backed by a UnetDAL passed to the base
 * constructor.
 */
using Target.RotaIn.DAL.TorneLin.Unet;
using Target.RotaIn.Model.TorneLin.Unet;
using Target.RotaIn.Model.Base;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Helpers.Exceptions;

namespace Target.RotaIn.BLL.TorneLin.Unet
{
    public class UnetBLL : BaseBLL<UnetTO>
    {
        public UnetBLL() : base(new UnetDAL()) { }
    }
}
