/*
 * Models one stop of a route as a row of table TGTROTA_PontoParada: the client served there, its
 * region, its address and the orders delivered at it. Each stored value sits in a private field
 * behind a mapped property, and each link to another entity comes as an integer key property
 * paired with a navigation property through ForeignKey. The links to status, route request and
 * assembly request use nullable keys and so may be absent, while the address key is a plain int.
 * The orders hang off the PEDIDOS list, whose PedidoTO items point back through their own
 * ID_PONTO_PARADA.
 */
namespace Target.RotaIn.Model.Retaguarda.PontoParada
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
    using Target.RotaIn.Model.Base;
    using Target.RotaIn.Model.Retaguarda.Endereco;
    using Target.RotaIn.Model.Retaguarda.Pedido;
    using Target.RotaIn.Model.Retaguarda.Situacao;

    [Table("TGTROTA_PontoParada")]
    public class PontoParadaTO : BaseTO
    {
        #region Propriedade "ID"
        private int id;

        [Column("PontoParadaID")]
        [Key]
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }
        #endregion Propriedade "ID"

        #region Propriedade "ROWID_PONTO_PARADA"
        /// <summary>
        /// Nullable Guid, so a stop may be stored without this row identifier; nothing here
        /// generates one.
        /// </summary>
        private Guid? rowIdPontoParada;

        [Column("RowIdPontoParada")]
        public Guid? ROWID_PONTO_PARADA
        {
            get { return this.rowIdPontoParada; }
            set { this.rowIdPontoParada = value; }
        }
        #endregion Propriedade "ROWID_PONTO_PARADA"

        #region Propriedade "ID_SITUACAO"
        /// <summary>
        /// Nullable key, so a stop can exist without a status, and SITUACAO is then null.
        /// </summary>
        private int? id_situacao;
        [Column("SituacaoID")]
        public int? ID_SITUACAO
        {
            get { return this.id_situacao; }
            set { this.id_situacao = value; }
        }

        private SituacaoTO situacao;
        [ForeignKey("ID_SITUACAO")]
        public SituacaoTO SITUACAO
        {
            get { return this.situacao; }
            set { this.situacao = value; }
        }
        #endregion Propriedade "ID_SITUACAO"


        #region Propriedade "CODIGO_CLIENTE"
        private int codigo_cliente;

        [Column("CodigoCliente")]
        public int CODIGO_CLIENTE
        {
            get { return this.codigo_cliente; }
            set { this.codigo_cliente = value; }
        }
        #endregion Propriedade "CODIGO_CLIENTE"

        #region Propriedade "RAZAO_SOCIAL_CLIENTE"
        private string razao_social_cliente;

        [Column("RazaoSocialCliente")]
        public string RAZAO_SOCIAL_CLIENTE
        {
            get { return this.razao_social_cliente; }
            set { this.razao_social_cliente = value; }
        }
        #endregion Propriedade "RAZAO_SOCIAL_CLIENTE"

        #region Propriedade "NOME_FANTASIA_CLIENTE"
        private string nome_fantasia_cliente;

        [Column("NomeFantasiaCliente")]
        public string NOME_FANTASIA_CLIENTE
        {
            get { return this.nome_fantasia_cliente; }
            set { this.nome_fantasia_cliente = value; }
        }
        #endregion Propriedade "NOME_FANTASIA_CLIENTE"

        #region Propriedade "CODIGO_REGIAO"
        private string codigo_regiao;

        [Column("CodigoRegiao")]
        public string CODIGO_REGIAO
        {
            get { return this.codigo_regiao; }
            set { this.codigo_regiao = value; }
        }
        #endregion Propriedade "CODIGO_REGIAO"

        #region Propriedade "ID_ENDERECO"
        /// <summary>
        /// Non-nullable, so the address link is required and an unset key reads as 0.
        /// </summary>
        private int id_endereco;
        [Column("EnderecoID")]
        public int ID_ENDERECO
        {
            get { return this.id_endereco; }
            set { this.id_endereco = value; }
        }

        private EnderecoTO endereco;
        [ForeignKey("ID_ENDERECO")]
        public EnderecoTO ENDERECO
        {
            get { return this.endereco; }
            set { this.endereco = value; }
        }
        #endregion Propriedade "ID_ENDERECO"

        #region Propriedade "PEDIDOS"
        /// <summary>
        /// No Column attribute and no initializer: the list is null until assigned or loaded, so
        /// callers must check it before adding or iterating.
        /// </summary>
        private List<PedidoTO> pedidos;
        public List<PedidoTO> PEDIDOS
        {
            get { return this.pedidos; }
            set { this.pedidos = value; }
        }
        #endregion Propriedade "PEDIDOS"

        #region Propriedade "ID_REQUISICAO_ROTA"
        /// <summary>
        /// Both request links are nullable, so a stop may belong to a route request, an assembly
        /// request, both or neither; nothing here enforces which.
        /// </summary>
        private int? id_requisicao_rota;
        [Column("RequisicaoRotaID")]
        public int? ID_REQUISICAO_ROTA
        {
            get { return this.id_requisicao_rota; }
            set { this.id_requisicao_rota = value; }
        }

        private Rota.RequisicaoRotaTO requisicaoRota;
        [ForeignKey("ID_REQUISICAO_ROTA")]
        public Rota.RequisicaoRotaTO REQUISICAO_ROTA
        {
            get { return this.requisicaoRota; }
            set { this.requisicaoRota = value; }
        }
        #endregion Propriedade "ID_REQUISICAO_ROTA"

        #region Propriedade "ID_REQUISICAO_MONTAGEM"
        private int? id_requisicao_montagem;
        [Column("RequisicaoMontagemID")]
        public int? ID_REQUISICAO_MONTAGEM
        {
            get { return this.id_requisicao_montagem; }
            set { this.id_requisicao_montagem = value; }
        }

        private Montagem.RequisicaoMontagemTO requisicaoMontagem;
        [ForeignKey("ID_REQUISICAO_MONTAGEM")]
        public Montagem.RequisicaoMontagemTO REQUISICAO_MONTAGEM
        {
            get { return this.requisicaoMontagem; }
            set { this.requisicaoMontagem = value; }
        }
        #endregion Propriedade "ID_REQUISICAO_MONTAGEM"
    }
}
