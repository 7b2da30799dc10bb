/*
 * Maps the Permissao table to an entity that holds only a permission's integer key and its
 * description text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.TorneLin.Permissao
{
    [Table("Permissao")]
    public class PermissaoTO : BaseTO
    {
        [Column("IDPermissao"), Key]
        public int ID { get; set; }

        [Column("PermissaoDesc")]
        public String DESCRICAO { get; set; }
    }
}
