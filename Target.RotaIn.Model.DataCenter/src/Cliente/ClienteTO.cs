/*
 * Maps one row of the TGTROTA_Clientes table to a serializable object whose four properties each
 * read and write one private field, with Column attributes giving the database column names. ID is
 * the key (IdCliente); the client code and the two name strings are ordinary columns with no
 * checks or conversions on assignment.
 */
using Target.RotaIn.Model.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Target.RotaIn.Model.DataCenter.Cliente
{
    /// <summary>
    /// Classe que armazena dados básicos de Cliente
    /// </summary>
    [Serializable]
    [Table("TGTROTA_Clientes")]
    public class ClienteTO : BaseTO
    {
        #region Campos

        /// <summary>
        /// Backing fields start at 0 or null until set. The classes only store the values they are
        /// given.
        /// </summary>
        private Int32 _id;
        /// <summary>
        /// This business code is separate from the _id key. Nothing here ties the two together or
        /// requires the code to be unique.
        /// </summary>
        private Int32 _codigo_cliente;
        private String _razao_social;
        private String _nome_fantasia;
        #endregion

        #region Propriedades
        /// <summary>
        /// ID do CLIENTE
        /// </summary>
        [Column("IdCliente")]
        [Key]
        public Int32 ID
        {
            get
            {
                return _id;
            }
            // There is no validation here. Any value, including 0 or a negative number, is stored
            // unchanged.
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Código do cliente na empresa
        /// </summary>
        [Column("CodigoCliente")]
        public Int32 CODIGO_CLIENTE
        {
            get
            {
                return _codigo_cliente;
            }
            set
            {
                _codigo_cliente = value;
            }
        }

        /// <summary>
        /// Razão social do cliente
        /// </summary>
        [Column("RazaoSocial")]
        public String RAZAO_SOCIAL
        {
            get
            {
                return _razao_social;
            }
            // A null or empty name is accepted and stored as given.
            set
            {
                _razao_social = value;
            }
        }

        /// <summary>
        /// Nome Fantasia do cliente
        /// </summary>
        [Column("NomeFantasia")]
        public String NOME_FANTASIA
        {
            get
            {
                return _nome_fantasia;
            }
            set
            {
                _nome_fantasia = value;
            }
        }
        #endregion
    }
}
