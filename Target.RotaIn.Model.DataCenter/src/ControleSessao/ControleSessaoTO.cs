/*
 * Maps one row of TGTROTA_ControleSessao, tying a screen, user and identifier to their last
 * activity time and an active flag. Both of those are nullable, so rows can exist without either
 * value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.DataCenter.ControleSessao
{
    [Table("TGTROTA_ControleSessao")]
    public class ControleSessaoTO : BaseTO
    {
        /// <summary>
        /// Explicitly marked as key, mapped to ControleSessaoID.
        /// </summary>
        [Key]
        [Column("ControleSessaoID")]
        public int ID { get; set; }

        [Column("Tela")]
        public string TELA { get; set; }

        [Column("Usuario")]
        public string USUARIO { get; set; }

        [Column("Identificador")]
        public string IDENTIFICADOR { get; set; }

        /// <summary>
        /// Nullable, so no activity time has to be stored.
        /// </summary>
        [Column("UltimaDataHoraAtiva")]
        public DateTime? ULTIMA_DATA_HORA_ATIVA { get; set; }

        [Column("Ativa")]
        public bool? ATIVA { get; set; }
    }
}
