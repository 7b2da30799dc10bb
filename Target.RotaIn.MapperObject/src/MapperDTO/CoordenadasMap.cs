/*
 * Converts coordinate request and response objects between their TO and DTO forms in both
 * directions, each overload passing its argument to ConvertClass.Executar with the target type as
 * the type argument.
 */
using System;
using Target.RotaIn.DataTransferObjects.Endereco;
using Target.RotaIn.Helpers.Conversions;
using Target.RotaIn.MapperObject.Base;
using Target.RotaIn.Model.DataCenter.Endereco;

namespace Target.RotaIn.MapperObject.MapperDTO
{
    public class CoordenadasMap : MapperBase
    {
        /// <summary>
        /// The overload is chosen by the argument's static type, so a literal null must be cast to
        /// select one.
        /// </summary>
        public static RespostaCoordenadaDTO Converter(RespostaCoordenadaTO to)
        {
            return ConvertClass.Executar<RespostaCoordenadaDTO>(to);
        }

        public static RespostaCoordenadaTO Converter(RespostaCoordenadaDTO dto)
        {
            return ConvertClass.Executar<RespostaCoordenadaTO>(dto);
        }

        /// <summary>
        /// This request pair follows the same pattern as the response pair above.
        /// </summary>
        public static RequisicaoCoordenadaDTO Converter(RequisicaoCoordenadaTO to)
        {
            return ConvertClass.Executar<RequisicaoCoordenadaDTO>(to);
        }

        public static RequisicaoCoordenadaTO Converter(RequisicaoCoordenadaDTO dto)
        {
            return ConvertClass.Executar<RequisicaoCoordenadaTO>(dto);
        }
    }
}
