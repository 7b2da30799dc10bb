/*
 * Marked [Serializable] so instances can pass through binary or session serialization. Holds an
 * operation count, a user and a roteiro number.
 */
using System;

namespace Target.RotaIn.Model.DataCenter.ControleConsumo
{
    [Serializable()]
    public class ConsumoNavegacaoTO
    {
        public decimal QUANTIDADE_OPERACOES { get; set; }
        public string USUARIO { get; set; }

        /// <summary>
        /// The request IDs are independent and nullable, and any of them may be left null.
        /// </summary>
        public int? ID_REQUISICAO_ROTA { get; set; }
        public int? ID_REQUISICAO_COORDENADA { get; set; }
        public int? ID_REQUISICAO_MONTAGEM { get; set; }

        public int? NUMERO_ROTEIRO { get; set; }
    }
}
