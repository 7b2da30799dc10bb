using System;
using System.Collections.Generic;
using System.Linq;
using ZalvoNix.DAL.TelvoTix;
using ZalvoNix.Model.TelvoTix;
using ZalvoNix.Model;
using System.Linq.Expressions;

namespace ZalvoNix.BLL
{
    /// <summary>
    /// Business rules for saving concessionaires and, in cascade, the highways of each one.
    /// </summary>
    public class ConcessionariaBLL : BaseBLL<TGTROTA_Concessionaria>
    {

        /// <summary>
        /// Salva o objeto e faz uma CASCATA para salvar os objetos "filhos" que vierem no objeto informado por parâmetro
        /// </summary>
        /// <param name="concessionaria">Objeto com informações da Concessionaria</param>
        /// <returns>Retorna "True" se as informações forem salvas com sucesso, caso contrário retorna uma exceção</returns>
        public static bool Salva_Cascata(List<ConcessionariaModel> concessionaria)
        {
            try
            {
                // All concessionaires are loaded once, before the loop. Rows inserted later in
                // this loop are not in this list, so the same name appearing twice in the input is
                // inserted twice.
                var concessionariaTMP = BaseBLL<TGTROTA_Concessionaria>.Selecionar(c => c.IdConcessionaria > -1).ToList();

                foreach (var itemConcessionaria in concessionaria)
                {
                    var concessionariaResult = new TGTROTA_Concessionaria()
                    {
                        Concessionaria = itemConcessionaria.Concessionaria
                    };

                    // The match uses exact, case-sensitive string equality on the name, and the
                    // first matching row wins.
                    var concessionariaTMPResult = concessionariaTMP.FirstOrDefault(c => c.Concessionaria == itemConcessionaria.Concessionaria);

                    //Verifica se a concessionaria informada já existe na base, utilizando 
                    //o nome da concessionaria como parâmetro de validação
                    if (concessionariaTMPResult != null)
                    {
                        //Se a concessionaria já existir, já define o "Id", para caso a Concessionaria tenha sofrido um update no nome
                        concessionariaResult.IdConcessionaria = concessionariaTMPResult.IdConcessionaria;

                        //Verifica se a Concessionaria existente sofreu alguma modificação no Nome
                        if (itemConcessionaria.Concessionaria != concessionariaTMPResult.Concessionaria)
                        {
                            //Se a Concessionaria existente sofreu modificação de nome, ENTÃO Altera o nome da Concesionária existente
                            BaseBLL<TGTROTA_Concessionaria>.Alterar(concessionariaResult);
                        }
                    }
                    else
                    {
                        //Se a concessionaria não existir na base, então faz o INSERT da concessionaria, para
                        //depois adicionar a Rodovia nessa concessionaria nova
                        BaseBLL<TGTROTA_Concessionaria>.Inserir(concessionariaResult);
                        // After the insert, the Id is read back by name and taken from the first
                        // row returned. If the name already exists more than once, the Id may
                        // belong to another row. If no row comes back, indexing [0] throws.
                        concessionariaResult.IdConcessionaria = BaseBLL<TGTROTA_Concessionaria>.Selecionar(c => c.Concessionaria == concessionariaResult.Concessionaria).ToList()[0].IdConcessionaria;
                    }

                    //Verifica se é necessário salvar uma lista de Rodovias em cascata
                    if (itemConcessionaria.Rodovia.Count > 0)
                    {
                        //Chama o método de Salvar Rodovia EM CASCATA
                        RodoviaBLL.Salva_Cascata(itemConcessionaria.Rodovia, concessionariaResult.IdConcessionaria);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // This is reached only when every item saved without throwing. An empty input list
            // returns true and writes nothing.
            return true;
        }

    }
}
