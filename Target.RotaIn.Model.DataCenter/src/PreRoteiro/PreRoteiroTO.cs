/*
 * Has no table mapping. Groups a route request and response with the assembly response ID and
 * display strings for the vehicle, route type and departure.
 */
using Target.RotaIn.Model.DataCenter.Rota;

namespace Target.RotaIn.Model.DataCenter.PreRoteiro
{
    public class PreRoteiroTO
    {
        public RequisicaoRotaTO REQUISICAO_ROTA { get; set; }
        public RespostaRotaTO RESPOSTA_ROTA { get; set; }

        public int ID_RESPOSTA_MONTAGEM { get; set; }
        public string VEICULO_DESCRICAO { get; set; }
        public string TIPO_ROTA_DESCRICAO_RESUMIDA { get; set; }

        public string PREVISAO_SAIDA_VEICULO_DESCRICAO { get; set; }
    }
}
