using System;
using Target.RotaIn.DataTransferObjects.Endereco;
using Target.RotaIn.Helpers.Conversions;
using Target.RotaIn.MapperObject.Base;
using Target.RotaIn.Model.DataCenter.Endereco;

namespace Target.RotaIn.MapperObject.MapperDTO
{
    /// <summary>
    /// Converts coordinate request and response records between the TO and DTO shapes; every
    /// overload hands the copying to ConvertClass.Executar, so what gets copied is decided there.
    /// </summary>
    public class CoordenadasMap : MapperBase
    {
        public static RespostaCoordenadaDTO Converter(RespostaCoordenadaTO to)
        {
            // The null initial value is overwritten before use, so the result is whatever Executar
            // returns.
            RespostaCoordenadaDTO result = null;
            result = ConvertClass.Executar<RespostaCoordenadaDTO>(to);
            return result;
        }

        public static RespostaCoordenadaTO Converter(RespostaCoordenadaDTO dto)
        {
            RespostaCoordenadaTO result = null;
            result = ConvertClass.Executar<RespostaCoordenadaTO>(dto);
            return result;
        }

        /// <summary>
        /// Overloads differ only by parameter type, so a null argument needs a cast to pick one.
        /// </summary>
        public static RequisicaoCoordenadaDTO Converter(RequisicaoCoordenadaTO to)
        {
            RequisicaoCoordenadaDTO result = null;
            result = ConvertClass.Executar<RequisicaoCoordenadaDTO>(to);
            return result;
        }

        public static RequisicaoCoordenadaTO Converter(RequisicaoCoordenadaDTO dto)
        {
            RequisicaoCoordenadaTO result = null;
            result = ConvertClass.Executar<RequisicaoCoordenadaTO>(dto);
            return result;
        }
    }
}
