/*
 * Performs generic static insert, update, delete and query calls against an OData data service
 * through a generated client context. Every public method first calls Conexao, which builds a new
 * context from the "urlDataService" app setting and stores it in the static field, so each call
 * works on a fresh context with nothing tracked from earlier calls. The write methods take the
 * entity set name from the object's runtime class name and save at once, while Selecionar reads it
 * from the EntitySetAttribute on T.
 */
using System;
using System.Linq;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.Linq.Expressions;
using System.Configuration;

namespace ZalvoNix.DAL
{
    public class BaseDAL<T>
    {
        /// <summary>
        /// Static fields are per closed generic type, so each BaseDAL&lt;T&gt; keeps its own
        /// context, replaced on every Conexao call.
        /// </summary>
        internal static ZalvoNix.DAL.TelvoTix.TelvoTix clienteDS;

        #region Métodos

        public static void Inserir(T objeto)
        {
            Conexao();
            string entidade = RetornarNomeEntidade(objeto);
            clienteDS.AddObject(entidade, objeto); //correspondente ao nome no contexto
            clienteDS.SaveChanges();
        }

        public static void Alterar(T objeto)
        {
            Conexao();
            string entidade = RetornarNomeEntidade(objeto);
            // The context is new, so the object must be attached before UpdateObject can mark it
            // modified.
            clienteDS.AttachTo(entidade, objeto);
            clienteDS.UpdateObject(objeto);
            clienteDS.SaveChanges();
        }

        public static void Excluir(T objeto)
        {
            Conexao();
            string entidade = RetornarNomeEntidade(objeto);
            // Attaching first lets DeleteObject mark an object this fresh context does not yet
            // track.
            clienteDS.AttachTo(entidade, objeto);
            clienteDS.DeleteObject(objeto);
            clienteDS.SaveChanges();
        }

        /// <summary>
        /// Expand adds each navigation property to the request and the filter joins the query,
        /// which runs only when the result is enumerated.
        /// </summary>
        public static IQueryable<T> Selecionar(Expression<Func<T, bool>> expressao, params Expression<Func<T, object>>[] propriedades)
        {
            Conexao();
            string entidade = RetornarEntidade(typeof(T));
            var query = clienteDS.CreateQuery<T>(entidade);
            //incluir as colecões
            foreach (var propriedade in propriedades)
            {
                query = query.Expand(propriedade);
            }
            return query.Where(expressao);
        }

        #endregion

        #region Métodos internos

        /// <summary>
        /// Creates a new context and hooks the request handler onto that instance.
        /// </summary>
        internal static void Conexao()
        {
            //retorna a Url do serviço do arquivo de configuração
            string urlDS = ConfigurationSettings.AppSettings["urlDataService"];
            Uri uri = new Uri(urlDS);
            //inicializa o cliente do serviço
            clienteDS = new ZalvoNix.DAL.TelvoTix.TelvoTix(uri);
            clienteDS.SendingRequest += new EventHandler<SendingRequestEventArgs>(OnSendingRequest);
        }

        /// <summary>
        /// Runs before each request and leaves it unchanged.
        /// </summary>
        private static void OnSendingRequest(object sender, SendingRequestEventArgs e)
        {
        }

        /// <summary>
        /// inherit is true, so base classes are searched as well; null is returned when no
        /// attribute is found.
        /// </summary>
        private static string RetornarEntidade(Type type)
        {
            //busca pelo EntitySet
            var atributoEntidade =
                type.GetCustomAttributes(typeof(EntitySetAttribute), true)
                    .FirstOrDefault() as EntitySetAttribute;

            if (atributoEntidade != null)
                return atributoEntidade.EntitySet;

            return null;
        }

        private static string RetornarNomeEntidade(T objeto)
        {
            // Takes the text after the last dot of the full type name, e.g.
            // "ZalvoNix.DAL.TelvoTix.TGTROTA_PracaPedagio" gives "TGTROTA_PracaPedagio".
            return objeto.GetType().ToString().Split('.')[objeto.GetType().ToString().Split('.').Count() - 1];
        }

        #endregion // métodos internos
    }
}
