/*
 * Describes one toll plaza as a row of table TGTROTA_Pedagio: a key, text fields for plaza name,
 * direction, address, operator, phone and state, and a latitude and longitude pair, each kept in a
 * private field behind a property mapped to its own column.
 */
namespace Target.RotaIn.Model.Retaguarda.Pedagio
{
    using Target.RotaIn.Model.Base;

    [System.ComponentModel.DataAnnotations.Schema.Table("TGTROTA_Pedagio")]
    public class PedagioTO : BaseTO
    {
        #region Propriedade "ID"
        private int id;

        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column("PedagioID")]
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }
        #endregion Propriedade "ID"

        #region Propriedade "NOME_PRACA"
        /// <summary>
        /// The text fields below are stored as given, with no length, format or required checks
        /// anywhere in this class.
        /// </summary>
        private string nomePraca;

        [System.ComponentModel.DataAnnotations.Schema.Column("NomePraca")]
        public string NOME_PRACA
        {
            get { return this.nomePraca; }
            set { this.nomePraca = value; }
        }
        #endregion Propriedade "NOME_PRACA"

        #region Propriedade "DIRECAO"
        private string direcao;

        [System.ComponentModel.DataAnnotations.Schema.Column("Direcao")]
        public string DIRECAO
        {
            get { return this.direcao; }
            set { this.direcao = value; }
        }
        #endregion Propriedade "DIRECAO"

        #region Propriedade "ENDERECO_DESCRICAO"
        private string enderecoDescricao;

        [System.ComponentModel.DataAnnotations.Schema.Column("EnderecoDescricao")]
        public string ENDERECO_DESCRICAO
        {
            get { return this.enderecoDescricao; }
            set { this.enderecoDescricao = value; }
        }
        #endregion Propriedade "ENDERECO_DESCRICAO"

        #region Propriedade "CONCESSIONARIA"
        private string concessionaria;

        [System.ComponentModel.DataAnnotations.Schema.Column("Concessionaria")]
        public string CONCESSIONARIA
        {
            get { return this.concessionaria; }
            set { this.concessionaria = value; }
        }
        #endregion Propriedade "CONCESSIONARIA"

        #region Propriedade "TELEFONE"
        private string telefone;

        [System.ComponentModel.DataAnnotations.Schema.Column("Telefone")]
        public string TELEFONE
        {
            get { return this.telefone; }
            set { this.telefone = value; }
        }
        #endregion Propriedade "TELEFONE"

        #region Propriedade "ESTADO"
        private string estado;

        [System.ComponentModel.DataAnnotations.Schema.Column("Estado")]
        public string ESTADO
        {
            get { return this.estado; }
            set { this.estado = value; }
        }
        #endregion Propriedade "ESTADO"

        #region Propriedade "LATITUDE"
        /// <summary>
        /// Latitude and longitude here are non-nullable decimals, unlike the nullable pair in
        /// RespostaCoordenadaTO, so an unset position reads as 0 rather than null and cannot be
        /// told apart from a real zero.
        /// </summary>
        private decimal latitude;

        [System.ComponentModel.DataAnnotations.Schema.Column("Latitude")]
        public decimal LATITUDE
        {
            get { return this.latitude; }
            set { this.latitude = value; }
        }
        #endregion Propriedade "LATITUDE"

        #region Propriedade "LONGITUDE"
        private decimal longitude;

        [System.ComponentModel.DataAnnotations.Schema.Column("Longitude")]
        public decimal LONGITUDE
        {
            get { return this.longitude; }
            set { this.longitude = value; }
        }
        #endregion Propriedade "LONGITUDE"
    }
}
