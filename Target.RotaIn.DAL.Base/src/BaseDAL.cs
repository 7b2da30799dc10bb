/*
 * Generic Entity Framework data access for entity types derived from BaseTO. Each operation opens
 * its own context from DBContextFactory for the TipoContexto given to the constructor, so no
 * context or transaction outlives a single call. Salvar sends the transaction's entity to Insert,
 * Update or Delete according to its STATUS_ENTIDADE, and each of these finds the entity's DbSet
 * through getDbSet and saves with Commit. Reads use getWhere, which each subclass supplies to turn
 * an example object into a LinqKit predicate, and ExecutarSelectEF, which applies it with optional
 * includes and a row cap. Raw SQL and stored procedure helpers run on the same kind of context,
 * and most methods log a failure through LogHelper before it leaves them.
 */
using Target.RotaIn.DAL.Base.Context;
using Target.RotaIn.Model.Base;
using System;
using System.Collections.Generic;

using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Data.Entity.Core.Objects;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Reflection;
using LinqKit;
using LinqKit.Core;
using System.Threading;
using Target.RotaIn.DAL.Base.Interface;
using Target.RotaIn.Helpers.Log;

namespace Target.RotaIn.DAL.Base
{
  public enum CONTEXTO
  {
    Retaguarda,
    DataCenter,
    Target
  }

  /// <summary>
  /// Chooses which database context DBContextFactory builds; the value is kept per DAL instance and
  /// read again on every call.
  /// </summary>
  public enum TipoContexto
  {
    Target = 1,
    DataCenter = 2,
    Retaguarda = 3
  }

  public abstract class BaseDAL<T> : IBaseDAL<T> where T : BaseTO
  {
    /// <summary>
    /// Backs TIPO_CONTEXTO; changing it affects only later calls, since each call creates a fresh
    /// context from it.
    /// </summary>
    TipoContexto tipoContexto;
    /// <summary>
    /// Subclasses add conditions taken from the example object to the given predicate and return
    /// it; ObterPeloExemplo starts from PredicateBuilder.True, so a predicate left unchanged
    /// matches every row up to the cap.
    /// </summary>
    protected abstract Expression<Func<T, bool>> getWhere(Expression<Func<T, bool>> whereClause, T Exemplo);

    public TipoContexto TIPO_CONTEXTO
    {
      get { return this.tipoContexto; }
      set { this.tipoContexto = value; }
    }

    public BaseDAL(TipoContexto tipo_conexao)
    {
      this.TIPO_CONTEXTO = tipo_conexao;
    }

    public void Salvar(TransactionBase<T> transaction)
    {

      try
      {
        // A null transaction is rejected with a message naming the entity type, and that exception
        // is also logged by the catch below.
        if (transaction == null)
        {
          throw new Exception("Transaction is null: " + typeof(T).Name);
        }
        T model = transaction.data;
        // Only ADICIONADO, EDITADO and DELETADO are acted on; any other status saves nothing.
        if (model.STATUS_ENTIDADE == StatusModel.ADICIONADO)
        {
          this.Insert(model);
        }
        else if (model.STATUS_ENTIDADE == StatusModel.EDITADO)
        {
          this.Update(model);
        }
        else if (model.STATUS_ENTIDADE == StatusModel.DELETADO)
        {
          this.Delete(model);
        }
      }
      catch (Exception ex)
      {
        LogHelper.ErroLog(ex);
        throw ex;
      }
    }

    protected void Insert(T model)
    {

      try
      {
        // The entity is written in its own context and committed at once; in EF6, Add also marks
        // untracked related objects reachable from the model as Added, so they are inserted too.
        using (BaseContext context = DBContextFactory.CreateContext(this.TIPO_CONTEXTO))
        {
          DbSet<T> dbset = getDbSet(context);
          dbset.Add(model);
          this.Commit(context);
        }
      }
      catch (Exception ex)
      {
        LogHelper.ErroLog(ex);
        throw ex;
      }
    }

    /// <summary>
    /// Atualiza um Objeto
    /// </summary>
    /// <param name="model"></param>
    protected void Update(T model)
    {

      try
      {
        using (BaseContext context = DBContextFactory.CreateContext(this.TIPO_CONTEXTO))
        {

          DbSet<T> dbset = getDbSet(context);
          // The detached model is attached to the fresh context and its mapped columns are flagged
          // as changed, so no prior read of the row is needed.
          setModelEdit(model, dbset, context);
          this.Commit(context);
        }
      }
      catch (Exception ex)
      {
        LogHelper.ErroLog(ex);
        throw ex;
      }
    }

