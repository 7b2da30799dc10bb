/*
 * Pairs one entity to save with a list of removed entities.
 */
using System.Collections.Generic;

namespace Target.RotaIn.Model.Base
{
    public class TransactionBase<T> where T : BaseTO
    {
        public T data { get; set; }
        public List<BaseTO> removed { get; set; }
    }
}
