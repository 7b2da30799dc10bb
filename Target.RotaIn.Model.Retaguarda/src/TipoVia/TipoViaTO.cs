/*
 * Maps one row of the road-type table to an object; each property only reads and writes its own
 * backing field, so any value, including null strings or a zero ID, is stored as given.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.Retaguarda.TipoVia
{
    /// <summary>
    /// Lookup of road types, keyed by TipoViaID; CODIGO and DESCRICAO are free text with no length
    /// or uniqueness rules declared here.
    /// </summary>
    [Table("TGTROTA_TipoVia")]
    public class TipoViaTO : BaseTO
    {
        #region Atributos
        int _id;
        /// <summary>
        /// The explicit Key attribute fixes ID as the key, so renaming the property would not
        /// change which column identifies a row.
        /// </summary>
        [Key]
        [Column("TipoViaID")]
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
        #endregion
    }
}