    /// <summary>
    /// Walks the column-mapped properties of the model and marks each one holding a BaseTO with a
    /// positive ID as Modified, so EF updates that related object instead of inserting it.
    /// </summary>
    private void AtualizarEstadoEntidades(T model, BaseContext context)
    {

      List<PropertyInfo> lstObjetos = ObterPropriedadesPeloTipo(model.GetType());
      foreach (PropertyInfo propriedade in lstObjetos)
      {
        Object obj = propriedade.GetValue(model, null);

        if (obj is BaseTO)
        {
          // Verifica se tem ID
          PropertyInfo propriedadeId = obj.GetType().GetProperties().ToList()
                                           .Find(x => x.Name.ToUpper() == "ID");

          if (propriedadeId != null)
          {
            int resultado = 0;
            // The ID is read through its text form: an ID of 42 gives 42 and the object is marked
            // Modified, while 0 or text that does not parse gives 0 and the object is left alone.
            int.TryParse(propriedadeId.GetValue(obj, null).ToString(), out resultado);

            // Se houver ID, faremos que objeto agregado esteja como Alterado.
            if (resultado > 0)
            {

              context.Entry(obj).State = EntityState.Modified;
            }
          }
        }
      }
    }

    private void setModelEdit(T model, DbSet<T> dbset, BaseContext context)
    {

      // Attach puts the model in the Unchanged state; setting IsModified on each column afterwards
      // makes the UPDATE write every mapped non-key column, including null ones, keyed by the
      // model's key.
      T attachedModel = dbset.Attach(model);
      List<PropertyInfo> lstObjetos = ObterPropriedadesPeloTipo(typeof(T));
      foreach (PropertyInfo propriedade in lstObjetos)
      {
        Object obj = propriedade.GetValue(model, null);

        // Only a property whose declared type is exactly BaseTO is skipped; properties typed as a
        // subclass of BaseTO are still flagged.
        if (propriedade.PropertyType.Equals(typeof(BaseTO)))
        {
        }
        else
        {
          context.Entry(attachedModel).Property(propriedade.Name).IsModified = true;
        }
      }
    }

    /// <summary>
    /// Obtem propriedades de um tipo
    /// </summary>
    /// <param name="tipo"></param>
    /// <returns></returns>
    private List<PropertyInfo> ObterPropriedadesPeloTipo(Type tipo)
    {

      // Keeps only properties that carry a Column attribute, leaving out key properties and
      // STATUS_ENTIDADE, so the key is never flagged as modified and navigation properties without
      // Column are ignored.
      return tipo.GetProperties().Where(x =>
      {
        object[] attrsKey = x.GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.KeyAttribute), false);
        var atributoKey = (System.ComponentModel.DataAnnotations.KeyAttribute)attrsKey.FirstOrDefault();
        if (atributoKey != null) return false;
        // Verifica se a propriedade é o STATUS_ENTIDADE
        // Será removido da lista em todos os casos, pois não faz parte da modelagem.
        if (x.Name.Equals("STATUS_ENTIDADE")) return false;

        object[] attrs = x.GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.Schema.ColumnAttribute), false);
        var atributoColumn = (ColumnAttribute)attrs.FirstOrDefault();

