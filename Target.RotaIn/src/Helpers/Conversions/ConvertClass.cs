using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Target.RotaIn.Helpers.Conversions
{
    /// <summary>
    /// Converte um objeto em outro de tipo diferente (DTO para TO e vice-versa), copiando as
    /// propriedades públicas de mesmo nome, como Target.PainelLogistica.BLL.Util.Cast, mas convertendo
    /// os valores: objetos aninhados e listas de outro tipo de elemento recursivamente, Guid e string,
    /// anuláveis, numéricos (double para decimal...) e enums pelo valor.
    /// </summary>
    public static class ConvertClass
    {
        public static T Executar<T>(object source)
        {
            return (T)Converter(source, typeof(T), new List<object>());
        }

        /// <summary>
        /// caminho: objetos de origem em conversão acima deste; uma referência de volta a um deles
        /// (ciclo) fica nula no destino, como os mapeadores já fazem à mão.
        /// </summary>
        private static object Converter(object valor, Type destino, List<object> caminho)
        {
            Type tipo = Nullable.GetUnderlyingType(destino) ?? destino;

            if (valor == null || tipo.IsInstanceOfType(valor))
                return valor;

            if (tipo == typeof(Guid))
                return string.IsNullOrWhiteSpace(valor.ToString()) ? null : (object)Guid.Parse(valor.ToString());

            if (valor is Guid && tipo == typeof(string))
                return valor.ToString();

            if (tipo.IsEnum)
                return Enum.ToObject(tipo, valor);

            if (valor is IConvertible && typeof(IConvertible).IsAssignableFrom(tipo))
                return Convert.ChangeType(valor, tipo);

            if (caminho.Any(x => ReferenceEquals(x, valor)))
                return null;

            caminho.Add(valor);
            object retorno = Activator.CreateInstance(tipo);

            if (retorno is IList && valor is IEnumerable)
            {
                // Lista de outro tipo de elemento, ex.: List<PontoParadaDTO> para List<PontoParadaTO>.
                Type elemento = tipo.GetGenericArguments()[0];
                foreach (object item in (IEnumerable)valor)
                    ((IList)retorno).Add(Converter(item, elemento, caminho));
            }
            else
            {
                foreach (PropertyInfo propriedade in tipo.GetProperties().Where(x => x.GetSetMethod() != null && x.GetIndexParameters().Length == 0))
                {
                    PropertyInfo origem = valor.GetType().GetProperties().FirstOrDefault(x => x.Name == propriedade.Name && x.GetGetMethod() != null && x.GetIndexParameters().Length == 0);
                    if (origem == null)
                        continue;

                    // Nulo não é atribuído: o destino fica com o valor padrão (null, ou 0 num tipo não anulável).
                    object convertido = Converter(origem.GetValue(valor, null), propriedade.PropertyType, caminho);
                    if (convertido != null)
                        propriedade.SetValue(retorno, convertido, null);
                }
            }

            caminho.RemoveAt(caminho.Count - 1);
            return retorno;
        }
    }
}
