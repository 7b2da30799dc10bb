/*
 * Business-layer access to CategoriaPedagioTO records, with BaseBLL wired to a CategoriaPedagioDAL
 * for data access.
 */
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.DAL.DataCenter.CategoriaPedagio;

namespace Target.RotaIn.BLL.DataCenter.CategoriaPedagio
{
    public class CategoriaPedagioBLL : BaseBLL<CategoriaPedagioTO>
    {
        public CategoriaPedagioBLL() : base(new CategoriaPedagioDAL()) { }
    }
}
