/*
 * Business logic for route types. It hands a new TipoRotaDAL to BaseBLL, which does the data
 * access.
 */
using Target.RotaIn.BLL.Base;
using Target.RotaIn.DAL.DataCenter.TipoRota;
using Target.RotaIn.Model.DataCenter.Rota;

namespace Target.RotaIn.BLL.DataCenter.TipoRota
{
    public class TipoRotaBLL : BaseBLL<TipoRotaTO>
    {
        public TipoRotaBLL()
            : base(new TipoRotaDAL())
        { }
    }
}
