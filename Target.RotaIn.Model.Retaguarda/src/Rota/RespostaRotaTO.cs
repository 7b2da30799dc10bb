/*
 * Maps one route result row to Entity Framework, with each column held in a private backing field
 * behind a plain get/set property. Two unmapped properties convert stored columns instead of
 * holding their own state: SITUACAO parses and writes the SITUACAO_DESCRICAO text, and
 * TEMPO_TOTAL_TIME reads TEMPO_TOTAL_SEGUNDOS and writes both it and TEMPO_TOTAL. The request link
 * is kept twice, as the integer key with its navigation and as a separate row id string. The items
 * and legs lists are filled only when loaded or assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.Retaguarda.Rota
{
    /// <summary>
    /// Result of one route calculation, linked to the request that produced it through
    /// ID_REQUISICAO_ROTA.
    /// </summary>
    [Table("TGTROTA_RespostaRota")]
    public class RespostaRotaTO : Base.BaseTO
    {
        #region Atributos

        /// <summary>
        /// Key backing field; a new object holds 0 here until a value is assigned.
        /// </summary>
        int _id;
        [Column("RespostaRotaID")]
        [Key]
        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// Kept as text, while RequisicaoRotaTO stores its own row id as a nullable Guid, so
        /// matching the two needs a conversion.
        /// </summary>
        string _rowIdRespostaRota;
        [Column("RowIdRespostaRota")]
        public string ROWID_RESPOSTA_ROTA
        {
            get
            {
                return this._rowIdRespostaRota;
            }
            set
            {
                this._rowIdRespostaRota = value;
            }
        }

        /// <summary>
        /// Carries no DatabaseGenerated or Timestamp attribute, so Entity Framework maps it as an
        /// ordinary byte array column.
        /// </summary>
        byte[] _rowVersion;
        [Column("RowVersion")]
        public byte[] ROW_VERSION
        {
            get
            {
                return this._rowVersion;
            }
            set
            {
                this._rowVersion = value;
            }
        }

        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        DateTime _dataHora;
        [Column("DataHora")]
        public DateTime DATA_HORA
        {
            get
            {
                return this._dataHora;
            }
            set
            {
                this._dataHora = value;
            }
        }
        
        /// <summary>
        /// Shared with SITUACAO: writes through that property leave the upper-cased enum name here,
        /// while direct writes may store any casing.
        /// </summary>
        string _situacao;
        [Column("Situacao")]
        public string SITUACAO_DESCRICAO
        {
            get
            {
                return this._situacao;
            }
            set
            {
                this._situacao = value;
            }
        }

        /// <summary>
        /// Unlike the nullable wrappers on addresses, this throws when SITUACAO_DESCRICAO is null
        /// or empty, so a freshly created row must have its situation set before being read.
        /// </summary>
        [NotMapped]
        public Situacao_Resposta SITUACAO
        {
            get
            {
                // Parsing ignores case, so text written in lower case straight into
                // SITUACAO_DESCRICAO still reads back; text naming no member throws.
                return (Situacao_Resposta)Enum.Parse(typeof(Situacao_Resposta), this.SITUACAO_DESCRICAO, true);
            }
            set
            {
                // Upper-casing keeps the stored text uniform, and the case-insensitive parse in
                // the getter makes the round trip work.
                this.SITUACAO_DESCRICAO = value.ToString().ToUpper();
            }
        }

        string _mensagem;
        [Column("Mensagem")]
        public string MENSAGEM
        {
            get
            {
                return this._mensagem;
            }
            set
            {
                this._mensagem = value;
            }
        }

        /// <summary>
        /// Each cost total is stored on its own; nothing in this class derives CUSTO_TOTAL from the
        /// kilometre and toll totals.
        /// </summary>
        decimal _custoTotalKm;
        [Column("CustoTotalKm")]
        public decimal CUSTO_TOTAL_KM
        {
            get
            {
                return this._custoTotalKm;
            }
            set
            {
                this._custoTotalKm = value;
            }
        }

        decimal _custoTotalPedagio;
        [Column("CustoTotalPedagio")]
        public decimal CUSTO_TOTAL_PEDAGIO
        {
            get
            {
                return this._custoTotalPedagio;
            }
            set
            {
                this._custoTotalPedagio = value;
            }
        }

        decimal _custoTotal;
        [Column("CustoTotal")]
        public decimal CUSTO_TOTAL
        {
            get
            {
                return this._custoTotal;
            }
            set
            {
                this._custoTotal = value;
            }
        }

        /// <summary>
        /// Plain stored decimal; this class applies no range check and does not compute it from the
        /// costs.
        /// </summary>
        decimal _percentualCusto;
        [Column("PercentualCusto")]
        public decimal PERCENTUAL_CUSTO
        {
            get
            {
                return this._percentualCusto;
            }
            set
            {
                this._percentualCusto = value;
            }
        }

        /// <summary>
        /// Non-nullable, so a result without a distance stores 0.
        /// </summary>
        decimal _distanciaTotal;
        [Column("DistanciaTotal")]
        public decimal DISTANCIA_TOTAL
        {
            get
            {
                return this._distanciaTotal;
            }
            set
            {
                this._distanciaTotal = value;
            }
        }
        
        /// <summary>
        /// Text form of the duration; setting it directly does not update TEMPO_TOTAL_SEGUNDOS, and
        /// TEMPO_TOTAL_TIME never reads it.
        /// </summary>
        string _tempoTotal;
        [Column("TempoTotal")]
        public string TEMPO_TOTAL
        {
            get
            {
                return this._tempoTotal;
            }
            set
            {
                this._tempoTotal = value;
            }
        }

        /// <summary>
        /// Source read by TEMPO_TOTAL_TIME; a null here leaves no way to tell an unknown time from
        /// a zero one once read through that property.
        /// </summary>
        decimal? _tempoTotalSegundos;
        [Column("TempoTotalSegundos")]
        public decimal? TEMPO_TOTAL_SEGUNDOS
        {
            get
            {
                return this._tempoTotalSegundos;
            }
            set
            {
                this._tempoTotalSegundos = value;
            }
        }
        
        /// <summary>
        /// Not mapped: the stored seconds are the source of truth; a null count reads as a zero
        /// TimeSpan.
        /// </summary>
        [NotMapped]
        public TimeSpan TEMPO_TOTAL_TIME
        {
            get
            {
                // A null count falls back to 0 and gives TimeSpan.Zero; the decimal is converted
                // to double before FromSeconds.
                return TimeSpan.FromSeconds(Convert.ToDouble(this.TEMPO_TOTAL_SEGUNDOS??0));
            }
            set
            {
                // Writes both columns so the seconds and the text form stay in step, e.g. 3725
                // seconds gives TEMPO_TOTAL "01:02:05".
                this.TEMPO_TOTAL_SEGUNDOS = Convert.ToDecimal(value.TotalSeconds);
                // TimeSpan.ToString gives "d.hh:mm:ss" once the duration reaches a day, e.g. 90000
                // seconds becomes "1.01:00:00".
                this.TEMPO_TOTAL = value.ToString();
            }
        }

        /// <summary>
        /// Nullable like the per-order weights in PedidoTO, so a missing total stays distinct from
        /// a zero total.
        /// </summary>
        decimal? _pesoBrutoTotal;
        [Column("PesoBrutoTotal")]
        public decimal? PESO_BRUTO_TOTAL
        {
            get
            {
                return this._pesoBrutoTotal;
            }
            set
            {
                this._pesoBrutoTotal = value;
            }
        }

        decimal? _pesoLiquidoTotal;
        [Column("PesoLiquidoTotal")]
        public decimal? PESO_LIQUIDO_TOTAL
        {
            get
            {
                return this._pesoLiquidoTotal;
            }
            set
            {
                this._pesoLiquidoTotal = value;
            }
        }

        /// <summary>
        /// Decimal here although PedidoTO.VOLUME is an int, so a sum of order volumes fits without
        /// a cast.
        /// </summary>
        decimal? _volumeTotal;
        [Column("VolumeTotal")]
        public decimal? VOLUME_TOTAL
        {
            get
            {
                return this._volumeTotal;
            }
            set
            {
                this._volumeTotal = value;
            }
        }

        decimal? _cubagemTotal;
        [Column("CubagemTotal")]
        public decimal? CUBAGEM_TOTAL
        {
            get
            {
                return this._cubagemTotal;
            }
            set
            {
                this._cubagemTotal = value;
            }
        }
        
        /// <summary>
        /// Counts orders and deliveries separately; both are nullable and nothing in this class
        /// fills them.
        /// </summary>
        int? _quantidadePedidos;
        [Column("QuantidadePedidos")]
        public int? QUANTIDADE_PEDIDOS
        {
            get
            {
                return this._quantidadePedidos;
            }
            set
            {
                this._quantidadePedidos = value;
            }
        }
                
        int? _quantidadeEntregas;
        [Column("QuantidadeEntregas")]
        public int? QUANTIDADE_ENTREGAS
        {
            get
            {
                return this._quantidadeEntregas;
            }
            set
            {
                this._quantidadeEntregas = value;
            }
        }

        /// <summary>
        /// Non-nullable, so every result must point to a request; an unset value is 0.
        /// </summary>
        int _idRequisicaoRota;
        [Column("RequisicaoRotaID")]
        public int ID_REQUISICAO_ROTA
        {
            get
            {
                return this._idRequisicaoRota;
            }
            set
            {
                this._idRequisicaoRota = value;
            }
        }

        /// <summary>
        /// Backing field for the request navigation; it stays null unless the request is loaded or
        /// assigned.
        /// </summary>
        RequisicaoRotaTO _RequisicaoRota;
        /// <summary>
        /// Names the scalar property ID_REQUISICAO_ROTA, not its column name, as the foreign key
        /// for this navigation.
        /// </summary>
        [ForeignKey("ID_REQUISICAO_ROTA")]
        public RequisicaoRotaTO REQUISICAO_ROTA
        {
            get
            {
                return this._RequisicaoRota;
            }
            set
            {
                this._RequisicaoRota = value;
            }
        }

        /// <summary>
        /// Kept beside the integer foreign key; nothing here keeps the two consistent, so callers
        /// that set one must set the other.
        /// </summary>
        string _rowIdRequisicaoRota;
        [Column("RowIdRequisicaoRota")]
        public string ROWID_REQUISICAO_ROTA
        {
            get
            {
                return this._rowIdRequisicaoRota;
            }
            set
            {
                this._rowIdRequisicaoRota = value;
            }
        }

        /// <summary>
        /// Backing field for the per-stop items that point back here through
        /// ItemRespostaRotaTO.ID_RESPOSTA_ROTA.
        /// </summary>
        List<ItemRespostaRotaTO> _ItensResposta;
        /// <summary>
        /// Not virtual, so Entity Framework does not lazy-load it; it stays null unless included in
        /// the query or filled by hand.
        /// </summary>
        public List<ItemRespostaRotaTO> ITENS_RESPOSTA
        {
            get
            {
                return this._ItensResposta;
            }
            set
            {
                this._ItensResposta = value;
            }
        }

        /// <summary>
        /// Backing field for the route legs that point back here through
        /// PercursoRotaTO.ID_RESPOSTA_ROTA.
        /// </summary>
        List<PercursoRota.PercursoRotaTO> _percursos;
        /// <summary>
        /// Also not virtual; null until loaded explicitly or assigned.
        /// </summary>
        public List<PercursoRota.PercursoRotaTO> PERCURSOS
        {
            get
            {
                return this._percursos;
            }
            set
            {
                this._percursos = value;
            }
        }
        #endregion
    }
}
