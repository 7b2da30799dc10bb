/*
 * Reads consumption records (TGTROTA_ControleConsumo) from the data center, either as one summed
 * quantity or as grouped summaries. ObterQuantidadeConsumo resolves a distributor, falling back to
 * the logged-in one, then looks up its database name and server and runs a parameterized SQL sum
 * against that distributor's own database. The two grouping methods get a filter expression from
 * MontaWherePelosFiltros and apply it through LinqKit's AsExpandable. They then group and sum
 * QUANTIDADE inside the query before materializing it. Every method logs any exception through
 * LogHelper and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using LinqKit;
using LinqKit.Core;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.DAL.Base.Context;
using Target.RotaIn.DAL.TorneLin;
using Target.RotaIn.DAL.TorneLin.Distribuidora;
using Target.RotaIn.DAL.TorneLin.Servidor;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Helpers.Security;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.ControleConsumo;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.TorneLin.Distribuidora;
using Target.RotaIn.Model.TorneLin.Servidor;

namespace Target.RotaIn.DAL.DataCenter.ControleConsumo
{
    public partial class ControleConsumoDAL : BaseDAL<ControleConsumoTO>
     {
        
        /// <summary>
        /// Binds this DAL to the DataCenter context type through the base constructor.
        /// </summary>
        public ControleConsumoDAL() : base(TipoContexto.DataCenter)
        {
        }

        /// <summary>
        /// Sums Quantidade for whole calendar days from inicio to fim, with both ends included and
        /// times ignored. A null tipo counts every consumption type. If no rows match, ISNULL makes
        /// the result 0 instead of NULL.
        /// </summary>
        public decimal ObterQuantidadeConsumo(DateTime inicio, DateTime fim, Tipo_Consumo? tipo = null, int? ID_DISTRIBUIDORA = null)
        {
            try
            {
                var retorno = new decimal(0);

                var query = new StringBuilder();
                var parametros = new List<object>();

                string database=string.Empty;

                // A missing or non-positive id falls back to the distributor of the current
                // session, so ID_DISTRIBUIDORA is non-null from here on.
                if(ID_DISTRIBUIDORA == null || ID_DISTRIBUIDORA<=0)
                {
                    // recupera dados da distribuidora
                    ID_DISTRIBUIDORA = SessionHelper.DISTRIBUIDORA_LOGADA.ID;
                }
                
                var dbDistribuidora = new DistribuidoraDAL();
                DistribuidoraTO distrib = dbDistribuidora.ObterPeloID((long)ID_DISTRIBUIDORA.Value);

                //recupera dados do servidor
                database = string.Format("[{0}].dbo.", distrib.DB_NAME);
                var dbServidor = new ServidorDAL();
                // The server record supplies the IP used to open the connection below.
                ServidorTO servidor = dbServidor.ObterPeloID((long)distrib.ID_SERVER);

                // The bracketed database prefix qualifies the table name, so the sum reads the
                // distributor's database named in DB_NAME. That name is formatted into the SQL
                // text, while the dates and the type are passed as parameters.
                query.AppendFormat(@"  SELECT ISNULL(SUM(Quantidade),0)
                                    FROM   {0}TGTROTA_ControleConsumo
                                    WHERE  CAST(DataHora as DATE) BETWEEN CAST(@inicio as DATE) AND CAST(@fim as DATE)",
                                               database);
                // Passing .Date drops the time on the client, and the SQL also casts to DATE. An
                // inicio of 23:59 and a fim of 00:01 on the same day therefore still cover that
                // whole day.
                parametros.Add(new SqlParameter("@inicio", inicio.Date));
                parametros.Add(new SqlParameter("@fim", fim.Date));

                if (tipo != null)
                {
                    query.Append(" AND TipoConsumo = @tipo ");
                    // The enum's ToString gives the member name, which is compared as text with
                    // the TipoConsumo column.
                    parametros.Add(new SqlParameter("@tipo", tipo.ToString()));
                }

                List<decimal> list = null;
                // The context is opened on the distributor's server IP and database, not on the
                // default data center connection.
                using (var context = DBContextFactory.ObterDataCenterContext(servidor.IP, distrib.DB_NAME)) 
                {
                    var objectContext = ((System.Data.Entity.Infrastructure.IObjectContextAdapter) context).ObjectContext;
                    context.Database.Connection.Open();
                    // The query returns a single scalar row, which is read as a one-element list.
                    list = context.Database.SqlQuery<decimal>(query.ToString(), parametros.ToArray()).ToList();
                }

                // An empty list leaves retorno at 0.
                if (list != null && list.Count > 0)
                {
                    retorno = list[0];
                }
                return retorno;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Returns one row per user, minute, consumption type description, roteiro and
        /// ID_REQUISICAO_MONTAGEM, with seconds truncated. Rows at 10:15:05 and 10:15:50 that share
        /// the other keys merge into one entry with DATA 10:15:00 and their QUANTIDADE summed.
        /// ID_REQUISICAO_MONTAGEM is a grouping key but is not projected, so two entries can show
        /// identical fields. Results are ordered with the newest minute first. When nothing
        /// matches, the list is empty.
        /// </summary>
        public List<ControleConsumoGrupoTO> ObterDetalhesConsumosPeloFiltros(FiltroBuscaControleConsumoTO filtro) 
        {
            List<ControleConsumoGrupoTO> list = new List<ControleConsumoGrupoTO>();

            try
            {
                // The filter is built before the context is opened, so a failure here is logged
                // and rethrown without opening a connection.
                var expression = MontaWherePelosFiltros(filtro);
                //A implementação abaixo foi feita desta forma por conta dos problemas no EF.
                using (var context = DBContextFactory.CreateContext(TIPO_CONTEXTO))
                {
                    var ControleConsumo = (context as DataCenterContext).TGTROTA_ControleConsumo;

                    //seleciona os registros de acordo com o filtro
                    IQueryable<ControleConsumoTO> query = ControleConsumo.AsExpandable()
                                                                         .Where(expression);

                    //Realiza o agrupamento
                    IQueryable<ControleConsumoGrupoTO> query1 =     

                    query.GroupBy(con => new { USUARIO = con.USUARIO,                                                  //propriedades de agrupamento
                                               DATA_HORA = (DateTime)EntityFunctions.CreateDateTime(con.DATA_HORA.Year, 
                                                                                          con.DATA_HORA.Month, 
                                                                                          con.DATA_HORA.Day, 
                                                                                          con.DATA_HORA.Hour, 
                                                                                          con.DATA_HORA.Minute, 
                                                                                          0),
                                               TIPO_CONSUMO_DESCRICAO = con.TIPO_CONSUMO_DESCRICAO,
                                               NUMERO_ROTEIRO = con.NUMERO_ROTEIRO,
                                               ID_REQUISICAO_MONTAGEM = con.ID_REQUISICAO_MONTAGEM
                                               })
                                       .OrderByDescending(c => c.Key.DATA_HORA)                                        //ordenação do groupby
                                       .Select(g => new ControleConsumoGrupoTO()                                       //processamento
                                       { 
                                            DATA = g.Key.DATA_HORA,                                                     //grava na ControleConsumoGrupoTO
                                            NUMERO_ROTEIRO = g.Key.NUMERO_ROTEIRO,
                                            TIPO_CONSUMO = g.Key.TIPO_CONSUMO_DESCRICAO,
                                            QUANTIDADE = g.Sum(x => x.QUANTIDADE),
                                            USUARIO = g.Key.USUARIO
                                       });

                    // ToList runs the filter, the grouping and the sums in a single database query
                    // while the context is still open.
                    list = query1.ToList();
                }              
              }
              catch (Exception ex)
              {
                  LogHelper.ErroLog(ex);
                  throw ex;
              }
            return list;
        }

        /// <summary>
        /// Returns one row per calendar day, roteiro, requisition type (read through the
        /// REQUISICAO_ROTA navigation) and ID_REQUISICAO_MONTAGEM. DATA is midnight of that day.
        /// Groups are ordered by their latest DATA_HORA rather than by the day key, so groups from
        /// the same day appear with the most recently active one first.
        /// </summary>
        public List<ControleConsumoGrupoTO> ObterGrupoConsumosPeloFiltros(FiltroBuscaControleConsumoTO filtro)
        {
            List<ControleConsumoGrupoTO> list = new List<ControleConsumoGrupoTO>();

            try
            {
                // The same filter builder as ObterDetalhesConsumosPeloFiltros, so both views
                // select the same set of records.
                var expression = MontaWherePelosFiltros(filtro);
                //A implementação abaixo foi feita desta forma por conta dos problemas no EF.
                using (var context = DBContextFactory.CreateContext(TIPO_CONTEXTO))
                {
                    var ControleConsumo = (context as DataCenterContext).TGTROTA_ControleConsumo;

                    //TODAS AS INFORMAÇÕES GERAIS
                    //seleciona os registros de acordo com o filtro
                    IQueryable<ControleConsumoTO> query = ControleConsumo.AsExpandable()
                                                                         .Where(expression);

                    //Realiza o agrupamento
                    IQueryable<ControleConsumoGrupoTO> query1 =

                    query.GroupBy(g => new {
                                               DATA = EntityFunctions.CreateDateTime
                                                               (g.DATA_HORA.Year,
                                                                g.DATA_HORA.Month,
                                                                g.DATA_HORA.Day,
                                                                0,
                                                                0,
                                                                0),
                                               NUMERO_ROTEIRO = g.NUMERO_ROTEIRO,
                                               ID_TIPO_REQUISICAO = g.REQUISICAO_ROTA.ID_TIPO_REQUISICAO,
                                               ID_REQUISICAO_MONTAGEM = g.ID_REQUISICAO_MONTAGEM
                                           })
                                                                        .OrderByDescending(g => g.Max(x => x.DATA_HORA))//ordenação do groupby
                                                                        .Select(g => new ControleConsumoGrupoTO()//processamento
                                                                        {
                                                                            DATA = g.Key.DATA.Value,                    //grava na ControleConsumoGrupoTO
                                                                            NUMERO_ROTEIRO = g.Key.NUMERO_ROTEIRO,
                                                                            QUANTIDADE = g.Sum(x => x.QUANTIDADE),
                                                                            ID_TIPO_REQUISICAO_ROTA = g.Key.ID_TIPO_REQUISICAO,
                                                                            ID_REQUISICAO_MONTAGEM = g.Key.ID_REQUISICAO_MONTAGEM
                                                                        });

                    // The grouping is executed here. Because CreateDateTime yields a nullable date
                    // in the key, the projection reads DATA.Value.
                    list = query1.ToList();
                }
            }
            catch (Exception ex)
            {
                // Logs the error before rethrowing it, so the caller still receives the exception.
                LogHelper.ErroLog(ex);
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Ignores Exemplo and returns the given clause unchanged, so no conditions are derived
        /// from the example entity.
        /// </summary>
        protected override Expression<Func<ControleConsumoTO, bool>> getWhere(Expression<Func<ControleConsumoTO, bool>> whereClause, ControleConsumoTO Exemplo)
        {
            return whereClause;
        }
    }
}
