/*
 * Describes one client row of the TGTROTA_Clientes table as a plain data object. Each public
 * property wraps one private field with no extra logic, and its Column attribute names the table
 * column it maps to, with IdCliente marked as the key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.Retaguarda.Cliente
{
    /// <summary>
    /// Table and column names come from the attributes, not from the property names. Renaming a
    /// property keeps its mapped column, but changing an attribute's text changes which column it
    /// reads and writes.
    /// </summary>
    [Table("TGTROTA_Clientes")]
    public class ClienteTO : BaseTO
    {
        #region Atributos

        int _id;
        [Key]
        [Column("IdCliente")]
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

        int _codCliente;
        [Column("CodigoCliente")]
        public int CODIGO_CLIENTE
        {
            get
            {
                return this._codCliente;
            }
            set
            {
                this._codCliente = value;
            }
        }

        string _razaoSocial;
        [Column("RazaoSocial")]
        public string RAZAO_SOCIAL
        {
            get
            {
                return this._razaoSocial;
            }
            set
            {
                this._razaoSocial = value;
            }
        }

        string _nomeFantasia;
        [Column("NomeFantasia")]
        public string NOME_FANTASIA
        {
            get
            {
                return this._nomeFantasia;
            }
            set
            {
                this._nomeFantasia = value;
            }
        }
        #endregion
    }
}
