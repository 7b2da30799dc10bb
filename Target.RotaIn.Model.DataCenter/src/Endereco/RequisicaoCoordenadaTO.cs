/*
 * Maps one row of TGTROTA_RequisicaoCoordenada. Each stored property wraps a private field and
 * names its column with [Column], and ID is the [Key]. The situation is kept as text and is
 * exposed as the Situacao_Requisicao enum by an unmapped property that converts both ways. EMPRESA
 * and ENDERECO are navigations keyed by non-nullable ints. The route and assembly request IDs are
 * nullable scalars with no navigation in this class.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Empresa;

namespace Target.RotaIn.Model.DataCenter.Endereco
{
	/// <summary>
	/// <para>Title: RequisicaoCoordenadaTO.cs</para>
	/// <para>Description: Classe de controle dos atributos da tabela RequisicaoCoordenada</para>
	/// </summary>
    [Serializable]
    [Table("TGTROTA_RequisicaoCoordenada")]
	public class RequisicaoCoordenadaTO : BaseTO
	{
		private int ID_RCO;
		private string RID_REQUISICAO_COORDENADA;
		/// <summary>
		/// Mapped to the RowVersion column as a plain byte array, and no attribute in this class
		/// gives it any special role.
		/// </summary>
		private byte[] ROW_VER;
		private string U_R_L;
		private DateTime DAT_HOR;
		private string USUARIO_INTERNO;
		private string EST_TRA;
		private int COD_EMP;
		private int COD_CLI;
		private EmpresaTO E_EMPRESA;
		private string SIT;
		private DateTime? DAT_HOR_REP;

		private string ROW_END;
		private int ID_END;
		private EnderecoTO E_ENDERECO;

		/// <summary>
		/// Nao mapeado no Banco
		/// </summary>
		[NotMapped]
		public int? NUMERO_ROTEIRO
		{
			// This property has no backing field and is [NotMapped], so its value is never loaded
			// from the table or saved to it. It exists only while the object is in memory, unlike
			// NumeroRoteiro in ControleConsumoTO.
			get;
			set;
		}

		/// <summary>
		/// These are stored as nullable columns but have no navigation in this class, so reaching
		/// the related request means looking it up by these IDs.
		/// </summary>
		private int? ID_RRT;
		private int? ID_RMO;

		private decimal? LAT_ATU;
    
	    private decimal? LON_ATU;

		[Column("RequisicaoCoordenadaID")]
		[Key]
		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo identitario id
		/// </summary>
		public int ID
		{
			get { return ID_RCO; }
			set 
			{ 
				this.ID_RCO = value; 
			}
		}

		[Column("RowIdRequisicaoCoordenada")]
		public string ROWID_REQUISICAO_COORDENADA
		{
			get { return RID_REQUISICAO_COORDENADA; }
			set 
			{ 
				this.RID_REQUISICAO_COORDENADA = value; 
			}
		}

		[Column("RowVersion")]
		public byte[] ROW_VERSION
		{
			get { return ROW_VER; }
			set 
			{ 
				this.ROW_VER = value; 
			}
		}

		[Column("URL")]
		public string URL
		{
			get { return U_R_L; }
			set 
			{ 
				this.U_R_L = value; 
			}
		}

		[Column("DataHora")]
		public DateTime DATA_HORA
		{
			get { return DAT_HOR; }
			set 
			{ 
				this.DAT_HOR = value; 
			}
		}

		[Column("Usuario")]
		public string USUARIO
		{
			get { return USUARIO_INTERNO; }
			set 
			{ 
				this.USUARIO_INTERNO = value; 
			}
		}

		[Column("EstacaoTrabalho")]
		public string ESTACAO_TRABALHO
		{
			get { return EST_TRA; }
			set 
			{ 
				this.EST_TRA = value; 
			}
		}

		[Column("CodigoEmpresa")]
		public int CODIGO_EMPRESA
		{
			get { return COD_EMP; }
			set 
			{ 
				this.COD_EMP = value; 
			}
		}

		[Column("CodigoCliente")]
		public int CODIGO_CLIENTE
		{
			get { return COD_CLI; }
			set 
			{ 
				this.COD_CLI = value; 
			}
		}

		/// <summary>
		/// CodigoEmpresa is a non-nullable int, so every row points to exactly one EmpresaTO.
		/// </summary>
		[ForeignKey("CODIGO_EMPRESA")]
		public EmpresaTO EMPRESA
		{
			get { return E_EMPRESA; }
			set 
			{ 
				this.E_EMPRESA = value; 
			}
		}

		[Column("Situacao")]
		public string SITUACAO_DESCRICAO
		{
			get { return SIT; }
			set 
			{ 
				this.SIT = value; 
			}
		}
		
		[NotMapped]
		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo SITUACAO
		/// </summary>
		public Situacao_Requisicao SITUACAO
		{
			// Parses SITUACAO_DESCRICAO without regard to case. Null, or text that names no
			// member, makes Enum.Parse throw, so reading this property on a row with no Situacao
			// text fails.
			get { return (Situacao_Requisicao)Enum.Parse(typeof(Situacao_Requisicao), SITUACAO_DESCRICAO, true); }
			set 
			{ 
				this.SITUACAO_DESCRICAO = value.ToString().ToUpper(); 
			}
		}

		/// <summary>
		/// The column is nullable, so a null here means that no replication time is recorded for
		/// the row.
		/// </summary>
		[Column("DataHoraReplicacao")]
		public DateTime? DATA_HORA_REPLICACAO
		{
			get { return DAT_HOR_REP; }
			set 
			{ 
				this.DAT_HOR_REP = value; 
			}
		}

		[Column("RowIdEndereco")]
		public string ROWID_ENDERECO
		{
			get { return ROW_END; }
			set 
			{ 
				this.ROW_END = value; 
			}
		}

		[Column("EnderecoID")]
		public int ID_ENDERECO
		{
			get { return ID_END; }
			set 
			{ 
				this.ID_END = value; 
			}
		}

		/// <summary>
		/// ID_ENDERECO is a non-nullable int, so the address link is required, unlike the optional
		/// request IDs below.
		/// </summary>
		[ForeignKey("ID_ENDERECO")]
		public EnderecoTO ENDERECO
		{
			get { return E_ENDERECO; }
			set 
			{ 
				this.E_ENDERECO = value; 
			}
		}

		[Column("RequisicaoRotaID")]
		public int? ID_REQUISICAO_ROTA
		{
			get { return ID_RRT; }
			set 
			{ 
				this.ID_RRT = value; 
			}
		}

		[Column("RequisicaoMontagemID")]
		public int? ID_REQUISICAO_MONTAGEM
		{
			get { return ID_RMO; }
			set 
			{ 
				this.ID_RMO = value; 
			}
		}

		[Column("LatitudeAtual")]
		public decimal? LATITUDE_ATUAL
		{
			get { return LAT_ATU; }
			set 
			{ 
				this.LAT_ATU = value; 
			}
		}

		[Column("LongitudeAtual")]
		public decimal? LONGITUDE_ATUAL
		{
			get { return LON_ATU; }
			set 
			{ 
				this.LON_ATU = value; 
			}
		}

	}
}
