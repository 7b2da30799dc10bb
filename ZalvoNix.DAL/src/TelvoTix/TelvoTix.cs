namespace ZalvoNix.DAL.TelvoTix
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Data.Services.Common;
    using System.Data.Services.Client;

    /// <summary>
    /// There are no comments for TelvoTix in the schema.
    /// </summary>
    public class TelvoTix : DataServiceContext
    {
        /// <summary>
        /// Initialize a new TelvoTix object. The entities below carry only the properties this
        /// code uses, so the other properties of the service's entries are ignored.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public TelvoTix(Uri serviceRoot) :
                base(serviceRoot)
        {
            this.IgnoreMissingProperties = true;
        }
        /// <summary>
        /// The 5.x client's Execute(Uri, string, bool) on the 4.x client: that one always sends a
        /// GET and reads a feed, so httpMethod and singleResult are not passed on.
        /// </summary>
        public IEnumerable<TElement> Execute<TElement>(Uri requestUri, string httpMethod, bool singleResult)
        {
            return base.Execute<TElement>(requestUri);
        }
    }
    /// <summary>
    /// There are no comments for TGTROTA_Concessionaria in the schema.
    /// </summary>
    /// <KeyProperties>
    /// IdConcessionaria
    /// </KeyProperties>
    [EntitySet("TGTROTA_Concessionaria")]
    [DataServiceKey("IdConcessionaria")]
    [GeneratedCode("System.Data.Services.Design", "1.0.0")]
    public class TGTROTA_Concessionaria
    {
        public int IdConcessionaria { get; set; }
        public string Concessionaria { get; set; }
    }
    /// <summary>
    /// There are no comments for TGTROTA_Rodovia in the schema.
    /// </summary>
    /// <KeyProperties>
    /// IdRodovia
    /// </KeyProperties>
    [EntitySet("TGTROTA_Rodovia")]
    [DataServiceKey("IdRodovia")]
    [GeneratedCode("System.Data.Services.Design", "1.0.0")]
    public class TGTROTA_Rodovia
    {
        public int IdRodovia { get; set; }
        public int IdConcessionaria { get; set; }
        public string Rodovia { get; set; }
    }
    /// <summary>
    /// There are no comments for TGTROTA_PracaPedagio in the schema.
    /// </summary>
    /// <KeyProperties>
    /// IdPracaPedagio
    /// </KeyProperties>
    [EntitySet("TGTROTA_PracaPedagio")]
    [DataServiceKey("IdPracaPedagio")]
    [GeneratedCode("System.Data.Services.Design", "1.0.0")]
    public class TGTROTA_PracaPedagio
    {
        public int IdPracaPedagio { get; set; }
        public int IdRodovia { get; set; }
        public string Praca { get; set; }
        public Nullable<decimal> Latitude1 { get; set; }
        public Nullable<decimal> Longitude1 { get; set; }
        public Nullable<decimal> Latitude2 { get; set; }
        public Nullable<decimal> Longitude2 { get; set; }
        public string Sentido { get; set; }
        public Nullable<decimal> Km { get; set; }
        public string Paths { get; set; }
    }
    /// <summary>
    /// There are no comments for TGTROTA_PracaPedagioValor in the schema.
    /// </summary>
    /// <KeyProperties>
    /// IdPracaPedagioValor
    /// </KeyProperties>
    [EntitySet("TGTROTA_PracaPedagioValor")]
    [DataServiceKey("IdPracaPedagioValor")]
    [GeneratedCode("System.Data.Services.Design", "1.0.0")]
    public class TGTROTA_PracaPedagioValor
    {
        public int IdPracaPedagioValor { get; set; }
        public int IdPracaPedagio { get; set; }
        public int IdTipoVeiculo { get; set; }
        public Nullable<decimal> Valor { get; set; }
    }
    /// <summary>
    /// There are no comments for TGTROTA_TipoVeiculo in the schema.
    /// </summary>
    /// <KeyProperties>
    /// IdTipoVeiculo
    /// </KeyProperties>
    [EntitySet("TGTROTA_TipoVeiculo")]
    [DataServiceKey("IdTipoVeiculo")]
    [GeneratedCode("System.Data.Services.Design", "1.0.0")]
    public class TGTROTA_TipoVeiculo
    {
        public int IdTipoVeiculo { get; set; }
        public string Descricao { get; set; }
        public int QuantidadeEixo { get; set; }
    }
    /// <summary>
    /// There are no comments for TGTROTA_PracaPedagioSelPorCoordenadas_Result in the schema.
    /// </summary>
    /// <KeyProperties>
    /// IdPracaPedagio
    /// </KeyProperties>
    [EntitySet("TGTROTA_PracaPedagioSelPorCoordenadas_Result")]
    [DataServiceKey("IdPracaPedagio")]
    [GeneratedCode("System.Data.Services.Design", "1.0.0")]
    public class TGTROTA_PracaPedagioSelPorCoordenadas_Result
    {
        public int IdPracaPedagio { get; set; }
        public int IdRodovia { get; set; }
        public string Concessionaria { get; set; }
        public string Rodovia { get; set; }
        public string Praca { get; set; }
        public Nullable<decimal> Latitude1 { get; set; }
        public Nullable<decimal> Longitude1 { get; set; }
        public Nullable<decimal> Latitude2 { get; set; }
        public Nullable<decimal> Longitude2 { get; set; }
        public string Sentido { get; set; }
        public Nullable<decimal> Km { get; set; }
        public string Paths { get; set; }
        public Nullable<decimal> Valor { get; set; }
        public Nullable<decimal> ValorEixo { get; set; }
    }
}
namespace ZalvoNix.DAL
{
    using System;
    using System.Data.Services.Client;
    using System.Linq.Expressions;

    /// <summary>
    /// The 5.x client's Expand(lambda) on the 4.x client: the member path of the lambda
    /// (c => c.A.B gives "A/B") is passed on to Expand(string).
    /// </summary>
    public static class DataServiceQueryExtensions
    {
        public static DataServiceQuery<TElement> Expand<TElement, TTarget>(this DataServiceQuery<TElement> query, Expression<Func<TElement, TTarget>> navigationPropertyAccessor)
        {
            Expression corpo = navigationPropertyAccessor.Body;
            if (corpo.NodeType == ExpressionType.Convert)
                corpo = ((UnaryExpression)corpo).Operand;
            string caminho = null;
            for (var membro = corpo as MemberExpression; membro != null; membro = membro.Expression as MemberExpression)
                caminho = caminho == null ? membro.Member.Name : membro.Member.Name + "/" + caminho;
            return query.Expand(caminho);
        }
    }
}
