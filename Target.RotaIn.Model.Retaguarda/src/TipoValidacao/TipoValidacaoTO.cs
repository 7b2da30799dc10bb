/*
 * Maps one row of the validation-type table to an object; each property reads and writes its own
 * private field with no checks, and its Column attribute names the database column it binds to.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.Retaguarda.TipoValidacao
{
    /// <summary>
    /// Lookup of validation types; ID carries no Key attribute, so the key comes from Entity
    /// Framework conventions on the name ID.
    /// </summary>
    [Table("TGTROTA_TipoValidacao")]
    public class TipoValidacaoTO : BaseTO
    {
        #region Atributos
        int _id;
        /// <summary>
        /// Renaming ID without adding a Key attribute would leave no property matching the key
        /// convention.
        /// </summary>
        [Column("TipoValidacaoID")]
        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        string _codigo;
        [Column("Codigo")]
        public string CODIGO
        {
            get
            {
                return this._codigo;
            }
            set
            {
                this._codigo = value;
            }
        }

        string _descricao;
        [Column("Descricao")]
        public string DESCRICAO
        {
            get
            {
                return this._descricao;
            }
            set
            {
                this._descricao = value;
            }
        }

        string _grupo;
        /// <summary>
        /// GRUPO is a fourth plain string column, and null or empty values are kept as given.
        /// </summary>
        [Column("Grupo")]
        public string GRUPO
        {
            get
            {
                return this._grupo;
            }
            set
            {
                this._grupo = value;
            }
        }
        #endregion
    }
}
