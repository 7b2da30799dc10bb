/*
 * Maps one step of a route path to TGTROTA_PercursoRota, with each column exposed as a property
 * over a private field. The nullable keys ID_TIPO_CAMINHO, ID_PEDAGIO and ID_ITEM_RESPOSTA_ROTA
 * make their navigation properties optional. ID_RESPOSTA_ROTA is a plain int, so it always holds a
 * key and reads 0 until assigned. The class only stores values, and no member computes or checks
 * one value from another.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Target.RotaIn.Model.DataCenter.TipoCaminho;
using Target.RotaIn.Model.DataCenter.Pedagio;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.DataCenter.PercursoRota
{
    [Table("TGTROTA_PercursoRota")]
    public class PercursoRotaTO : BaseTO
    {
        private int id;
        /// <summary>
        /// Position of the step within its route; nothing here enforces uniqueness or a starting
        /// number.
        /// </summary>
        private int sequencia;
        private string comando;
        private string descricao;
        private int? codigo_tipo_caminho;
        private decimal distancia;
        /// <summary>
        /// Kept as its own column rather than summed from DISTANCIA, so changing one step's
        /// distance leaves every later DISTANCIA_ACUMULADA as it was unless the caller rewrites
        /// them too.
        /// </summary>
        private decimal distancia_acumulada;
        private string municipio;
        private string estado;
        /// <summary>
        /// Coordinates use decimal, which keeps the exact digits held in the column instead of
        /// rounding them to binary floating point.
        /// </summary>
        private decimal latitude;
        private decimal longitude;
        private int? codigo_pedagio;
        /// <summary>
        /// The toll amounts are nullable and independent of ID_PEDAGIO: a row may carry a toll id
        /// with null amounts, or amounts with no id, because no code ties them together.
        /// </summary>
        private decimal? pedagio_valor;
        private decimal? pedagio_preco_eixo;
        private int codigo_resposta_rota;
        private int? codigo_item_resposta_rota;

        [Column("PercursoRotaID")]
        [Key]
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        [Column("Sequencia")]
        public int SEQUENCIA
        {
            get { return sequencia; }
            set { sequencia = value; }
        }

        [Column("Comando")]
        public string COMANDO
        {
            get { return comando; }
            set { comando = value; }
        }

        [Column("Descricao")]
        public string DESCRICAO
        {
            get { return descricao; }
            set { descricao = value; }
        }

        [Column("TipoCaminhoID")]
        public int? ID_TIPO_CAMINHO
        {
            get { return codigo_tipo_caminho; }
            set { codigo_tipo_caminho = value; }
        }

        [ForeignKey("ID_TIPO_CAMINHO")]
        public TipoCaminhoTO TIPO_CAMINHO { get; set; }

        [Column("Distancia")]
        public decimal DISTANCIA
        {
            get { return distancia; }
            set { distancia = value; }
        }

        [Column("DistanciaAcumulada")]
        public decimal DISTANCIA_ACUMULADA
        {
            get { return distancia_acumulada; }
            set { distancia_acumulada = value; }
        }

        [Column("Municipio")]
        public string MUNICIPIO
        {
            get { return municipio; }
            set { municipio = value; }
        }

        [Column("Estado")]
        public string ESTADO
        {
            get { return estado; }
            set { estado = value; }
        }

        [Column("Latitude")]
        public decimal LATITUDE
        {
            get { return latitude; }
            set { latitude = value; }
        }

        [Column("Longitude")]
        public decimal LONGITUDE
        {
            get { return longitude; }
            set { longitude = value; }
        }

        [Column("PedagioID")]
        public int? ID_PEDAGIO
        {
            get { return codigo_pedagio; }
            set { codigo_pedagio = value; }
        }

        /// <summary>
        /// ForeignKey names the scalar property, not the column; the column name PedagioID comes
        /// from the Column attribute on ID_PEDAGIO.
        /// </summary>
        [ForeignKey("ID_PEDAGIO")]
        public PedagioTO PEDAGIO { get; set; }

        [Column("PedagioValor")]
        public decimal? PEDAGIO_VALOR
        {
            get { return pedagio_valor; }
            set { pedagio_valor = value; }
        }

        [Column("PedagioPrecoEixo")]
        public decimal? PEDAGIO_PRECO_EIXO
        {
            get { return pedagio_preco_eixo; }
            set { pedagio_preco_eixo = value; }
        }

        [Column("RespostaRotaID")]
        public int ID_RESPOSTA_ROTA
        {
            get { return codigo_resposta_rota; }
            set { codigo_resposta_rota = value; }
        }

        [ForeignKey("ID_RESPOSTA_ROTA")]
        public RespostaRotaTO RESPOSTA_ROTA { get; set; }

        /// <summary>
        /// A step always points at its RespostaRotaTO and may also point at an ItemRespostaRotaTO;
        /// the two keys are set separately and never checked against each other.
        /// </summary>
        [Column("ItemRespostaRotaID")]
        public int? ID_ITEM_RESPOSTA_ROTA
        {
            get { return codigo_item_resposta_rota; }
            set { codigo_item_resposta_rota = value; }
        }

        [ForeignKey("ID_ITEM_RESPOSTA_ROTA")]
        public ItemRespostaRotaTO ITEM_RESPOSTA_ROTA { get; set; }
    }
}
