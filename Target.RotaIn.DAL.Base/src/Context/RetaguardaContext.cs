/*
 * Entity Framework context for the Retaguarda database, which DBContextFactory builds from that
 * database's configured connection string. OnModelCreating sets decimal precision on the
 * coordinate columns and marks some id and version columns as database-computed. EF6 runs it once,
 * when it first builds the model for this context type, and reuses that model. The DbSet
 * properties give queries and inserts access to each mapped entity, under the BaseContext settings
 * that turn off proxies and automatic change detection.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using Target.RotaIn.Model.Retaguarda.Endereco;
using Target.RotaIn.Model.Retaguarda.Rota;
using Target.RotaIn.Model.Retaguarda.PontoParada;
using Target.RotaIn.Model.Retaguarda.Pedido;
using Target.RotaIn.Model.Retaguarda.Empresa;
using Target.RotaIn.Model.Retaguarda.TipoCaminho;
using Target.RotaIn.Model.Retaguarda.Pedagio;
using Target.RotaIn.Model.Retaguarda.PercursoRota;
using Target.RotaIn.Model.Retaguarda.TipoVeiculo;
using Target.RotaIn.Model.Retaguarda.Montagem;
using Target.RotaIn.Model.Retaguarda.Situacao;
using Target.RotaIn.Model.Retaguarda.TipoValidacao;
using Target.RotaIn.Model.Retaguarda.TipoRota;
using Target.RotaIn.Model.Retaguarda.TipoVia;
using Target.RotaIn.Model.Retaguarda.CategoriaPedagio;
using Target.RotaIn.Model.Retaguarda.Regiao;
using Target.RotaIn.Model.Retaguarda.HorarioRecebimento;


namespace Target.RotaIn.DAL.Base.Context
{
    public class RetaguardaContext : BaseContext
    {
        /// <summary>
        /// Construtor da classe RetaguardaContext
        /// </summary>
        /// <param name="connection_string">string da conexao</param>
        public RetaguardaContext(string connection_string) : base(connection_string)
        {

        }

        /// <summary>
        /// Configuração do contexto do entity
        /// </summary>
        /// <param name="modelBuilder">Entity</param>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Precision 15 with scale 12 leaves three integer digits, enough for latitude (±90)
            // and longitude (±180); -23.550519000000 fits, while 1000 would overflow the column.
            modelBuilder.Entity<EnderecoTO>().Property(x => x.LATITUDE).HasPrecision(15, 12);
            modelBuilder.Entity<EnderecoTO>().Property(x => x.LONGITUDE).HasPrecision(15, 12);
            // Computed means EF never writes ROWID_ENDERECO on insert or update and reads it back
            // from the database after SaveChanges.
            modelBuilder.Entity<EnderecoTO>().Property(x => x.ROWID_ENDERECO).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Computed);

            // ERP addresses use the same mapping, so their coordinates keep the same digits as
            // EnderecoTO.
            modelBuilder.Entity<EnderecoErpTO>().Property(x => x.LATITUDE).HasPrecision(15, 12);
            modelBuilder.Entity<EnderecoErpTO>().Property(x => x.LONGITUDE).HasPrecision(15, 12);

            modelBuilder.Entity<ItemRespostaRotaTO>().Property(x => x.LATITUDE).HasPrecision(15, 12);
            modelBuilder.Entity<ItemRespostaRotaTO>().Property(x => x.LONGITUDE).HasPrecision(15, 12);

            modelBuilder.Entity<RequisicaoCoordenadaTO>().Property(x => x.LATITUDE_ATUAL).HasPrecision(15, 12);
            modelBuilder.Entity<RequisicaoCoordenadaTO>().Property(x => x.LONGITUDE_ATUAL).HasPrecision(15, 12);
            // Like ROWID_ENDERECO, this row id is left to the database and refreshed from it after
            // saving.
            modelBuilder.Entity<RequisicaoCoordenadaTO>().Property(x => x.ROWID_REQUISICAO_COORDENADA).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Computed);

            modelBuilder.Entity<RespostaCoordenadaTO>().Property(x => x.LATITUDE).HasPrecision(15, 12);
            modelBuilder.Entity<RespostaCoordenadaTO>().Property(x => x.LONGITUDE).HasPrecision(15, 12);

            // A new entity with coordinate columns needs its own HasPrecision lines here;
            // otherwise EF6 maps the decimal as (18,2) and keeps only two fractional digits.
            modelBuilder.Entity<AprovacaoCoordenadaTO>().Property(x => x.LATITUDE).HasPrecision(15, 12);
            modelBuilder.Entity<AprovacaoCoordenadaTO>().Property(x => x.LONGITUDE).HasPrecision(15, 12);

            // ROW_VERSION is produced by the database, so EF never sends it and reads it back
            // after inserts and updates.
            modelBuilder.Entity<TipoVeiculoTO>().Property(x => x.ROW_VERSION).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Computed);
        }

        /// <summary>
        /// Because change detection is off, edits to loaded entities reach SaveChanges only after
        /// their entry state is set or DetectChanges is called.
        /// </summary>
        public DbSet<RequisicaoRotaTO> TGTROTA_RequisicaoRota { get; set; }
        public DbSet<PontoParadaTO> TGTROTA_PontoParada { get; set; }
        public DbSet<EnderecoTO> TGTROTA_Endereco { get; set; }
        public DbSet<EnderecoErpTO> end_cli { get; set; }
        public DbSet<PedidoTO> TGTROTA_Pedido { get; set; }
        public DbSet<EmpresaTO> Empresa { get; set; }
        public DbSet<RespostaRotaTO> TGTROTA_RespostaRota { get; set; }
        public DbSet<ItemRespostaRotaTO> TGTROTA_ItemRespostaRota { get; set; }
        public DbSet<RequisicaoCoordenadaTO> TGTROTA_RequisicaoCoordenada { get; set; }
        public DbSet<RespostaCoordenadaTO> TGTROTA_RespostaCoordenada { get; set; }
        public DbSet<TipoCaminhoTO> TGTROTA_TipoCaminho { get; set; }
        public DbSet<PedagioTO> TGTROTA_Pedagio { get; set; }
        public DbSet<PercursoRotaTO> TGTROTA_PercursoRota { get; set; }
        public DbSet<TipoVeiculoTO> TpVeiculo { get; set; }
        public DbSet<RequisicaoMontagemTO> TGTROTA_RequisicaoMontagem { get; set; }
        public DbSet<RespostaMontagemTO> TGTROTA_RespostaMontagem { get; set; }
        public DbSet<ItemRespostaMontagemTO> TGTROTA_ItemRespostaMontagem { get; set; }
        public DbSet<SituacaoTO> TGTROTA_Situacao { get; set; }
        public DbSet<TipoValidacaoTO> TGTROTA_TipoValidacao { get; set; }
        public DbSet<TipoRotaTO> TGTROTA_TipoRota { get; set; }
        public DbSet<TipoViaTO> TGTROTA_TipoVia { get; set; }
        public DbSet<CategoriaPedagioTO> TGTROTA_CategoriaPedagio { get; set; }
        public DbSet<RegiaoTO> rot_prdf { get; set; }
        public DbSet<HorarioRecebimentoTO> recebcli { get; set; }
    }
}
