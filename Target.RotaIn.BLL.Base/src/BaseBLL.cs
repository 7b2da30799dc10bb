using System;
using System.Collections.Generic;
using Target.RotaIn.DAL.Base.Interface;
using Target.RotaIn.Model.Base;
using Target.RotaIn.BLL.Base.Interface;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Helpers.Exceptions;

namespace Target.RotaIn.BLL.Base
{
    /// <summary>
    /// Métodos e propriedades comuns a todas as camadas BLL de todos os modelos Entidade.
    /// </summary>
    /// <typeparam name="T">Tipo específico da Entidade.</typeparam>
    public abstract class BaseBLL<T> : IBaseBLL<T> where T : BaseTO, new()
    {
        /// <summary>
        /// The counter is static and shared by every closed generic type BaseBLL&lt;T&gt;, so names
        /// stay unique per entity type; the increment is not locked.
        /// </summary>
        private static int _instanceCount = 0;
        private string _transactionName;

        /// <summary>
        /// Every read goes back to TransactionManager, so the state lives in the session or
        /// dictionary, not in this object.
        /// </summary>
        private TransactionBase<T> Transaction
        {
            get
            {
                return TransactionManager.getTransaction<T>(_transactionName);
            }
            set
            {
                TransactionManager.addTransaction<T>(_transactionName, value);
            }
        }

        /// <summary>
        /// É instanciado no construtor da classe e passado pelo controlador na inicilização do mesmo.
        /// <para />Pode ser mockado para informar um DAO fictício.
        /// <para />Entre outros usos, serve para aceitar a criação polimórfica,
        /// ou seja, essa classe usa a interface deixando livre
        /// para injetarmos implementações específicas desse DAO.
        /// </summary>
        public IBaseDAL<T> IBaseDA;

        /// <summary>
        /// Construtor da classe Pai da BLL.
        /// </summary>
        /// <param name="ClasseDA">Classe DAL da Entidade</param>
        public BaseBLL(IBaseDAL<T> ClasseDA)
        {
            _instanceCount++;
            // For an entity type named Rota, the third instance of BaseBLL<Rota> gets the name
            // "Rota3".
            _transactionName = typeof(T).Name + _instanceCount;

            IBaseDA = ClasseDA;
        }

        /// <summary>
        /// Destrutor para garantir a exclusão da transaction
        /// </summary>
        ~BaseBLL()
        {
            // The finalizer runs on the garbage collector thread, where HttpContext.Current is
            // normally null, so the removal goes to the dictionary, not to the session.
            TransactionManager.removeTransaction(_transactionName);
        }

        /// <summary>
        /// Obtém a transação corrente que estiver em execução
        /// </summary>
        public virtual TransactionBase<T> TransacaoCorrente
        {
            get
            {
                try
                {
                    // The existence check comes first so that a missing state raises this message
                    // instead of returning a null transaction.
                    if (!TransactionManager.Exists(_transactionName))
                    {
                        // Se a transação nao estiver no context, da erro!!!
                        throw new Exception("Transaction is Null: " + typeof(T).Name);
                    }

                    return Transaction;
                }
                catch (Exception ex)
                {
                    LogHelper.ErroLog(ex);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Cria uma nova instância de Entidade, fazendo flush e clear
        /// de qualquer referência ou estado atual na transação corrente dentro da HttpContext
        /// </summary>
        public virtual void Novo()
        {
            try
            {
                // The new state must be stored before data is set, because each access to
                // Transaction fetches the stored object again.
                Transaction = new TransactionBase<T>();
                // Setting data replaces any earlier entity held under this instance's name.
                Transaction.data = new T();
                // A new entity starts as ADICIONADO; Salvar moves it to EDITADO.
                Transaction.data.STATUS_ENTIDADE = StatusModel.ADICIONADO;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Método responsável por obter a Entidade a partir da chave primária (ID)
        /// </summary>
        /// <param name="id">Código do Registro</param>
        /// <returns>A entidade que possui o ID informado.</returns>
        public virtual T ObterPeloID(long id)
        {
            
            try
            {
                // Loading by ID also discards the previous state and keeps the loaded entity as
                // the one being edited.
                Transaction = new TransactionBase<T>();
                Transaction.data = IBaseDA.ObterPeloID(id);
                return Transaction.data;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Método responsável por salvar uma entidade para inclusão, atualização 
        /// ou exclusão lógica (desativar).
        /// </summary>
        public virtual void Salvar()
        {
            try
            {
                // Save, then the subclass hook, then the status change, in that order; if either
                // of the first two throws, the status stays unchanged.
                IBaseDA.Salvar(TransacaoCorrente);
                PosSalvar();
                TransacaoCorrente.data.STATUS_ENTIDADE = StatusModel.EDITADO;
            }
            catch (MyException myEx)
            {
                throw myEx;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Called after a successful save and before the status becomes EDITADO; it is empty by
        /// default.
        /// </summary>
        public virtual void PosSalvar()
        {
        }

        /// <summary>
        /// Retorna uma lista de entidades do tipo genérico de acordo com um exemplo da entidade passado por parâmetro
        /// </summary>
        /// <param name="exampleInstance">Entidade de exemplo</param>
        /// <param name="Includes">Instâncias filha presentes na entidade passada por parâmetro</param>
        /// <returns></returns>
        public virtual List<T> ObterPeloExemplo(T exampleInstance, params string[] Includes)
        {
            try
            {
                // Search by example does not touch the stored editing state.
                return IBaseDA.ObterPeloExemplo(exampleInstance, Includes);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

       /// <summary>
        /// Retorna um único registro pelo exemplo passado, que no caso deveria ter
        /// atributos preenchidos seguindo um determinado exemplo. Esse metodo
        /// é util para encontrar popriedades no banco atravez de conjunto de dados,
        /// por exemplo, CPF, e-mailm, login, etc...
        /// </summary>
        /// <param name="exampleInstance">Entidade de exemplo</param>
        /// <param name="Includes">Instâncias filha presentes na entidade passada por parâmetro</param>
        /// <returns>uma entidade do exemplo passado</returns>
        public virtual T ObterUnicoPeloExemplo(T exampleInstance, params string[] Includes)
        {
            try
            {
                // The result comes from the data layer as it is and is not stored in the editing
                // state.
                return IBaseDA.ObterUnicoPeloExemplo(exampleInstance, Includes);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }
    }
}
