/*
 * Maps each row of the Empresa table to an entity keyed by CodigoEmpresa, carrying three text
 * columns under the property names below.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.DataCenter.Empresa
{
    [Serializable]
    [Table("Empresa")]
    public class EmpresaTO : BaseTO
    {
        [Column("CodigoEmpresa")]
        [Key]
        public int CODIGO_EMRPESA { get; set; }

        /// <summary>
        /// The Column attribute, not the property name, decides the column: CNPJ reads and writes
        /// CGC.
        /// </summary>
        [Column("CGC")]
        public string CNPJ { get; set; }

        [Column("NomeFantazia")]
        public string NOME_FANTASIA { get; set; }

        [Column("RazaoSocial")]
        public string RAZAO_SOCIAL { get; set; }



    }//end class
}//end namespace
