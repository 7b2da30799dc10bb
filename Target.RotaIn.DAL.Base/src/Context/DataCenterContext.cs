/*
 * Maps the route-planning entities onto an Entity Framework 6 database through a context built on
 * BaseContext from a caller-supplied connection string. Each DbSet exposes one entity type for
 * queries and for changes written with SaveChanges. OnModelCreating fixes the decimal scale of the
 * coordinate and percentage columns and decides which keys the database generates. EF6 builds the
 * model on first use of a context rather than at construction, so these rules are in place before
 * the first query or save.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.Model.DataCenter.Empresa;
using Target.RotaIn.Model.DataCenter.Pedido;
using Target.RotaIn.Model.DataCenter.Pedagio;
using Target.RotaIn.Model.DataCenter.PercursoRota;
using Target.RotaIn.Model.DataCenter.TipoCaminho;
using Target.RotaIn.Model.DataCenter.TipoVia;
using Target.RotaIn.Model.DataCenter.TipoVeiculo;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.Model.DataCenter.Situacao;
using Target.RotaIn.Model.DataCenter.TipoValidacao;
using Target.RotaIn.Model.DataCenter.Regiao;
using Target.RotaIn.Model.DataCenter.HorarioRecebimento;
using Target.RotaIn.Model.DataCenter.Configuracao;
using Target.RotaIn.Model.DataCenter.ControleConsumo;
using Target.RotaIn.Model.DataCenter.ControleSessao;

namespace Target.RotaIn.DAL.Base.Context
{
    /// <summary>
    /// Connection handling comes from BaseContext; this class adds only the entity sets and the
    /// column rules.
    /// </summary>
    public class DataCenterContext : BaseContext
    {
        /// <summary>
        /// The connection string is passed unchanged to the BaseContext constructor.
        /// </summary>
        public DataCenterContext(string connection_string) : base(connection_string)
        { }

        #region DbSet's

        /// <summary>
        /// Adding or removing a set here changes the EF model, so the database needs a matching
        /// table for each set that is used.
        /// </summary>
        public DbSet<ControleConsumoTO> TGTROTA_ControleConsumo { get; set; }
        public DbSet<RequisicaoCoordenadaTO> TGTROTA_RequisicaoCoordenada { get; set; }
        public DbSet<RespostaCoordenadaTO> TGTROTA_RespostaCoordenada { get; set; }       
        public DbSet<RequisicaoRotaTO> TGTROTA_RequisicaoRota { get; set; }
        public DbSet<PontoParadaTO> TGTROTA_PontoParada { get; set; }
        public DbSet<EnderecoTO> TGTROTA_Endereco { get; set; }
        public DbSet<PedidoTO> TGTROTA_Pedido { get; set; }
        public DbSet<EmpresaTO> Empresa { get; set; }
        public DbSet<RespostaRotaTO> TGTROTA_RespostaRota { get; set; }
        public DbSet<ItemRespostaRotaTO> TGTROTA_ItemRespostaRota { get; set; }
        public DbSet<CategoriaPedagioTO> TGTROTA_CategoriaPedagio { get; set; }
        public DbSet<TipoRotaTO> TGTROTA_TipoRota { get; set; }
        public DbSet<TipoViaTO> TGTROTA_TipoVia { get; set; }
        public DbSet<TipoCaminhoTO> TGTROTA_TipoCaminho { get; set; }
        public DbSet<PedagioTO> TGTROTA_Pedagio { get; set; }
        public DbSet<PercursoRotaTO> TGTROTA_PercursoRota { get; set; }
        public DbSet<TipoVeiculoTO> TGTROTA_TipoVeiculo { get; set; }
        public DbSet<RequisicaoMontagemTO> TGTROTA_RequisicaoMontagem { get; set; }
        public DbSet<RespostaMontagemTO> TGTROTA_RespostaMontagem { get; set; }
        public DbSet<ItemRespostaMontagemTO> TGTROTA_ItemRespostaMontagem { get; set; }
        public DbSet<SituacaoTO> TGTROTA_Situacao { get; set; }
        public DbSet<TipoValidacaoTO> TGTROTA_TipoValidacao { get; set; }
        public DbSet<ControleSessaoTO> TGTROTA_ControleSessao { get; set; }
        public DbSet<RegiaoTO> TGTROTA_Regiao { get; set; }
        public DbSet<HorarioRecebimentoTO> TGTROTA_HorarioRecebimento { get; set; }
        public DbSet<ConfiguracaoGeralTO> TGTROTA_ConfiguracaoGeral { get; set; }
   
        #endregion DbSet's
        

        /// <summary>
        /// EF6 calls this once per context type when it first builds the model and then caches the
        /// result, so changes here only take effect after the application restarts.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
		{
			// Precision 15 with scale 12 leaves three digits before the point. For example,
			// -46.633308 is stored as -46.633308000000, and any value up to ±999.999999999999
			// fits, which covers the ±180 degree range of coordinates.
			modelBuilder.Entity<EnderecoTO>().Property(x => x.LATITUDE).HasPrecision(15,12);
			modelBuilder.Entity<EnderecoTO>().Property(x => x.LONGITUDE).HasPrecision(15,12);  
            modelBuilder.Entity<ItemRespostaRotaTO>().Property(x => x.LATITUDE).HasPrecision(15, 12);
            modelBuilder.Entity<ItemRespostaRotaTO>().Property(x => x.LONGITUDE).HasPrecision(15, 12);
            modelBuilder.Entity<RequisicaoCoordenadaTO>().Property(x => x.LATITUDE_ATUAL).HasPrecision(15, 12);
            modelBuilder.Entity<RequisicaoCoordenadaTO>().Property(x => x.LONGITUDE_ATUAL).HasPrecision(15, 12);
            modelBuilder.Entity<RespostaCoordenadaTO>().Property(x => x.LATITUDE).HasPrecision(15, 12);
            modelBuilder.Entity<RespostaCoordenadaTO>().Property(x => x.LONGITUDE).HasPrecision(15, 12);
            // Identity makes EF leave this column out of the INSERT and read the value the
            // database generates back into the entity after SaveChanges.
            modelBuilder.Entity<RespostaRotaTO>().Property(x => x.ROWID_RESPOSTA_ROTA).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            modelBuilder.Entity<RespostaCoordenadaTO>().Property(x => x.ROWID_RESPOSTA_COORDENADA).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            // None means the application must set ID itself before saving, and EF sends that value
            // in the INSERT.
            modelBuilder.Entity<TipoVeiculoTO>().Property(x => x.ID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<RespostaMontagemTO>().Property(x => x.ROWID_RESPOSTA_MONTAGEM).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            // With the row id generated, EF no longer treats the int keys of these answers as
            // identities on its own, so they are marked too.
            modelBuilder.Entity<RespostaRotaTO>().Property(x => x.ID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            modelBuilder.Entity<RespostaCoordenadaTO>().Property(x => x.ID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            modelBuilder.Entity<RespostaMontagemTO>().Property(x => x.ID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            // Precision 12 with scale 5 keeps five decimals and seven integer digits, so 12.5 is
            // stored as 12.50000.
            modelBuilder.Entity<RegiaoTO>().Property(x => x.PERCENTUAL_CUSTO_IDEAL).HasPrecision(12, 5);
        }
    }
}
