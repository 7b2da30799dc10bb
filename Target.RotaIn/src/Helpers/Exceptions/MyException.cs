using System;

namespace Target.RotaIn.Helpers.Exceptions
{
    /// <summary>
    /// Exceção da aplicação; BaseBLL.Salvar a repassa sem registrar em log.
    /// </summary>
    public class MyException : Exception
    {
    }
}
