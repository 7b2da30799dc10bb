/*
 * Generic business layer that passes insert, update, delete and query calls unchanged to
 * DAL.BaseDAL<T> for the same entity type; the cascade-save classes call these static methods
 * through BaseBLL<T>.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace ZalvoNix.BLL
{
    public class BaseBLL<T>
    {
        public static void Inserir(T objeto)
        {
            DAL.BaseDAL<T>.Inserir(objeto);
        }

        public static void Alterar(T objeto)
        {
            DAL.BaseDAL<T>.Alterar(objeto);
        }

        public static void Excluir(T objeto)
        {
            DAL.BaseDAL<T>.Excluir(objeto);
        }

        /// <summary>
        /// Returns the DAL query without running it; callers here call ToList to run it.
        /// </summary>
        public static IQueryable<T> Selecionar(Expression<Func<T, bool>> expressao, params Expression<Func<T, Object>>[] propriedades)
        {
            return DAL.BaseDAL<T>.Selecionar(expressao, propriedades);
        }

    }
}
