/*
 * Maps one row of the TGTROTA_RequisicaoCoordenada table for Entity Framework, linking a
 * coordinate request to an address and exposing its stored status text as an enum.
 */
using System;
using Target.RotaIn.Model.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Retaguarda.Endereco;


namespace Target.RotaIn.Model.Retaguarda.Endereco
{
    [Table("TGTROTA_RequisicaoCoordenada")]
    public class RequisicaoCoordenadaTO : BaseTO
    {
        [Key]
        [Column("RequisicaoCoordenadaID")]
        public int ID { get; set; }

        [Column("RowIdRequisicaoCoordenada")]
        public Nullable<System.Guid> ROWID_REQUISICAO_COORDENADA { get; set; }

        /// <summary>
        /// The database fills this value, and Entity Framework reads it back after inserts and
        /// updates but never writes it.
        /// </summary>
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Computed)]
        [Column("RowVersion")]
        public byte[] ROW_VERSION { get; set; }

        [Column("URL")]
        public String URL { get; set; }

        [Column("DataHora")]
        public DateTime DATA_HORA { get; set; }

        [Column("Usuario")]
        public String USUARIO { get; set; }

        [Column("EstacaoTrabalho")]
        public String ESTACAO_TRABALHO { get; set; }

        [Column("CodigoEmpresa")]
        public int CODIGO_EMPRESA { get; set; }

        [Column("CodigoCliente")]
        public int CODIGO_CLIENTE { get; set; }

        [Column("Situacao")]
        public String SITUACAO_DESCRICAO { get; set; }

        /// <summary>
        /// This property is not mapped, so reads and writes go through SITUACAO_DESCRICAO, the only
        /// stored form of the status.
        /// </summary>
        [NotMapped]
        public Situacao_Requisicao SITUACAO
        {
            get
            {
                // Parsing ignores case, so stored text in any casing maps to its member, while
                // null or unknown text makes Enum.Parse throw.
                return (Situacao_Requisicao)(Enum.Parse(typeof(Situacao_Requisicao), SITUACAO_DESCRICAO, true));
            }
            set
            {
                // The member name is stored in upper case, so a member named Abc is saved as ABC.
                SITUACAO_DESCRICAO = value.ToString().ToUpper();
            }
        }

        [Column("DataHoraReplicacao")]
        public Nullable<DateTime> DATA_HORA_REPLICACAO { get; set; }

        [Column("RowIdEndereco")]
        public String ROWID_ENDERECO { get; set; }

        [Column("EnderecoID")]
        public int ID_ENDERECO { get; set; }

        /// <summary>
        /// ID_ENDERECO is the foreign key for this navigation to EnderecoTO.
        /// </summary>
        [ForeignKey("ID_ENDERECO")]
        public EnderecoTO ENDERECO { get; set; }

        [Column("LatitudeAtual")]
        public Nullable<Decimal> LATITUDE_ATUAL { get; set; }

        [Column("LongitudeAtual")]
        public Nullable <Decimal> LONGITUDE_ATUAL { get; set; }

    }
}
