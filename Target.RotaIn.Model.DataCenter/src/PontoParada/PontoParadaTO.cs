/*
 * Maps one row of TGTROTA_PontoParada, which holds an optional order number, a situation, a client
 * code and names, a region code and HTML colour, an address and a list of orders. Stored
 * properties wrap private fields and name their columns with [Column], and ID is the [Key].
 * SITUACAO, ENDERECO, REQUISICAO_ROTA and REQUISICAO_MONTAGEM are navigations tied to key
 * properties by [ForeignKey]. Only the address key is non-nullable, so the address is the one
 * required link. PEDIDOS carries no mapping attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Situacao;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.Pedido;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.Montagem;

namespace Target.RotaIn.Model.DataCenter.PontoParada
{
	/// <summary>
	/// <para>Title: PontoParadaTO.cs</para>
	/// <para>Description: Classe de controle dos atributos da tabela PontoParada</para>
	/// </summary>
	[Serializable]
	[Table("TGTROTA_PontoParada")]
	public class PontoParadaTO : BaseTO
	{
		private int ID_PONTO_PARADA;
		private int? E_ORDEM;
		private string RID_PONTO_PARADA;
		private int? ID_SIT;
		private SituacaoTO E_SITUACAO;
		private int CODIGO_CLI;
		private string RAZAO_SOCIAL_CLI;
		private string NOME_FANTASIA_CLI;
		private string CODIGO_RGA;
		private string COR_HTML_RGA;
		private int ID_END;
		private EnderecoTO E_ENDERECO;
		private List<PedidoTO> E_LISTA_PEDIDOS;
		private int? ID_RRT;
		private RequisicaoRotaTO E_REQUISICAORT;
		private int? ID_RMO;
		private RequisicaoMontagemTO E_REQUISICAOMO;

		[Column("PontoParadaID")]
		[Key]
		/// <summary>
		/// Getter/Setter que obtem e atribui valor ao atributo identitario id
		/// </summary>
		public int ID
		{
			get { return ID_PONTO_PARADA; }
			set 
			{ 
				this.ID_PONTO_PARADA = value; 
			}
		}

		/// <summary>
		/// The column is nullable, so a row may carry no Ordem value at all, and a null here is
		/// distinct from 0.
		/// </summary>
		[Column("Ordem")]
		public int? ORDEM
		{
			get { return E_ORDEM; }
			set 
			{ 
				this.E_ORDEM = value; 
			}
		}

		[Column("RowIdPontoParada")]
		public string ROWID_PONTO_PARADA
		{
			get { return RID_PONTO_PARADA; }
			set 
			{ 
				this.RID_PONTO_PARADA = value; 
			}
		}

		[Column("SituacaoID")]
		public int? ID_SITUACAO
		{
			get { return ID_SIT; }
			set 
			{ 
				this.ID_SIT = value; 
			}
		}

		/// <summary>
		/// ID_SITUACAO is an int?, so the situation link is optional and SITUACAO can be null.
		/// </summary>
		[ForeignKey("ID_SITUACAO")]
		public SituacaoTO SITUACAO
		{
			get { return E_SITUACAO; }
			set 
			{ 
				this.E_SITUACAO = value; 
			}
		}

		[Column("CodigoCliente")]
		public int CODIGO_CLIENTE
		{
			get { return CODIGO_CLI; }
			set 
			{ 
				this.CODIGO_CLI = value; 
			}
		}

		[Column("RazaoSocialCliente")]
		public string RAZAO_SOCIAL_CLIENTE
		{
			get { return RAZAO_SOCIAL_CLI; }
			set 
			{ 
				this.RAZAO_SOCIAL_CLI = value; 
			}
		}

		[Column("NomeFantasiaCliente")]
		public string NOME_FANTASIA_CLIENTE
		{
			get { return NOME_FANTASIA_CLI; }
			set 
			{ 
				this.NOME_FANTASIA_CLI = value; 
			}
		}

        /// <summary>
        /// The region code and its colour are held as plain text columns on this row and have no
        /// navigation property.
        /// </summary>
        [Column("CodigoRegiao")]
        public string CODIGO_REGIAO
        {
            get { return CODIGO_RGA; }
            set
            {
                this.CODIGO_RGA = value;
            }
        }

        /// <summary>
        /// Holds the colour as text for HTML use, and this class does no format check on it.
        /// </summary>
        [Column("CorHtmlRegiao")]
        public string COR_HTML_REGIAO
        {
            get { return COR_HTML_RGA; }
            set
            {
                this.COR_HTML_RGA = value;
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
		/// This is the only link whose key, ID_ENDERECO, is a non-nullable int, so every row needs
		/// an address.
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

		/// <summary>
		/// This property has no [Column] or [ForeignKey] attribute, so how the list is filled is
		/// left to the mapping conventions or to code outside this class. It stays null until
		/// something assigns it.
		/// </summary>
		public List<PedidoTO> PEDIDOS
		{
			get { return E_LISTA_PEDIDOS; }
			set 
			{ 
				this.E_LISTA_PEDIDOS = value; 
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

		/// <summary>
		/// Both request links are optional, and a row may hold either one, both or neither, because
		/// nothing in this class ties them together.
		/// </summary>
		[ForeignKey("ID_REQUISICAO_ROTA")]
		public RequisicaoRotaTO REQUISICAO_ROTA
		{
			get { return E_REQUISICAORT; }
			set 
			{ 
				this.E_REQUISICAORT = value; 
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

		[ForeignKey("ID_REQUISICAO_MONTAGEM")]
		public RequisicaoMontagemTO REQUISICAO_MONTAGEM
		{
			get { return E_REQUISICAOMO; }
			set 
			{ 
				this.E_REQUISICAOMO = value; 
			}
		}

	}
}
