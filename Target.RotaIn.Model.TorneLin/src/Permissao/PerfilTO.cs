/*
 * Maps the Perfil table. Each row is a profile with a description and an active flag, and it
 * belongs to one distributor through the ID_DISTRIBUIDORA foreign key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.TorneLin.Distribuidora;

namespace Target.RotaIn.Model.TorneLin.Permissao
{
    [Table("Perfil")]
    public class PerfilTO : BaseTO
    {
        [Key, Column("IDPerfil")]
        public int ID { get; set; } // PK

        [Column("PerfilDesc")]
        public String DESCRICAO { get; set; }

        [Column("Ativo")]
        public Boolean ATIVO { get; set; }

        [Column("IDDistribuidora")]
        public int ID_DISTRIBUIDORA { get; set; } // FK

        /// <summary>
        /// The navigation property is spelled DISTRIBUIDOTA, so includes and queries must use that
        /// exact name.
        /// </summary>
        [ForeignKey("ID_DISTRIBUIDORA")]
        public DistribuidoraTO DISTRIBUIDOTA { get; set; } // FK 
    }
}
