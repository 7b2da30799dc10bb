using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Target.RotaIn.Model.DataCenter.HorarioRecebimento
{
    /// <summary>
    /// Classe que contém os horários para recebimento da mercadoria no cliente.
    /// </summary>
    [Table("TGTROTA_HorarioRecebimento")]
    public class HorarioRecebimentoTO : Base.BaseTO
    {
        #region Propriedades

        /// <summary>
        /// Identificador do horario de recebimento
        /// </summary>
        [Column("HorarioRecebimentoID")]
        [Key]
        public Int32 ID { get; set; }

        /// <summary>
        /// Código do cliente na empresa 
        /// </summary>
        [Column("CodigoCliente")]
        public Int32 CODIGO_CLIENTE { get; set; }
        /// <summary>
        /// Numero sequencial do registro
        /// </summary>
        [Column("SeqRecebimento")]
        public Int16 SEQ_RECEBIMENTO { get; set; }
        /// <summary>
        /// Função que armazena o dia da semana do recebimento.
        /// </summary>
        [Column("DiaSemana")]
        public String DIA_SEMANA { get; set; }
        /// <summary>
        /// Função que armazena a hora de inicio do recebimento.
        /// </summary>
        [Column("HorarioInicio")]
        public DateTime HORARIO_INICIO { get; set; }
        /// <summary>
        /// Função que armazena a hora de termino do recebimento.
        /// </summary>
        [Column("HorarioTermino")]
        public DateTime HORARIO_TERMINO { get; set; }
        /// <summary>
        /// Função que armazena se o recebimento esta ativo ou não.
        /// </summary>
        [Column("Recebimento")]
        public Boolean? RECEBIMENTO { get; set; }
        /// <summary>
        /// RowID carimbo de data e hora de alteração do HorarioRecebimento
        /// </summary>
        [Column("RowVersion")]
        public Byte[] ROW_VERSION { get; set; }

        #endregion
    }
}
