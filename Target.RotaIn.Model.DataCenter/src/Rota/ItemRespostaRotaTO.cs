namespace Target.RotaIn.Model.DataCenter.Rota
{
    using System;
    using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
    using System.Xml.Serialization;
    using Target.RotaIn.Model.Base;
    using Target.RotaIn.Model.DataCenter.Endereco;
    using Target.RotaIn.Model.DataCenter.HorarioRecebimento;
    using Target.RotaIn.Model.DataCenter.PontoParada;
    using System.Collections.Generic;

    /// <summary>
    /// Classe que representa os itens da resposta de rota.
    /// </summary>
    [Table("TGTROTA_ItemRespostaRota")]
    [Serializable]
    public class ItemRespostaRotaTO : BaseTO
    {
        /// <summary>
        /// Propriedade que representa o identificador do item da resposta de rota.
        /// </summary>
        [Column("ItemRespostaRotaID")]
        public int ID { get; set; }

        /// <summary>
        /// Propriedade que representa a ordem do item da resposta de rota.
        /// </summary>
        [Column("Ordem")]
        public int ORDEM { get; set; }

        /// <summary>
        /// Propriedade que representa a distancia do item da resposta de rota.
        /// </summary>
        [Column("Distancia")]
        public decimal DISTANCIA { get; set; }

        /// <summary>
        /// Propriedade que representa o custo do item da resposta de rota.
        /// </summary>
        [Column("Custo")]
        public decimal CUSTO { get; set; }

        /// <summary>
        /// Propriedade que representa o percentual de custo do item da resposta de rota.
        /// </summary>
        [Column("PercentualCusto")]
        public decimal PERCENTUAL_CUSTO { get; set; }

        /// <summary>
        /// Propriedade que representa o percentual de custo sobre a venda do item da resposta de rota.
        /// </summary>
        [NotMapped]
        public decimal PERCENTUAL_CUSTO_SOBRE_VENDA { get; set; }

        /// <summary>
        /// Propriedade que representa o valor dos pedidos.
        /// </summary>
        [NotMapped]
        public decimal VALOR_PEDIDOS { get; set; }

        /// <summary>
        /// Propriedade que representa o tempo do item da resposta de rota.
        /// </summary>
        [Column("Tempo")]
        public string TEMPO { get; set; }

        /// <summary>
        /// Propriedade que representa o tempo em segundos do item da resposta de rota.
        /// </summary>
        [Column("TempoSegundos")]
        public decimal TEMPO_SEGUNDOS { get; set; }

        /// <summary>
        /// Propriedade que representa o tempo do item da resposta de rota.
        /// </summary>
        [NotMapped]
        public TimeSpan TEMPO_TIME
        {
            get
            {
                // The getter reads only TEMPO_SEGUNDOS and ignores the TEMPO text, so the seconds
                // column is the one that counts. The decimal goes through double, so a value of
                // 90.5 comes back as 00:01:30.5000000.
                return TimeSpan.FromSeconds(Convert.ToDouble(TEMPO_SEGUNDOS));
            }
            
            set
            {
                // The setter writes both stored columns so they stay in step. Writing TEMPO or
                // TEMPO_SEGUNDOS directly does not update the other one.
                this.TEMPO_SEGUNDOS = Convert.ToDecimal(value.TotalSeconds);
                // TimeSpan.ToString gives the constant format. For example, 5400 seconds is stored
                // as "01:30:00", and 1 day 2 hours is stored as "1.02:00:00".
                this.TEMPO = value.ToString();
            }
        }

        /// <summary>
        /// Propriedade que representa a longitude do item da resposta de rota.
        /// </summary>
        [Column("Longitude")]
        public decimal? LONGITUDE { get; set; }

        /// <summary>
        /// Propriedade que representa a latitude do item da resposta de rota.
        /// </summary>
        [Column("Latitude")]
        public decimal? LATITUDE { get; set; }

        /// <summary>
        /// Propriedade que representa a descricao da origem da coordenada do item da resposta de rota.
        /// </summary>
        [Column("OrigemCoordenada")]
        public string ORIGEM_COORDENADAS_DESCRICAO { get; set; }

        /// <summary>
        /// Propriedade que representa a origem da coordenada do item da resposta de rota.
        /// </summary>
        [NotMapped]
        public Origem_Coordenadas? ORIGEM_COORDENADAS
        {
            get
            {
                // A null or empty description means no origin is set, so the getter returns null
                // instead of parsing.
                if (!string.IsNullOrEmpty(this.ORIGEM_COORDENADAS_DESCRICAO))
                {
                    // The parse ignores case, so the upper-case text written by the setter reads
                    // back as the same member. Text that matches no member makes Enum.Parse throw
                    // ArgumentException, so bad data in the column fails on read.
                    return (Origem_Coordenadas)Enum.Parse(typeof(Origem_Coordenadas), this.ORIGEM_COORDENADAS_DESCRICAO, true);
                }

                return null;
            }

            set
            {
                // Assigning null stores an empty string, because a null Nullable gives "" from
                // ToString. The getter then returns null again, so null round-trips. Values are
                // stored upper-cased.
                this.ORIGEM_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
            }
        }

        /// <summary>
        /// Propriedade que representa a descricao da fonte da coordenada do item da resposta de rota.
        /// </summary>
        [Column("FonteCoordenada")]
        public string FONTE_COORDENADAS_DESCRICAO { get; set; }

        /// <summary>
        /// Propriedade que representa a fonte da coordenada do item da resposta de rota.
        /// </summary>
        [NotMapped]
        public Fonte_Coordenadas? FONTE_COORDENADAS
        {
            get
            {
                // A null or empty description means no source is set, so the getter returns null.
                if (!string.IsNullOrEmpty(this.FONTE_COORDENADAS_DESCRICAO))
                {
                    // The parse ignores case. Text that matches no member makes Enum.Parse throw
                    // ArgumentException.
                    return (Fonte_Coordenadas)Enum.Parse(typeof(Fonte_Coordenadas), this.FONTE_COORDENADAS_DESCRICAO, true);
                }

                return null;
            }

            set
            {
                // Assigning null stores an empty string, which reads back as null. Other values
                // are stored upper-cased.
                this.FONTE_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
            }
        }

        /// <summary>
        /// Propriedade que representa a descricao do agente da coordenada do item da resposta de rota.
        /// </summary>
        [Column("AgenteCoordenada")]
        public string AGENTE_COORDENADAS_DESCRICAO { get; set; }

        /// <summary>
        /// Propriedade que representa o agente da coordenada do item da resposta de rota.
        /// </summary>
        [NotMapped]
        public Agente_Coordenadas? AGENTE_COORDENADAS
        {
            get
            {
                // A null or empty description means no agent is set, so the getter returns null.
                if (!string.IsNullOrEmpty(this.AGENTE_COORDENADAS_DESCRICAO))
                {
                    // The parse ignores case. Text that matches no member makes Enum.Parse throw
                    // ArgumentException.
                    return (Agente_Coordenadas)Enum.Parse(typeof(Agente_Coordenadas), this.AGENTE_COORDENADAS_DESCRICAO, true);
                }

                return null;
            }

            set
            {
                // Assigning null stores an empty string, which reads back as null. Other values
                // are stored upper-cased.
                this.AGENTE_COORDENADAS_DESCRICAO = value.ToString().ToUpper();
            }
        }

        /// <summary>
        /// Propriedade que representa as coordenadas da origem da coordenada do item da resposta de rota.
        /// </summary>
        [NotMapped]
        public CoordenadasTO COORDENADAS
        {
            get
            {
                // A zero in either axis counts as having no coordinate, the same as a missing
                // value. For example, latitude 0 with longitude -46.6 gives null.
                if (((this.LATITUDE == 0) || (this.LONGITUDE == 0)) || (!this.LATITUDE.HasValue || !this.LONGITUDE.HasValue))
                {
                    return null;
                }
    
                // Each read builds a new object. Changing the returned instance does not change
                // this item, so it has to be assigned back through the setter.
                CoordenadasTO coordenadas = new CoordenadasTO();
                coordenadas.LATITUDE = this.LATITUDE;
                coordenadas.LONGITUDE = this.LONGITUDE;
                // The origin, source and agent are read through the enum getters. An unparsable
                // description therefore throws here, even when the position itself is valid.
                coordenadas.ORIGEM_COORDENADAS = this.ORIGEM_COORDENADAS;
                coordenadas.FONTE_COORDENADAS = this.FONTE_COORDENADAS;
                coordenadas.AGENTE_COORDENADAS = this.AGENTE_COORDENADAS;

                return coordenadas;
            }

            set
            {
                // Assigning null clears the position and all three descriptive fields together, so
                // no partial coordinate stays behind.
                if (value == null)
                {
                    this.LATITUDE = null;
                    this.LONGITUDE = null;
                    this.ORIGEM_COORDENADAS = null;
                    this.FONTE_COORDENADAS = null;
                    this.AGENTE_COORDENADAS = null;
                }
                else
                {
                    // Zero values are copied as they are, but the getter will report them as no
                    // coordinate.
                    this.LATITUDE = value.LATITUDE;
                    this.LONGITUDE = value.LONGITUDE;
                    // The three enum fields go through their setters, so they are stored as
                    // upper-case text.
                    this.ORIGEM_COORDENADAS = value.ORIGEM_COORDENADAS;
                    this.FONTE_COORDENADAS = value.FONTE_COORDENADAS;
                    this.AGENTE_COORDENADAS = value.AGENTE_COORDENADAS;
                }
            }
        }

        /// <summary>
        /// Propriedade que representa o identificador do ponto de parada do item da resposta de rota.
        /// </summary>
        [Column("PontoParadaID")]
        public int? ID_PONTO_PARADA { get; set; }

        /// <summary>
        /// Propriedade que representa o objeto do ponto de parada do item da resposta de rota.
        /// </summary>
        [ForeignKey("ID_PONTO_PARADA")]
        public PontoParadaTO PONTO_PARADA { get; set; }

        /// <summary>
        /// Propriedade que representa o identificador de controle de versão do ponto de parada do item da resposta de rota.
        /// </summary>
        [Column("RowIdPontoParada")]
        public string ROWID_PONTO_PARADA { get; set; }

        /// <summary>
        /// Propriedade que representa o identificador da resposta de rota.
        /// </summary>
        [Column("RespostaRotaID")]
        public int ID_RESPOSTA_ROTA { get; set; }

        /// <summary>
        /// Propriedade que representa a resposta da rota.
        /// </summary>
        [ForeignKey("ID_RESPOSTA_ROTA")]
        public RespostaRotaTO RESPOSTA_ROTA { get; set; }

        /// <summary>
        /// Propriedade que representa os horários de recebimento.
        /// </summary>
        [NotMapped]
        public List<HorarioRecebimentoTO> HORARIOS_RECEBIMENTO { get; set; }

        /// <summary>
        /// Propriedade que representa o percentual de custo ideal do item da resposta de rota.
        /// </summary>
        [NotMapped]
        public decimal PERCENTUAL_CUSTO_IDEAL { get; set; }
    }
}
