using System;

namespace Target.RotaIn.Helpers.Format
{
    /// <summary>
    /// Funções de data: dias úteis e nome do dia da semana.
    /// </summary>
    public static class DateTimeHelper
    {
        /// <summary>
        /// Sigla guardada em DIA_SEMANA dos horários de recebimento, na ordem de DayOfWeek (domingo = 0).
        /// </summary>
        private static readonly string[] SIGLAS = { "DOM", "SEG", "TER", "QUA", "QUI", "SEX", "SAB" };

        private static readonly string[] NOMES = { "domingo", "segunda-feira", "terça-feira", "quarta-feira", "quinta-feira", "sexta-feira", "sábado" };

        /// <summary>
        /// Conta os dias de segunda a sexta depois de inicio até fim, inclusive (sem feriados);
        /// ex.: de 31/03 a 30/04 conta os dias úteis de abril.
        /// </summary>
        public static int ObterQuantidadeDiasUteis(DateTime inicio, DateTime fim)
        {
            int quantidade = 0;
            for (DateTime dia = inicio.Date.AddDays(1); dia <= fim.Date; dia = dia.AddDays(1))
            {
                if (dia.DayOfWeek != DayOfWeek.Saturday && dia.DayOfWeek != DayOfWeek.Sunday)
                    quantidade++;
            }
            return quantidade;
        }

        /// <summary>
        /// Dia da semana da data: com sigla = true a sigla de DIA_SEMANA (ex.: "SEG"), senão o nome
        /// para exibição (ex.: "segunda-feira").
        /// </summary>
        public static string ObterDiaSemanaPelaData(DateTime data, bool sigla)
        {
            return sigla ? SIGLAS[(int)data.DayOfWeek] : NOMES[(int)data.DayOfWeek];
        }
    }
}
