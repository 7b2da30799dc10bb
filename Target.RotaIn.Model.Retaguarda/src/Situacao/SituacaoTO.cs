/*
 * Holds one status entry of table TGTROTA_Situacao, a code and a description behind an integer id,
 * which PontoParadaTO references through ID_SITUACAO.
 */
namespace Target.RotaIn.Model.Retaguarda.Situacao
{
    using Target.RotaIn.Model.Base;

    [System.ComponentModel.DataAnnotations.Schema.Table("TGTROTA_Situacao")]
    public class SituacaoTO : BaseTO
    {
        #region Propriedade "ID"
        private int id;

        /// <summary>
        /// No Key attribute here, unlike the other entities; ID is taken as the key by the usual
        /// convention that treats a property named ID as the primary key.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("SituacaoID")]
        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }
        #endregion Propriedade "ID"

        #region Propriedade "CODIGO"
        private string codigo;

        [System.ComponentModel.DataAnnotations.Schema.Column("Codigo")]
        public string CODIGO
        {
            get { return this.codigo; }
            set { this.codigo = value; }
        }
        #endregion Propriedade "CODIGO"

        #region Propriedade "DESCRICAO"
        private string descricao;

        [System.ComponentModel.DataAnnotations.Schema.Column("Descricao")]
        public string DESCRICAO
        {
            get { return this.descricao; }
            set { this.descricao = value; }
        }
        #endregion Propriedade "DESCRICAO"
    }
}
