/*
 * Maps a request row of TGTROTA_RequisicaoMontagem to an entity. It links the company, the default
 * road and route types, the origin and destination addresses, the stop points and the vehicle
 * validation type, each through an id column paired with a navigation property. The status is
 * stored as text and exposed as an enum through an unmapped wrapper.
 */
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.Retaguarda.Empresa;
using Target.RotaIn.Model.Retaguarda.Endereco;
using Target.RotaIn.Model.Retaguarda.PontoParada;
using Target.RotaIn.Model.Retaguarda.TipoRota;
using Target.RotaIn.Model.Retaguarda.TipoValidacao;
using Target.RotaIn.Model.Retaguarda.TipoVia;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Target.RotaIn.Model.Retaguarda.Montagem {
	
    [Table("TGTROTA_RequisicaoMontagem")]
    public class RequisicaoMontagemTO : BaseTO {
        [Column("RequisicaoMontagemID")]
        [Key]
        public Int32 ID { get; set; }

        [Column("RowIdRequisicaoMontagem")]
        public Guid? ROWID_REQUISICAO_MONTAGEM { get; set; }

        /// <summary>
        /// Computed by the database, so EF leaves it out of inserts and updates and reads back the
        /// value the store produces.
        /// </summary>
        [Column("RowVersion")]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public Byte[] ROW_VERSION { get; set; }


        /// <summary>
        /// Persisted form of SITUACAO; the wrapper's setter always writes it upper-cased.
        /// </summary>
        [Column("Situacao")]
        public String SITUACAO_DESCRICAO { get; set; }

        /// <summary>
        /// The getter parses the stored text ignoring case, and null or empty text yields null;
        /// text that names no enum member makes Enum.Parse throw.
        /// </summary>
        [NotMapped]
        public Situacao_Requisicao? SITUACAO {
            get {
                if(String.IsNullOrEmpty(SITUACAO_DESCRICAO)) return null;
                return (Situacao_Requisicao)Enum.Parse(typeof(Situacao_Requisicao), SITUACAO_DESCRICAO, true);
            }
            set {
                // A null value becomes an empty string through ToString, which the getter then
                // reads back as null.
                SITUACAO_DESCRICAO = value.ToString().ToUpper();
            }
        }

        [Column("URL")]
        public String URL { get; set; }

        [Column("DataHora")]
        public DateTime DATA_HORA { get; set; }

        /// <summary>
        /// Operador.
        /// </summary>
        [Column("Usuario")]
        public String USUARIO { get; set; }

        /// <summary>
        /// Estação de trabalho em uso.
        /// </summary>
        [Column("EstacaoTrabalho")]
        public String ESTACAO_TRABALHO { get; set; }

        /// <summary>
        /// Empresa.
        /// </summary>
        [Column("CodigoEmpresa")]
        public Int32 CODIGO_EMPRESA { get; set; }

        /// <summary>
        /// Empresa.
        /// </summary>
        [ForeignKey("CODIGO_EMPRESA")]
        public EmpresaTO EMPRESA { get; set; }
        
        /// <summary>
        /// Data e Hora da replicação
		/// </summary>
		[Column("DataHoraReplicacao")]
		public DateTime? DATA_HORA_REPLICACAO { get; set; }

        /// <summary>
        /// Declared as a non-nullable Int32, so EF treats this relationship as required; the same
        /// holds for the other id columns below.
        /// </summary>
        [Column("TipoViaPadraoID")]
        public Int32 ID_TIPO_VIA_PADRAO { get; set; }

        /// <summary>
        /// Tipo de via
        /// </summary>
        [ForeignKey("ID_TIPO_VIA_PADRAO")]
        public TipoViaTO TIPO_VIA_PADRAO { get; set; }

        [Column("TipoRotaPadraoID")]
        public Int32 ID_TIPO_ROTA_PADRAO { get; set; }

        /// <summary>
        /// Tipo de rota
        /// </summary>
        [ForeignKey("ID_TIPO_ROTA_PADRAO")]
        public TipoRotaTO TIPO_ROTA_PADRAO { get; set; }

        /// <summary>
        /// Origin and destination both point to EnderecoTO, so each navigation needs its own
        /// ForeignKey attribute to tell the two relationships apart.
        /// </summary>
        [Column("EnderecoOrigemID")]
        public Int32 ID_ENDERECO_ORIGEM { get; set; }

        [ForeignKey("ID_ENDERECO_ORIGEM")]
        public EnderecoTO ENDERECO_ORIGEM { get; set; }

        [Column("EnderecoDestinoID")]
        public Int32 ID_ENDERECO_DESTINO { get; set; }

        [ForeignKey("ID_ENDERECO_DESTINO")]
        public EnderecoTO ENDERECO_DESTINO { get; set; }

        /// <summary>
        /// Carries no attribute, so how it maps depends on how PontoParadaTO is configured.
        /// </summary>
        public List<PontoParadaTO> PONTOS_PARADAS { get; set; }

        [Column("TipoValidacaoVeiculoID")]
        public Int32 ID_TIPO_VALIDACAO_VEICULO { get; set; }

        [ForeignKey("ID_TIPO_VALIDACAO_VEICULO")]
        public TipoValidacaoTO TIPO_VALIDACAO_VEICULO { get; set; }
    }
}
