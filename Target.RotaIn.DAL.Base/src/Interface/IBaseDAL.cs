/*
 * Contract for the per-entity data access classes: which context they use, saving an entity by its
 * status, and lookup by example or by id.
 */
using Target.RotaIn.Model.Base;
using System.Collections.Generic;

namespace Target.RotaIn.DAL.Base.Interface
{



    public interface IBaseDAL<T> where T : BaseTO
    {
        TipoContexto TIPO_CONTEXTO { get; set; }

        void Salvar(TransactionBase<T> transaction);

        List<T> ObterPeloExemplo(T exampleInstance, params string[] Includes);

        T ObterUnicoPeloExemplo(T exampleInstance, params string[] Includes);

        T ObterPeloID(long id);
    }
}
