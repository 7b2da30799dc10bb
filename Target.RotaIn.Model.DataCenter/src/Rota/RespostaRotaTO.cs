/*
 * Maps one routing response row of TGTROTA_RespostaRota. It holds cost, distance, time, weight,
 * volume and count totals, a status with a message, and a link back to the request by integer key,
 * navigation object and external row-id string. The status and the total time each have a
 * persisted column plus a NotMapped typed view. SITUACAO parses and writes SITUACAO_DESCRICAO.
 * TEMPO_TOTAL_TIME reads TEMPO_TOTAL_SEGUNDOS and, on write, fills both the seconds and the text.
 * Item and route-segment lists hang off the response. The duplicated-coordinates list is
 * NotMapped, so it exists only in memory.
 */
using Target.RotaIn.Model.Base;
using System.Collections.Generic;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Target.RotaIn.Model.DataCenter.Rota
{
    [Serializable]
    [Table("TGTROTA_RespostaRota")]
    public class RespostaRotaTO : BaseTO
    {
        /// <summary>
        /// None of the fields are initialised. The lists in particular stay null, and their
        /// properties return null until assigned.
        /// </summary>
        private Int32 _id;
        /// <summary>
        /// This nullable Guid is the external identifier, separate from the integer key _id.
        /// </summary>
        private Nullable<Guid> _rowid_resposta_rota;
        /// <summary>
        /// This is the concurrency stamp. The database fills it because ROW_VERSION is marked
        /// Computed.
        /// </summary>
        private Byte[] _rowversion;
        private DateTime _data_hora;
        private String _situacao_descricao;
        private String _mensagem;
        /// <summary>
        /// The cost and distance totals are non-nullable decimals, so an unset value reads as 0 and
        /// is not distinguishable from a real zero.
        /// </summary>
        private decimal _custo_total_km;
        private decimal _custo_total_pedagio;
        private decimal _custo_total;
        private decimal _percentual_custo;
        private decimal _distancia_total;
        /// <summary>
        /// The text and seconds forms of total time are kept in step only when written through
        /// TEMPO_TOTAL_TIME.
        /// </summary>
        private String _tempo_total;
        private Nullable<decimal> _tempo_total_segundos;
        /// <summary>
        /// The weight, volume and count totals are nullable, so null can mean the value was not
        /// computed.
        /// </summary>
        private Nullable<decimal> _peso_bruto_total;
        private Nullable<decimal> _peso_liquido_total;
        private Nullable<decimal> _volume_total;
        private Nullable<decimal> _cubagem_total;
        private Nullable<Int32> _quantidade_pedidos;
        private Nullable<Int32> _quantidade_entregas;

        /// <summary>
        /// The request is referenced three ways: by foreign-key integer, by navigation object and
        /// by row-id string. Only the first two are linked by the ForeignKey attribute.
        /// </summary>
        private Int32 _requisicao_rota_id;
        private RequisicaoRotaTO _requisicao_rota;
        private String _rowid_requisicao_rota;

        /// <summary>
        /// Child collections are never created here, so callers must assign a list before adding to
        /// it.
        /// </summary>
        private List<ItemRespostaRotaTO> _itens_respostarota;
        private List<Endereco.CoordenadasTO> _duplicadas_coordenadas;
        private List<PercursoRota.PercursoRotaTO> _percursos;

        /// <summary>
        /// ID do xRef de Resposta da Rota
        /// </summary>
        [Key]
        [Column("RespostaRotaID")]
        public Int32 ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// RowID de referência externa do resposta da rota
        /// </summary>
        [Column("RowIdRespostaRota")]
        public Nullable<Guid> ROWID_RESPOSTA_ROTA
        {
            get
            {
                return _rowid_resposta_rota;
            }
            set
            {
                _rowid_resposta_rota = value;
            }
        }

        /// <summary>
        /// RowID carimbo de data e hora de alteração do respostarota
        /// </summary>
        [Column("RowVersion")]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public Byte[] ROW_VERSION
        {
            // Because of DatabaseGeneratedOption.Computed, Entity Framework leaves this column out
            // of inserts and updates and reads the database value back. A value assigned in code
            // is not written.
            get
            {
                return _rowversion;
            }
            set
            {
                _rowversion = value;
            }
        }

        /// <summary>
        /// Data e hora de inclusão da pergunta no sistema ROTAIN, para fins de auditoria.
        /// </summary>
        [Column("DataHora")]
        public DateTime DATA_HORA
        {
            // This is a non-nullable DateTime, so if unset it holds DateTime.MinValue.
            get
            {
                return _data_hora;
            }
            set
            {
                _data_hora = value;
            }
        }

        /// <summary>
        /// Situacao do Resultado dos processos do ROTAIN
        /// </summary>
        [Column("Situacao")]
        public String SITUACAO_DESCRICAO
        {
            get
            {
                return _situacao_descricao;
            }   
            set
            {
                _situacao_descricao = value;
            }
        }

        /// <summary>
        /// Situacao do Resultado dos processos do ROTAIN
        /// </summary>
        [NotMapped]
        public Situacao_Resposta SITUACAO
        {
            get
            {
                // The stored text is parsed case-insensitively on every read. A null description
                // makes Enum.Parse throw ArgumentNullException, and an empty or unknown one throws
                // ArgumentException. A status must therefore be stored before SITUACAO is read.
                return (Situacao_Resposta)Enum.Parse(typeof(Situacao_Resposta), SITUACAO_DESCRICAO, true);
            }
            set
            {
                // The status is stored as the upper-cased member name, which the case-insensitive
                // parse above reads back.
                SITUACAO_DESCRICAO = value.ToString().ToUpper();
            }
        }

        /// <summary>
        /// Mensagem de situacao dos processos do ROTAIN
        /// </summary>
        [Column("Mensagem")]
        public String MENSAGEM
        {
            get
            {
                return _mensagem;
            }
            set
            {
                _mensagem = value;
            }
        }

        /// <summary>
        /// CUSTO_TOTAL_KM
        /// </summary>
        [Column("CustoTotalKm")]
        public decimal CUSTO_TOTAL_KM
        {
            get
            {
                return _custo_total_km;
            }
            set
            {
                _custo_total_km = value;
            }
        }

        /// <summary>
        /// CUSTO_TOTAL_PEDAGIO
        /// </summary>
        [Column("CustoTotalPedagio")]
        public decimal CUSTO_TOTAL_PEDAGIO
        {
            get
            {
                return _custo_total_pedagio;
            }
            set
            {
                _custo_total_pedagio = value;
            }
        }

        /// <summary>
        /// CUSTO_TOTAL
        /// </summary>
        [Column("CustoTotal")]
        public decimal CUSTO_TOTAL
        {
            get
            {
                return _custo_total;
            }
            set
            {
                _custo_total = value;
            }
        }

        /// <summary>
        /// PERCENTUAL_CUSTO
        /// </summary>
        [Column("PercentualCusto")]
        public decimal PERCENTUAL_CUSTO
        {
            get
            {
                return _percentual_custo;
            }
            set
            {
                _percentual_custo = value;
            }
        }

        /// <summary>
        /// DISTANCIA_TOTAL
        /// </summary>
        [Column("DistanciaTotal")]
        public decimal DISTANCIA_TOTAL
        {
            get
            {
                return _distancia_total;
            }
            set
            {
                _distancia_total = value;
            }
        }

        /// <summary>
        /// TEMPO_TOTAL
        /// </summary>
        [Column("TempoTotal")]
        public String TEMPO_TOTAL
        {
            // Free text, set here only by the TEMPO_TOTAL_TIME setter. Writing
            // TEMPO_TOTAL_SEGUNDOS directly leaves this text unchanged.
            get
            {
                return _tempo_total;
            }
            set
            {
                _tempo_total = value;
            }
        }

        /// <summary>
        /// TEMPO_TOTAL_SEGUNDOS
        /// </summary>
        [Column("TempoTotalSegundos")]
        public Nullable<decimal> TEMPO_TOTAL_SEGUNDOS
        {
            get
            {
                return _tempo_total_segundos;
            }
            set
            {
                _tempo_total_segundos = value;
            }
        }

        /// <summary>
        /// TEMPO_TOTAL_TIME, Valor usado para visualização na tela
        /// </summary>
        [NotMapped]
        public TimeSpan TEMPO_TOTAL_TIME
        {
            get
            {
                // Null seconds are treated as 0. For example, 3725 seconds gives a TimeSpan of
                // 01:02:05, and null gives 00:00:00.
                return TimeSpan.FromSeconds(Convert.ToDouble(TEMPO_TOTAL_SEGUNDOS ?? 0.0M));
            }
            set
            {
                // Both persisted forms are written from the same TimeSpan. For example, 1 day 2
                // hours stores 93600 seconds and the text "1.02:00:00".
                TEMPO_TOTAL_SEGUNDOS = Convert.ToDecimal(value.TotalSeconds);
                TEMPO_TOTAL = value.ToString();
            }
        }

        /// <summary>
        /// PESO_BRUTO_TOTAL
        /// </summary>
        [Column("PesoBrutoTotal")]
        public Nullable<decimal> PESO_BRUTO_TOTAL
        {
            get
            {
                return _peso_bruto_total;
            }
            set
            {
                _peso_bruto_total = value;
            }
        }

        /// <summary>
        /// PESO_LIQUIDO_TOTAL
        /// </summary>
        [Column("PesoLiquidoTotal")]
        public Nullable<decimal> PESO_LIQUIDO_TOTAL
        {
            get
            {
                return _peso_liquido_total;
            }
            set
            {
                _peso_liquido_total = value;
            }
        }

        /// <summary>
        /// VOLUME_TOTAL
        /// </summary>
        [Column("VolumeTotal")]
        public Nullable<decimal> VOLUME_TOTAL
        {
            get
            {
                return _volume_total;
            }
            set
            {
                _volume_total = value;
            }
        }

        /// <summary>
        /// CUBAGEM_TOTAL
        /// </summary>
        [Column("CubagemTotal")]
        public Nullable<decimal> CUBAGEM_TOTAL
        {
            get
            {
                return _cubagem_total;
            }
            set
            {
                _cubagem_total = value;
            }
        }

        /// <summary>
        /// QUANTIDADE_PEDIDOS
        /// </summary>
        [Column("QuantidadePedidos")]
        public Nullable<Int32> QUANTIDADE_PEDIDOS
        {
            get
            {
                return _quantidade_pedidos;
            }
            set
            {
                _quantidade_pedidos = value;
            }
        }

        /// <summary>
        /// QUANTIDADE_ENTREGAS
        /// </summary>
        [Column("QuantidadeEntregas")]
        public Nullable<Int32> QUANTIDADE_ENTREGAS
        {
            get
            {
                return _quantidade_entregas;
            }
            set
            {
                _quantidade_entregas = value;
            }
        }

        /// <summary>
        /// RequisicaoRotaID
        /// </summary>
        [Column("RequisicaoRotaID")]
        public Int32 ID_REQUISICAO_ROTA
        {
            // This is the scalar foreign key that the ForeignKey attribute on REQUISICAO_ROTA
            // points to, so the two should name the same request.
            get
            {
                return _requisicao_rota_id;
            }
            set
            {
                _requisicao_rota_id = value;
            }
        }

        /// <summary>
        /// REQUISICAO_ROTA
        /// </summary>
        [ForeignKey("ID_REQUISICAO_ROTA")]
        public RequisicaoRotaTO REQUISICAO_ROTA
        {
            // This navigation is resolved through ID_REQUISICAO_ROTA. Assigning it does not update
            // ROWID_REQUISICAO_ROTA.
            get
            {
                return _requisicao_rota;
            }
            set
            {
                _requisicao_rota = value;
            }
        }

        /// <summary>
        /// ROWID_REQUISICAO_ROTA
        /// </summary>
        [Column("RowIdRequisicaoRota")]
        public String ROWID_REQUISICAO_ROTA
        {
            // This string is kept apart from the integer foreign key, and nothing here keeps the
            // two consistent.
            get
            {
                return _rowid_requisicao_rota;
            }
            set
            {
                _rowid_requisicao_rota = value;
            }
        }

        /// <summary>
        /// Lista de itens da Resposta
        /// </summary>
        public List<ItemRespostaRotaTO> ITENS_RESPOSTA
        {
            // This list has no NotMapped attribute, so unlike COORDENADAS_DUBLICADAS it is left to
            // Entity Framework to map.
            get
            {
                return _itens_respostarota;
            }
            set
            {
                _itens_respostarota = value;
            }
        }

        /// <summary>
        /// Lista de coordenadas duplicadas
        /// </summary>
        [NotMapped]
        public List<Endereco.CoordenadasTO> COORDENADAS_DUBLICADAS
        {
            // This property is NotMapped, so the list is never saved or loaded. It is filled only
            // by code that builds the response.
            get
            {
                return _duplicadas_coordenadas;
            }
            set
            {
                _duplicadas_coordenadas = value;
            }
        }

        /// <summary>
        /// Detalhe dos percursos da Resposta
        /// </summary>
        public List<PercursoRota.PercursoRotaTO> PERCURSOS
        {
            // The route segments are mapped like ITENS_RESPOSTA and likewise start as null.
            get
            {
                return _percursos;
            }
            set
            {
                _percursos = value;
            }
        }
    }
}
