/*
 * Maps one row of TGTROTA_TipoVia to a serializable object with three properties: the integer key
 * TipoViaID, a text code and a description. Each property only reads or writes its own private
 * field.
 */
using Target.RotaIn.Model.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Target.RotaIn.Model.DataCenter.TipoVia
{
    [Serializable]
    [Table("TGTROTA_TipoVia")]
    public class TipoViaTO : BaseTO
    {
        /// <summary>
        /// These fields default to 0 and null, and nothing validates them.
        /// </summary>
        private Int32 _id;
        private String _codigo;
        private String _descricao;

        /// <summary>
        /// ID do xRef de TipoVia
        /// </summary>
        [Key]
        [Column("TipoViaID")]
        public Int32 ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Codigo de TipoVia do preenchimento de logradouro
        /// </summary>
        [Column("Codigo")]
        public String CODIGO
        {
            get
            {
                return _codigo;
            }
            // The code is free text, separate from the integer key, and stored unchanged with no
            // uniqueness check here.
            set
            {
                _codigo = value;
            }
        }
        
        /// <summary>
        /// Descrição de TipoVia do endereço
        /// </summary>
        [Column("Descricao")]
        public String DESCRICAO
        {
            get
            {
                return _descricao;
            }
            set
            {
                _descricao = value;
            }
        }
    }
}
