using System.Collections.Generic;
using Target.RotaIn.Model.Base;

namespace Target.RotaIn.BLL.Base.Interface
{
    /// <summary>
    /// Métodos e propriedades comuns a todas as camadas BLL de todos os modelos Entidade.
    /// </summary>
    /// <typeparam name="T">Tipo específico da Entidade.</typeparam>
    public interface IBaseBLL<T> where T : BaseTO
    {
        /// <summary>
        /// Obtém a transação corrente que estiver em execução
        /// </summary>
        TransactionBase<T> TransacaoCorrente { get; }

        /// <summary>
        /// Cria uma nova instância de entidade
        /// </summary>
        void Novo();

        /// <summary>
        /// Método responsável por obter a Entidade a partir da chave primária (ID)
        /// </summary>
        /// <param name="id">Código do Registro</param>
        /// <returns>A entidade que possui o ID informado.</returns>
        T ObterPeloID(long id);

        /// <summary>
        /// Método responsável por salvar uma entidade para inclusão, atualização 
        /// ou exclusão lógica (desativar).
        /// </summary>
        void Salvar();

        /// <summary>
        /// Método responsável retornar uma lista de entidades do tipo T que correspondem
        /// a propriedades que contenham um valor passado como exemplo. Util aplicar
        /// pesquisas dinâmicas com a camada DAO.
        /// </summary>
        /// <param name="exampleInstance">exemplo que será usado para buscar outros objetos
        /// de acordo as propriedades desse objeto exemplo.</param>
        /// <param name="Includes">Instâncias filha presentes na entidade passada por parâmetro</param>
        /// <returns></returns>
        List<T> ObterPeloExemplo(T exampleInstance, params string[] Includes);

        /// <summary>
        /// Retorna um único registro pelo exemplo passado, que no caso deveria ter
        /// atributos preenchidos seguindo um determinado exemplo. Esse metodo
        /// é util para encontrar popriedades no banco atravez de conjunto de dados,
        /// por exemplo, CPF, e-mailm, login, etc...
        /// </summary>
        /// <param name="exampleInstance">Entidade de exemplo</param>
        /// <param name="Includes">Instâncias filha presentes na entidade passada por parâmetro</param>
        /// <returns>uma entidade do exemplo passado</returns>
        T ObterUnicoPeloExemplo(T exampleInstance, params string[] Includes);
    }
}
