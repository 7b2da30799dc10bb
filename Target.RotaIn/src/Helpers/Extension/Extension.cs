using System;
using System.Web.UI.WebControls;

namespace Target.RotaIn.Helpers.Extension
{
     /// <summary>
     /// Define os Metodos de Extensão.
     /// Esses Métodos são usados em todo o Sistema.
     /// 
     /// TextBox: 
     /// 
     ///  Método Clear: Limpa o Campo.
     ///  
     /// DropDownList:
     ///  
     ///  Método Clear: Limpa o Campo.
     ///  
     /// Object:
     ///  
     ///  Método IsNullOrEmpty: Verifica se é Vazio ou Nulo. E Se for Retorna true, Se não retorna false.
     ///  ToInt32: converte para Int32
     ///  ToDateTime: convert para DateTime
     ///  ToChar: converte para Char
    /// </summary>
    public static class Extension
    {
        /// <summary>
        /// Limpa o Texto do Campo.
        /// </summary>
        public static void Clear(this TextBox obj)
        {
            obj.Text = string.Empty;
        }

        /// <summary>
        /// Transforma o SelectedIndex para -1.
        /// </summary>
        public static void Clear(this DropDownList obj)
        {
            // -1 clears the selection; ASP.NET may still show the first item selected when the
            // list renders.
            obj.SelectedIndex = -1;
        }

        /// <summary>
        /// Verifica se é Vazio ou Nulo.
        /// </summary>
        public static bool IsNullOrEmpty(this object obj)
        {
            if (obj == null)
                return true;
            // Whitespace-only text counts as empty; for example "  " returns true.
            return string.IsNullOrEmpty(obj.ToString().Trim());
        }

        /// <summary>
        /// Converte para Int32
        /// </summary>
        public static int ToInt32(this object obj)
        {
            // Unparseable text gives 0, so "abc" and "0" cannot be told apart. A null obj throws
            // at ToString.
            int val = 0;
            Int32.TryParse(obj.ToString(), out val);
            return val;
        }

        /// <summary>
        /// Convert para DateTime
        /// </summary>
        public static DateTime ToDateTime(this object obj)
        {
            DateTime val;
            // A parse failure leaves DateTime.MinValue. Parsing follows the current culture.
            DateTime.TryParse(obj.ToString(), out val);
            return val;
        }

        /// <summary>
        /// Converte para Char
        /// </summary>
        public static char ToChar(this object obj)
        {
            char val;
            // Only a one-character string parses; "ab" or "" gives '\0'.
            char.TryParse(obj.ToString(), out val);
            return val;
        }

        /// <summary>
        /// Only "true" or "false", in any letter case and with surrounding spaces ignored, parse;
        /// "1" and "sim" give false.
        /// </summary>
        public static bool ToBoolean(this object obj)
        {
            var val = false;
            bool.TryParse(obj.ToString(), out val);
            return val;
        }
    }
}
