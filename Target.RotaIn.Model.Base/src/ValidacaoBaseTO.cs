using System;

namespace Target.RotaIn.Model.Base
{
    public class ValidacaoBaseTO
    {
        /// <summary>
        /// Enum que informa o tipo da Validacao 
        /// </summary>
        public Tipo_Validacao TIPO_VALIDACAO { get; set; }

        /// <summary>
        /// Descrição do tipo da validação
        /// </summary>
        public string TIPO_VALIDACAO_DESCRICAO
        {
            get
            {
                // Round-trips with the setter, since ToString gives the member name that Parse
                // accepts.
                return TIPO_VALIDACAO.ToString();
            }
            set
            {
                // Parsing ignores case, so "aviso" sets Aviso; text that names no member, or null,
                // makes Enum.Parse throw instead of keeping the old value.
                TIPO_VALIDACAO = (Tipo_Validacao)Enum.Parse(typeof(Tipo_Validacao), value, true);
            }
        }

        /// <summary>
        /// Menssagem de retorno para o usuario /VALIDATION
        /// </summary>
        public string MENSAGEM { get; set; }
    }
}
