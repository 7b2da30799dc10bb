namespace Target.RotaIn.Model.DataCenter.Montagem
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
    using Target.RotaIn.Model.Base;
    using Target.RotaIn.Model.DataCenter.Empresa;
    using Target.RotaIn.Model.DataCenter.Endereco;
    using Target.RotaIn.Model.DataCenter.PontoParada;
    using Target.RotaIn.Model.DataCenter.Rota;
    using Target.RotaIn.Model.DataCenter.TipoValidacao;
    using Target.RotaIn.Model.DataCenter.TipoVia;

    /// <summary>
    /// Classe de transferência de dados da requisição da montagem.
    /// </summary>
    [Serializable]
    [Table("TGTROTA_RequisicaoMontagem")]
    public class RequisicaoMontagemTO : BaseTO
    {
        /// <summary>
        /// Propriedade que representa o identificador da requisição da montagem.
        /// </summary>
        [Key]
        [Column("RequisicaoMontagemID")]
        public int ID { get; set; }

        /// <summary>
        /// Propriedade que representa o identificador do controle de versão atual do registro da requisição da montagem na base de dados.
        /// </summary>
        [Column("RowIdRequisicaoMontagem")]
        public string ROWID_REQUISICAO_MONTAGEM { get; set; }

        /// <summary>
        /// Propriedade que representa a versão atual do controle de versão da requisição da montagem na base de dados.
        /// </summary>
        [Column("RowVersion")]
        public byte[] ROW_VERSION { get; set; }

        /// <summary>
        /// Propriedade que representa a descrição de uma situação. Essa propridade é utilizada para realizar o parser da enum SITUACAO_REQUISICAO
        /// </summary>
        [Column("Situacao")]
        public string SITUACAO_DESCRICAO { get; set; }

        /// <summary>
        /// Propriedade que representa a situação da requisição da montagem.
        /// </summary>
        [NotMapped]
        public Situacao_Requisicao? SITUACAO
        {
            get
            {
                // A null or empty description means the situation is unset, so the getter returns
                // null instead of parsing.
                if (string.IsNullOrEmpty(this.SITUACAO_DESCRICAO))
                {
                    return null;
                }

                // The parse ignores case, so text stored in any casing maps to the same member. A
                // description that matches no Situacao_Requisicao member makes Enum.Parse throw
                // ArgumentException whenever SITUACAO is read. A numeric string also parses, even
                // when it matches no defined member.
                return (Situacao_Requisicao)Enum.Parse(typeof(Situacao_Requisicao), this.SITUACAO_DESCRICAO, true);                
            }

            set
            {
                // Assigning null stores an empty string, because a null Nullable gives "" from
                // ToString, and that reads back as null. Other values are stored upper-cased.
                // SITUACAO_DESCRICAO is the mapped column, so this setter is what reaches the
                // database.
                this.SITUACAO_DESCRICAO = value.ToString().ToUpper();
            }
        }

        /// <summary>
        /// Propriedade que identifica a URL em que a requisição está será ou foi roteirizada.
        /// </summary>
        [Column("URL")]
        public string URL { get; set; }

        /// <summary>
        /// Propriedade que representa a data e hora de quando a roteirização foi realizada.
        /// </summary>
        [Column("DataHora")]
        public DateTime DATA_HORA { get; set; }

        /// <summary>
        /// Propriedade que representa o usuário que realizou a requisição.
        /// </summary>
        [Column("Usuario")]
        public string USUARIO { get; set; }

        /// <summary>
        /// Propriedade que representa a estação de trabalho de onde a requisição foi realizada.
        /// </summary>
        [Column("EstacaoTrabalho")]
        public string ESTACAO_TRABALHO { get; set; }

        /// <summary>
        /// Propriedade que representa a empresa.
        /// </summary>
        [Column("CodigoEmpresa")]
        public int CODIGO_EMPRESA { get; set; }

        /// <summary>
        /// Propriedade que representa a empresa que pertence essa requisição de montagem.
        /// </summary>
        [ForeignKey("CODIGO_EMPRESA")]
        public EmpresaTO EMPRESA { get; set; }

        /// <summary>
        /// Propriedade que representa a data e hora que foi realizado a replicação da montagem realizada na origem por outro sistema.
        /// </summary>
        [Column("DataHoraReplicacao")]
        public DateTime? DATA_HORA_REPLICACAO { get; set; }

        /// <summary>
        /// Propriedade que representa o identificador do tipo de via padrão utilizado no ponto de parada dessa requisição de montagem.
        /// </summary>
        [Column("TipoViaPadraoID")]
        public int ID_TIPO_VIA_PADRAO { get; set; }

        /// <summary>
        /// Propriedade que representa o tipo de via padrão utilizado no ponto de parada dessa requisição de montagem.
        /// </summary>
        [ForeignKey("ID_TIPO_VIA_PADRAO")]
        public TipoViaTO TIPO_VIA_PADRAO { get; set; }

        /// <summary>
        /// Propriedade que representa o identificador do tipo de rota padrão utilizado no ponto de parada dessa requisição de montagem.
        /// </summary>
        [Column("TipoRotaPadraoID")]
        public int ID_TIPO_ROTA_PADRAO { get; set; }

        /// <summary>
        /// Propriedade que representa o tipo de rota padrão utilizado no ponto de parada dessa requisição de montagem.
        /// </summary>
        [ForeignKey("ID_TIPO_ROTA_PADRAO")]
        public TipoRotaTO TIPO_ROTA_PADRAO { get; set; }

        /// <summary>
        /// Propriedade que representa o identificador do endereço de origem da requisição de montagem.
        /// </summary>
        [Column("EnderecoOrigemID")]
        public int ID_ENDERECO_ORIGEM { get; set; }

        /// <summary>
        /// Propriedade que representa o endereço de origem da requisição de montagem.
        /// </summary>
        [ForeignKey("ID_ENDERECO_ORIGEM")]
        public EnderecoTO ENDERECO_ORIGEM { get; set; }

        /// <summary>
        /// Propriedade que representa o identificador do endereço de destino da requisição de montagem.
        /// </summary>
        [Column("EnderecoDestinoID")]
        public int ID_ENDERECO_DESTINO { get; set; }

        /// <summary>
        /// Propriedade que representa o endereço de destino da requisição de montagem.
        /// </summary>
        [ForeignKey("ID_ENDERECO_DESTINO")]
        public EnderecoTO ENDERECO_DESTINO { get; set; }

        /// <summary>
        /// Propriedade que representa a lista dos pontos de parada que pertencem a requisição de montagem.
        /// </summary>
        public List<PontoParadaTO> PONTOS_PARADAS { get; set; }

        /// <summary>
        /// Propriedade que representa o identificador do tipo de pontuação para validação especial do veículo.
        /// </summary>
        [Column("TipoValidacaoVeiculoID")]
        public int ID_TIPO_VALIDACAO_VEICULO { get; set; }

        /// <summary>
        /// Propriedade que representa o tipo de pontuação para validação especial do veículo.
        /// </summary>
        [ForeignKey("ID_TIPO_VALIDACAO_VEICULO")]
        public TipoValidacaoTO TIPO_VALIDACAO_VEICULO { get; set; }
    }
}
