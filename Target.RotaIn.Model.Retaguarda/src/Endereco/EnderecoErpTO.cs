/*
 * Maps table end_cli to an address entity with one row per client and address type, holding street
 * parts and decimal coordinates. The unmapped COORDENADAS property wraps LATITUDE and LONGITUDE as
 * a CoordenadasTO. Reading it builds a new object from the two columns, and assigning it writes
 * both values back to the columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.Retaguarda.Endereco
{
    [Table("end_cli")]
    public class EnderecoErpTO : BaseTO
    {
        /// <summary>
        /// The key is composite: client code (Order 1) plus address type (Order 2). A client can
        /// therefore hold several addresses, but only one of each type.
        /// </summary>
        [Column("cd_clien", Order = 1)]
        [Key]
        public int CODIGO_CLIENTE { get; set; }
        [Key]
        [Column("tp_end", Order = 2)]
        public string TIPO_ENDERECO { get; set; }
        [Column("endereco")]
        public string ENDERECO { get; set; }
        [Column("logradouro")]
        public string LOGRADOURO { get; set; }
        [Column("numero")]
        public string NUMERO { get; set; }
        [Column("complemento")]
        public string COMPLEMENTO { get; set; }
        [Column("bairro")]
        public string BAIRRO { get; set; }
        [Column("municipio")]
        public string MUNICIPIO { get; set; }        
        [Column("estado")]
        public string ESTADO { get; set; }
        [Column("distrito")]
        public string DISTRITO { get; set; }
        [Column("cep")]
        public string CEP { get; set; }
        [Column("latitude")]
        public decimal? LATITUDE { get; set; }
        [Column("longitude")]
        public decimal? LONGITUDE { get; set; }

        [Column("OrigemCoordenadaID")]
        public int ID_ORIGEM_COORDENADAS { get; set; }
        [Column("FonteCoordenadaID")]
        public int ID_FONTE_COORDENADAS { get; set; }
      
        /// <summary>
        /// Coordenadas do endereco
        /// </summary>
        [NotMapped]
        public CoordenadasTO COORDENADAS
        {
            get
            {
                // If either coordinate is zero or null, the address counts as having no
                // coordinates. For example, latitude 0 with longitude -46.6 reads as null.
                if (LATITUDE == 0 || LONGITUDE == 0 || LATITUDE == null || LONGITUDE == null)
                    return null;
                else
                    return new CoordenadasTO()
                    {
                        LATITUDE=LATITUDE,
                            LONGITUDE=LONGITUDE
                    };
            }
            set
            {
                // Assigning null clears both columns. Otherwise both columns take the given
                // values, including zeros, which the getter will then report as null.
                if (value == null)
                {
                    LATITUDE = null;
                    LONGITUDE = null;
                }
                else
                {
                    LATITUDE = value.LATITUDE;
                    LONGITUDE = value.LONGITUDE;                    
                }                    
            }
        }
    }
}
