using System.Data.SqlClient;
using System.Data.Common;
using LinqKit;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Pedagio;

namespace Target.RotaIn.DAL.DataCenter.Pedagio
{
    /// <summary>
    /// Data access for PedagioTO, bound to the DataCenter context, with no queries beyond those of
    /// BaseDAL.
    /// </summary>
    public class PedagioDAL : BaseDAL<PedagioTO>
    {
        public PedagioDAL()
            : base(TipoContexto.DataCenter)
        { }
    }
}
