using System;
using System.Collections.Generic;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Helpers.Log;
using System.Web;

namespace Target.RotaIn.BLL.Base
{
    /// <summary>
    /// Holds each editing state under a string name, in the current web session when a request is
    /// active and otherwise in one static dictionary shared across the process.
    /// </summary>
    public class TransactionManager
    {
        /// <summary>
        /// One process-wide lock guards every branch, so session and dictionary access are
        /// serialized across all threads and all names.
        /// </summary>
        private static object _lock = new Object();
        private static Dictionary<string, object> _dic = new Dictionary<string, object>();

        /// <summary>
        /// Adiciona uma instância de Transaction no Session "atual"
        /// Porém, não leva em consideração se já existe algo na chave!
        /// </summary>
        /// <typeparam name="T">Tipo da transação a ser adicionada</typeparam>
        /// <param name="name">Nome da transação</param>
        /// <param name="transaction">Transação a ser adicionada</param>
        public static void addTransaction<T>(string name, TransactionBase<T> transaction) where T : BaseTO, new()
        {
            try
            {
                lock (_lock)
                {
                    // The store is chosen on every call, so an entry added during a request cannot
                    // be found by a later call made outside a request.
                    if (HttpContext.Current != null)
                        // Adiciona no Session "atual"
                        HttpContext.Current.Session[name] = transaction;
                    else
                        // Adiciona no Dictionary
                        _dic[name] = transaction;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Remove uma instância de Transaction do Session "atual"
        /// </summary>
        /// <param name="name">Nome da transação</param>
        public static void removeTransaction(string name)
        {
            try
            {
                lock (_lock)
                {
                    if (HttpContext.Current != null)
                        // Remove no Session "atual"
                        HttpContext.Current.Session.Remove(name);
                    else
                        // Remove no Dictionary
                        _dic.Remove(name);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Obtém uma instância de Transaction que está no Session "atual"
        /// </summary>
        /// <typeparam name="T">Tipo da transação a ser obtida</typeparam>
        /// <param name="name">Nome da transação</param>
        /// <returns>Uma transação do Session "atual"</returns>
        public static TransactionBase<T> getTransaction<T>(string name) where T : BaseTO, new()
        {
            try
            {
                lock (_lock) 
                {
                    if (HttpContext.Current != null)
                        // Obtém o do Session "atual"
                        return HttpContext.Current.Session[name] as TransactionBase<T>;
                    else
                        // Obtém o do Dictionary
                        return (_dic.ContainsKey(name) ? _dic[name] : null) as TransactionBase<T>;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Verifica se existe uma Transaction no Session ou no Dictionary 
        /// de acordo com o ambiente de execução!
        /// </summary>
        /// <returns>True, caso exista uma transaction no context</returns>
        public static bool Exists(string name)
        {
            // Exists takes no try/catch, so errors surface without being logged.
            lock (_lock)
            {
                // In a session, a name stored with a null value counts as absent, while the
                // dictionary still reports it as present.
                if (HttpContext.Current != null)
                    return HttpContext.Current.Session[name] != null;
                else
                    return _dic.ContainsKey(name);
            }
        }
    }
}
