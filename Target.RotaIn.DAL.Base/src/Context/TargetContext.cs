/*
 * Exposes the user, profile, permission, distributor and screen entities through their own Entity
 * Framework 6 context, which takes its connection string from the caller. This class declares no
 * column or key rules of its own. Its sets are reached through a context instance, which is then
 * saved with SaveChanges.
 */
using System.Data.Entity;
using Target.RotaIn.Model.TorneLin.Unet;
using Target.RotaIn.Model.TorneLin.Distribuidora;
using Target.RotaIn.Model.TorneLin.Servidor;
using Target.RotaIn.Model.TorneLin.Usuario;
using Target.RotaIn.Model.TorneLin.Permissao;
using Target.RotaIn.Model.TorneLin.ProdutoPainel;
using Target.RotaIn.Model.TorneLin.Tela;

namespace Target.RotaIn.DAL.Base.Context
{
    public class TargetContext : BaseContext
    {
        /// <summary>
        /// The connection string goes straight to BaseContext, as in the other context.
        /// </summary>
        public TargetContext(string connection_string) : base(connection_string)
        { }

        #region DbSet's

        public DbSet<UnetTO> Unet { get; set; }
        public DbSet<DistribuidoraTO> Distribuidora { get; set; }
        /// <summary>
        /// The set for ServidorTO is named Server, so code reaches it as context.Server.
        /// </summary>
        public DbSet<ServidorTO> Server { get; set; }
        public DbSet<DistribuidoraEmpresaTO> DistribuidoraEmpresa { get; set; }
        public DbSet<UsuarioTO> Usuario { get; set; }
        public DbSet<LogAcessoTO> LogAcessoPainel { get; set; }
        public DbSet<DistribuidoraIndustriaTO> DistribuidoraIndustria { get; set; }
        public DbSet<PerfilTO> Perfil { get; set; }
        public DbSet<PermissaoTO> Permissao { get; set; }
        public DbSet<TelaPermissaoPerfilTO> TelaPermissaoPerfil { get; set; }
        public DbSet<TelaPermissaoTO> TelaPermissao { get; set; }
        public DbSet<TelaTO> Tela { get; set; }
        public DbSet<TipoUsoTO> TipoUso { get; set; }
        public DbSet<DistribuidoraProdutoPainelTO> DistribuidoraProdutoPainel { get; set; }
        
        #endregion DbSet's
    }
}
