/*
 * Plain parameter object with no mapping attributes, holding a request row id, a user, a list of
 * stop points and options that mirror the RespostaMontagemTO columns.
 */
using System.Collections.Generic;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.Model.Montagem
{
    public class ParamRespostaMontagemTO
    {
        public string ROWID_REQUISICAO { get; set; }
        public string USUARIO { get; set; }
        public List<DataCenter.PontoParada.PontoParadaTO> PONTOS_PARADAS { get; set; }
        /// <summary>
        /// Unlike on the entity, these ids and flags are non-nullable and default to 0 and false.
        /// </summary>
        public int ID_TIPO_VEICULO { get; set; }
        public int ID_TIPO_ROTA { get; set; }
        public int ID_TIPO_VIA { get; set; }
        public bool VISUALIZAR_ROTA { get; set; }
        public bool OTIMIZAR_ROTA { get; set; }
        public bool GERAR_ROTA_AUTO { get; set; }
        public bool VALIDACAO_CONTINUAR { get; set; }
        /// <summary>
        /// Held as text, whereas the matching entity column is a nullable DateTime.
        /// </summary>
        public string PREVISAO_SAIDA_VEICULO { get; set; }
        public int ID_TIPO_RESPOSTA { get; set; }
    }
}
