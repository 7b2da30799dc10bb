/*
 * Copies values between two unrelated types: creates a new T and, for each public property name
 * found on both the source object and T, reads the source value and writes it to the new instance
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalvoNix.Model.TelvoTix;
using ZalvoNix.Model;
using System.Linq.Expressions;
using System.Reflection;

namespace Target.PainelLogistica.BLL
{
    public static class Util
    {

        /// <summary>
        /// Converte um objeto passado por parâmetro, para um outro objeto
        /// </summary>
        /// <typeparam name="T">Objeto para ser utilizado na conversão</typeparam>
        /// <param name="myobj">Representa o objeto que será convertido</param>
        /// <returns>Tipo "T" retornado na conversão</returns>
        public static T Cast<T>(this Object myobj)
        {

            // A null myobj throws NullReferenceException here, since the extension call does not
            // check for it.
            var sourceType = myobj.GetType();
            var targetType = typeof(T);

            // T needs a public parameterless constructor, or CreateInstance throws.
            object target = Activator.CreateInstance(targetType, false);

            var sourceProperties = from source in sourceType.GetMembers().ToList()
                                   where source.MemberType == MemberTypes.Property
                                   select source;
            var targetProperties = from source in targetType.GetMembers().ToList()
                                   where source.MemberType == MemberTypes.Property
                                   select source;

            // Properties are matched by name only, so an int source property copied onto a string
            // target property throws ArgumentException at SetValue.
            List<MemberInfo> members = targetProperties.Where(memberInfo => sourceProperties.Select(c => c.Name)
                    .ToList().Contains(memberInfo.Name)).ToList();

            foreach (var memberInfo in members)
            {
                PropertyInfo propertyInfo = typeof(T).GetProperty(memberInfo.Name);
                var value = myobj.GetType().GetProperty(memberInfo.Name).GetValue(myobj, null);
                // A target property without a public setter also throws here.
                propertyInfo.SetValue(target, value, null);
            }


            return (T)target;
        }

    }
}
