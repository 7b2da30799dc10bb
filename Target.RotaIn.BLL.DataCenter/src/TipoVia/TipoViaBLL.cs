/*
 * Business-layer access to TipoViaTO records, backed by a TipoViaDAL through BaseBLL.
 */
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Model.DataCenter.TipoVia;
using Target.RotaIn.DAL.DataCenter.TipoVia;

namespace Target.RotaIn.BLL.DataCenter.TipoVia
{
    public class TipoViaBLL : BaseBLL<TipoViaTO>
    {
        public TipoViaBLL() : base(new TipoViaDAL()) { }
    }
}
