/*
 * Maps rows of the DistribuidoraEmpresa table to a BaseTO entity that holds a company's legal
 * name, trade name and CNPJ, tied to its distributor through the IDDistribuidora key and its
 * DistribuidoraTO navigation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.TorneLin.Distribuidora
{
    [Table("DistribuidoraEmpresa")]
    public class DistribuidoraEmpresaTO : BaseTO
    {
        [Key, Column("IDDistribuidoraEmpresa")]
        public int ID { get; set; } // PK

        [Column("RazaoSocial")]
        public string RAZAO_SOCIAL { get; set; }

        [Column("NomeFantasia")]
        public string NOME_FANTASIA { get; set; }

        [Column("Cnpj")]
        public string CNPJ { get; set; }

        [Column("IDDistribuidora")]
        public int ID_DISTRIBUIDORA { get; set; } // FK

        /// <summary>
        /// ForeignKey refers to the ID_DISTRIBUIDORA property, not the database column, so renaming
        /// that property means changing this string too.
        /// </summary>
        [ForeignKey("ID_DISTRIBUIDORA")]
        public DistribuidoraTO DISTRIBUIDORA { get; set; } // FK 
    }
}