        if (atributoColumn == null)
        {
          return false;
        }
        return true;
      }).ToList();
    }

    protected void Delete(T model)
    {

      try
      {
        using (BaseContext context = DBContextFactory.CreateContext(this.TIPO_CONTEXTO))
        {
          DbSet<T> dbset = getDbSet(context);
          // Attaching first lets Remove mark the detached model as Deleted, so SaveChanges issues
          // a DELETE using the model's key.
          dbset.Attach(model);
          dbset.Remove(model);
          this.Commit(context);
        }
      }
      catch (Exception ex)
      {
        LogHelper.ErroLog(ex);
        throw ex;
      }
    }

    /// <summary>
    /// Salva alterações feitas no contexto do objeto
    /// </summary>
    /// <param name="context"></param>
    protected void Commit(BaseContext context)
    {
      try
      {
        // SaveChanges sends all pending changes of this context in one call.
        context.SaveChanges();
      }
      catch (Exception ex)
      {
        LogHelper.ErroLog(ex);
        throw ex;
      }

    }

    protected DbSet<T> getDbSet(BaseContext context)
    {

      try
      {
        // T must carry a Table attribute, because its Name is used to find the matching DbSet
        // property on the context.
        object[] attrs = typeof(T).GetCustomAttributes(typeof(TableAttribute), false);
        if (attrs == null || attrs.Count() == 0)
        {
          throw new Exception(typeof(T).Name + ": Atributo TableAttribute não informado");
        }
        TableAttribute atributo = (TableAttribute)attrs.First();

        List<PropertyInfo> contextProps = null;

        // The concrete context class decides which properties are searched; any context that is
        // neither TargetContext nor DataCenterContext is treated as RetaguardaContext.
        if (context is Context.TargetContext)
        {
          contextProps = typeof(Context.TargetContext).GetProperties().ToList();
        }
        else if (context is Context.DataCenterContext)
        {
          contextProps = typeof(Context.DataCenterContext).GetProperties().ToList();
        }
        else
        {
          contextProps = typeof(Context.RetaguardaContext).GetProperties().ToList();
        }
        // The match is by exact, case-sensitive name: with [Table("CLIENTE")] the context must
        // expose a property named CLIENTE.
        var property = contextProps.Find(x => x.Name.Equals(atributo.Name));

        if (property == null)
        {
          throw new Exception("Tabela " + atributo.Name + " não encontrada no DB Context");
        }

        return (DbSet<T>)property.GetValue(context, null);
      }
      catch (Exception ex)
      {
        LogHelper.ErroLog(ex);
        // Any failure here, including the two messages thrown above, is logged and replaced by
        // this generic exception.
        throw new Exception("Não foi possivel carregar classe ao Context");
      }
    }

    /// <summary>
    /// Looks up the row by primary key in a fresh context.
    /// </summary>
    public virtual T ObterPeloID(long id)
    {

      try
      {
        using (BaseContext context = DBContextFactory.CreateContext(this.TIPO_CONTEXTO))
        {
          DbSet<T> dbset = this.getDbSet(context);
          // Every key is an int, so the id is passed as one. Returns null when no row matches.
          return dbset.Find((int)id);
        }
      }
      catch (Exception ex)
      {
        LogHelper.ErroLog(ex);
        throw ex;
      }
    }

    public virtual List<T> ObterPeloExemplo(T Exemplo, params string[] Includes)
    {

      Expression<Func<T, bool>> where = PredicateBuilder.True<T>();
      where = this.getWhere(where, Exemplo);
      // ObterPeloExemplo returns at most 500 rows, even when more match the example.
      return ExecutarSelectEF(where, 500, Includes);
    }

    public virtual T ObterUnicoPeloExemplo(T Exemplo, params string[] Includes)
    {
      List<T> lista = ObterPeloExemplo(Exemplo, Includes);
      if (lista != null && lista.Count > 0)
      {
        // The query sets no ordering, so which matching row comes first is decided by the
        // database.
        return lista.First();
      }
      else
      {
        return default(T);
      }
    }

    protected List<T> ExecutarSelectEF(Expression<Func<T, bool>> whereClause, int Quebra, params string[] INCLUDES)
    {

      try
      {

        using (BaseContext context = DBContextFactory.CreateContext(TIPO_CONTEXTO))
        {
          DbSet<T> dbset = getDbSet(context);
          List<T> lista = new List<T>();
          // Each include names a navigation path that is loaded together with the results.
          if (INCLUDES.Length > 0)
          {
            DbQuery<T> query = dbset;
            foreach (string INCLUDE in INCLUDES)
            {
              query = query.Include(INCLUDE);
            }
            // AsExpandable lets LinqKit expand predicates built with PredicateBuilder before EF
            // translates them to SQL.
            lista = query.AsExpandable().Where(whereClause).Take(Quebra).ToList();
          }
          else
          {
            lista = dbset.AsExpandable().Where(whereClause).Take(Quebra).ToList();
          }
          return lista;
        }
      }
      catch (Exception ex)
      {
        LogHelper.ErroLog(ex);
        throw ex;
      }
    }

    public List<Tipo> ExecutarSelectSQL<Tipo>(string sql, params object[] parameters)
    {
      try
      {
        using (BaseContext context = DBContextFactory.CreateContext(this.TIPO_CONTEXTO))
        {
          // In EF6, parameters may be DbParameter objects or plain values referenced as {0}, {1}
          // in the SQL, and result columns are mapped to Tipo's properties by name.
          return context.Database.SqlQuery<Tipo>(sql, parameters).ToList();
        }
      }
      catch (Exception ex)
      {
        LogHelper.ErroLog(ex);
        throw ex;
      }
    }

    public Tipo ExecutarScalar<Tipo>(string select, params object[] filtros)
    {

      try
      {
        using (BaseContext context = DBContextFactory.CreateContext(this.TIPO_CONTEXTO))
        {
          // Returns the first column of the first row, or the default of Tipo when the query
          // returns no rows.
          return context.Database.SqlQuery<Tipo>(select, filtros).FirstOrDefault();
        }
      }
      catch (Exception ex)
      {
        LogHelper.ErroLog(ex);
        throw ex;
      }
    }

    public int ExecutarSqlCommand(string command, params object[] parameters)
    {
      try
      {
        using (BaseContext context = DBContextFactory.CreateContext(this.TIPO_CONTEXTO))
        {
          // Returns the count of affected rows reported by the database.
          return context.Database.ExecuteSqlCommand(command, parameters);
        }
      }
      catch (Exception ex)
      {
        LogHelper.ErroLog(ex);
        throw ex;
      }
    }

    public int ExecutarSqlCommandForce(string comando, params object[] valores)
    {
      // Allows exactly one retry: a first failure waits 3 seconds and runs the command again in a
      // new context, and a second failure is rethrown.
      Boolean tenta = true;
      while (true)
      {
        try
        {
          using (BaseContext context = DBContextFactory.CreateContext(this.TIPO_CONTEXTO))
          {
            int linhas = context.Database.ExecuteSqlCommand(comando, valores);
            context.SaveChanges();
            return linhas;
          }
        }
        catch (Exception ex)
        {
          LogHelper.ErroLog(ex);

          if (tenta)
          {
            Thread.Sleep(3000);
            tenta = false;
          }
          else
          {
            throw ex;
          }
        }
      }
    }

    public List<TEntity> ExecutarStoredProcedure<TEntity>(string procedure, params object[] parameters)
    {

      try
      {
        List<TEntity> resultado = new List<TEntity>();
        using (BaseContext context = DBContextFactory.CreateContext(this.TIPO_CONTEXTO))
        {
          // The underlying ObjectContext is needed for Translate, which turns a plain data reader
          // into TEntity objects.
          ObjectContext octx = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext;
          // The connection is opened explicitly because the command is created and run directly on
          // it rather than through EF.
          context.Database.Connection.Open();
          DbCommand cmd = context.Database.Connection.CreateCommand();

          cmd.CommandText = procedure;
          cmd.CommandType = CommandType.StoredProcedure;
          // The parameters are added as they are, so they need to be parameter objects of the
          // connection's provider.
          cmd.Parameters.AddRange(parameters);

          // Translate maps reader columns to TEntity by name, and the whole result is read into
          // the list before the context is disposed.
          resultado = octx.Translate<TEntity>(cmd.ExecuteReader()).ToList();
        }
        return resultado;
      }
      catch (Exception ex)
      {
        LogHelper.ErroLog(ex);
        throw ex;
      }
    }
    /// <summary>
    /// Executa uma stored procedure e obtém um valor escalar.
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    /// <param name="procedure"></param>
    /// <param name="parameters"></param>
    /// <returns>Retorna a primeira coluna da primeira linha do resultado</returns>
    public TEntity ExecutarStoredProcedureScalar<TEntity>(string procedure, params object[] parameters)
    {
      try
      {
        using (BaseContext context = DBContextFactory.CreateContext(this.TIPO_CONTEXTO))
        {
          ObjectContext octx = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext;
          context.Database.Connection.Open();
          DbCommand cmd = context.Database.Connection.CreateCommand();

          cmd.CommandText = procedure;
          cmd.CommandType = CommandType.StoredProcedure;
          cmd.Parameters.AddRange(parameters);

          // An empty result or a database null gives null, which only a reference or nullable
          // TEntity can take.
          object valor = cmd.ExecuteScalar();
          // ExecuteScalar reads the first column of the first row, and the value is cast to
          // TEntity without conversion, so the types must match.
          return (TEntity)(valor is DBNull ? null : valor);
        }
      }
      catch (Exception ex)
      {
        LogHelper.ErroLog(ex);
        throw ex;
      }
    }


  }
}
