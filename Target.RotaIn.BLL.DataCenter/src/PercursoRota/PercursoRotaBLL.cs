/*
 * Business layer for PercursoRotaTO, built on the generic BaseBLL with a PercursoRotaDAL.
 */
using Target.RotaIn.DAL.DataCenter.PercursoRota;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Model.DataCenter.PercursoRota;

namespace Target.RotaIn.BLL.DataCenter.PercursoRota
{
    public class PercursoRotaBLL : BaseBLL<PercursoRotaTO>
    {
        /// <summary>
        /// Each instance creates its own new PercursoRotaDAL and passes it to the base constructor.
        /// </summary>
        public PercursoRotaBLL() : base(new PercursoRotaDAL()) { }
    }
}
