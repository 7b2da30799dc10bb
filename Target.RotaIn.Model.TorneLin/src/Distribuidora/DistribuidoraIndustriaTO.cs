/*
 * Maps the DistribuidoraIndustria table. For each distributor it stores display labels for four
 * product classification categories, A to D, and links to DistribuidoraTO through
 * ID_DISTRIBUIDORA.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.TorneLin.Distribuidora
{
    [Table("DistribuidoraIndustria")]
    public class DistribuidoraIndustriaTO : BaseTO
    {
        [Column("IDDistribuidoraIndustria"), Key]
        public int ID { get; set; }

        [Column("IDDistribuidora")]
        public int ID_DISTRIBUIDORA { get; set; }

        [ForeignKey("ID_DISTRIBUIDORA")]
        public DistribuidoraTO DISTRIBUIDORA { get; set; }

        /// <summary>
        /// None of the four label columns is marked required, so any of them may be null.
        /// </summary>
        [Column("LabelClassificProdutoIndustriaA")]
        public String LABEL_CLASSIFIC_PRODUTO_INDUSTRIA_A { get; set; }

        [Column("LabelClassificProdutoIndustriaB")]
        public String LABEL_CLASSIFIC_PRODUTO_INDUSTRIA_B { get; set; }

        [Column("LabelClassificProdutoIndustriaC")]
        public String LABEL_CLASSIFIC_PRODUTO_INDUSTRIA_C { get; set; }

        [Column("LabelClassificProdutoIndustriaD")]
        public String LABEL_CLASSIFIC_PRODUTO_INDUSTRIA_D { get; set; }

        /// <summary>
        /// RowId is mapped as a plain byte array. No attribute here marks it as a timestamp or a
        /// concurrency token.
        /// </summary>
        [Column("RowId")]
        public byte[] ROWID { get; set; }

    }
}
