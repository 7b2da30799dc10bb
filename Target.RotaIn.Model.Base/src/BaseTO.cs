using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace Target.RotaIn.Model.Base
{
    /// <summary>
    /// Enum que compreende os status que uma informação pode ter. 
    /// Os status dentro deste enum o sistema usa de uma forma especifica.
    /// </summary>
    public enum StatusModel
    {
        /// <summary>
        /// Status comum, sistema não está fazendo nenhuma operação na informação
        /// </summary>
        CURRENT,
        
        /// <summary>
        /// Estado Adicionado que o sistema usa para identificar que uma informação ainda não exite no banco de dados.
        /// </summary>
        ADICIONADO,

        /// <summary>
        /// Estado Editado que o sistema usa para informar que uma informação esta sendo salva no banco de dados
        /// e não precisa ser inserida novamente, mas atualizada.
        /// </summary>
        EDITADO,

        /// <summary>
        /// Deleta informar sem precisar remover o item da lista e depois marcar a lista para ser salva.
        /// </summary>
        DELETADO,

        // Other name a layer uses for the same state: updating.
        U = EDITADO
    }

    /// <summary>
    /// Base para os objetos de transferência de dados
    /// </summary>
    [Serializable]
    public abstract class BaseTO
    {
        /// <summary>
        /// Status da informação que o usuário deseja criar, editar, ler ou deletar
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public StatusModel STATUS_ENTIDADE { get; set; }

        /// <summary>
        /// Passar o dados de um objeto para o outro.
        /// IMPORTANTE: O dados da propriedade ID não são passados.
        /// </summary>
        public void ObterDadosObjetoClone(object clone)
        {
            // Values are copied as references, so lists or objects end up shared between source
            // and target.
            try
            {
                // Cópia das propriedades do objeto que contém os dados, que assume os dados
                List<PropertyInfo> propriedadesClone = clone.GetType().GetProperties().ToList();

                // Propriedades do objeto TO que recebe os dados
                List<PropertyInfo> propriedades = GetType().GetProperties().ToList();

                // Walks the source's properties, so ones only the target has keep their current
                // values.
                foreach (PropertyInfo item in propriedadesClone)
                {
                    // Matches by name alone, so a same-named property of another type fails in
                    // SetValue instead of being skipped.
                    PropertyInfo propriedade = propriedades.Find(x => x.Name == item.Name);

                    // A propriedade ID é ignorada pois esta não pode ser alterada 
                    if (propriedade == null || propriedade.Name.ToUpper().Equals("ID")) continue;

                    // Always true here, since null was already skipped above.
                    if (propriedade != null)
                    {
                        // Obter o valor da propriedade do objeto que possui os dados
                        object valor = item.GetValue(clone, null);

                        // Alterar o objeto que recebe o valor na propriedade
                        propriedade.SetValue(this, valor, null);
                    }
                }
            }
            catch (Exception exception)
            {
                // Rethrowing the caught variable restarts the stack trace at this line.
                throw exception;
            }
        }
    }
}
