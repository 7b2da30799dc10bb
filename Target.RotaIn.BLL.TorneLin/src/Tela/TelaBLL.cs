/*
 * Screen records are handled entirely by the generic BaseBLL operations, with a TelaDAL supplied
 * through the constructor.
 */
using Target.RotaIn.DAL.TorneLin.Tela;
using Target.RotaIn.Model.TorneLin.Tela;
using Target.RotaIn.Model.Base;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Helpers.Exceptions;

namespace Target.RotaIn.BLL.TorneLin.Tela
{
    public class TelaBLL : BaseBLL<TelaTO>
    {
        public TelaBLL() : base(new TelaDAL()) { }

    }
}
