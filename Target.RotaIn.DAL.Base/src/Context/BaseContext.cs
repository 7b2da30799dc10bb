/*
 * Base Entity Framework context that opens a connection string or name and fixes configuration
 * shared by derived contexts.
 */
using System.Data.Entity;

namespace Target.RotaIn.DAL.Base.Context
{
    public class BaseContext : DbContext
    {
        public BaseContext(string conection_string) : base(conection_string)
        {
            this.Configuration.LazyLoadingEnabled = true;
            // Without proxies, the lazy loading enabled above never runs; related data loads only
            // through Include or explicit Load.
            this.Configuration.ProxyCreationEnabled = false;
            this.Configuration.AutoDetectChangesEnabled = false;
            this.Configuration.ValidateOnSaveEnabled = false;
        }
    }
}
