// Stand-in for SQL Server: turns the T-SQL that this code and EF's SQL Server provider produce
// into SQLite's dialect. Only what they produce is translated; string literals are left alone.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Stubs.SqlServer
{
    public static class Traducao
    {
        const RegexOptions Opcoes = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        static readonly Regex Literal = new Regex(@"(?:\bN)?'(?:[^']|'')*'", Opcoes);
        static readonly Regex Top = new Regex(@"\bSELECT\s+(?:DISTINCT\s+)?(TOP\s*(?:\(\s*([^)]+?)\s*\)|(\d+)))", Opcoes);
        static readonly Regex Binario8 = new Regex(@"CONVERT\(\s*BINARY\(\s*8\s*\)\s*,\s*(@\w+)\s*,\s*1\s*\)", Opcoes);

        static readonly KeyValuePair<Regex, string>[] Trocas =
        {
            Troca(@"@@ROWCOUNT", "changes()"),
            Troca(@"\bscope_identity\(\)", "last_insert_rowid()"),
            // [db].dbo.T, [dbo].[T], dbo.T: the connection is already on the database.
            Troca(@"(?:\[[^\]]+\]|\w+)\.dbo\.|\[dbo\]\.|\bdbo\.", ""),
            Troca(@"\bINSERT\s+(?=\[)", "INSERT INTO "),
            Troca(@"\bDELETE\s+(?=\[)", "DELETE FROM "),
            Troca(@"\bISNULL\(", "IFNULL("),
            Troca(@"\bCAST\(\s*([^()]+?)\s+AS\s+DATE\s*\)", "date($1)"),
            // Style 1: '0x' + hex digits; NULL stays NULL.
            Troca(@"\bCONVERT\(\s*VARCHAR\s*,\s*((?:[^(),]|\([^()]*\))+?)\s*,\s*1\s*\)", "nullif('0x' || hex($1), '0x')"),
        };

        static KeyValuePair<Regex, string> Troca(string de, string para)
        {
            return new KeyValuePair<Regex, string>(new Regex(de, Opcoes), para);
        }

        /// <summary>
        /// Translates the T-SQL; the names of the parameters under CONVERT(BINARY(8), @p, 1) go
        /// into <paramref name="binarios"/> (the command passes them as bytes).
        /// </summary>
        public static string ParaSqlite(string tsql, ICollection<string> binarios)
        {
            StringBuilder sql = new StringBuilder();
            int inicio = 0;
            foreach (Match literal in Literal.Matches(tsql))
            {
                // N'…' is '…': SQLite text is Unicode.
                sql.Append(Codigo(tsql.Substring(inicio, literal.Index - inicio), binarios)).Append(literal.Value.TrimStart('N', 'n'));
                inicio = literal.Index + literal.Length;
            }
            sql.Append(Codigo(tsql.Substring(inicio), binarios));

            string texto = sql.ToString();
            // EF sends an INSERT or UPDATE and the SELECT that reads back the generated values
            // as one batch, the statements only separated by a line break.
            if (Regex.IsMatch(texto, @"^\s*(INSERT|UPDATE|DELETE)\b", Opcoes))
                texto = Regex.Replace(texto, @"\n(?=SELECT\s)", ";\n", Opcoes);
            return Limite(texto);
        }

        static string Codigo(string codigo, ICollection<string> binarios)
        {
            codigo = Binario8.Replace(codigo, m => { binarios.Add(m.Groups[1].Value); return m.Groups[1].Value; });
            codigo = Regex.Replace(codigo, @"\b0x([0-9A-F]+)\b", m => "x'" + (m.Groups[1].Length % 2 == 1 ? "0" : "") + m.Groups[1].Value + "'", Opcoes);
            foreach (KeyValuePair<Regex, string> troca in Trocas) codigo = troca.Key.Replace(codigo, troca.Value);
            return codigo;
        }

        /// <summary>SELECT TOP (n) … becomes SELECT … LIMIT n at the end of that SELECT's parentheses.</summary>
        static string Limite(string sql)
        {
            for (Match m = Top.Match(sql); m.Success; m = Top.Match(sql))
            {
                Group top = m.Groups[1];
                int fim = top.Index + top.Length, nivel = 0;
                for (; fim < sql.Length && sql[fim] != ';'; fim++)
                {
                    if (sql[fim] == '\'') fim = sql.IndexOf('\'', fim + 1);
                    else if (sql[fim] == '(') nivel++;
                    else if (sql[fim] == ')' && --nivel < 0) break;
                }
                string n = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
                sql = sql.Substring(0, top.Index) + sql.Substring(top.Index + top.Length, fim - top.Index - top.Length) + " LIMIT " + n + sql.Substring(fim);
            }
            return sql;
        }

        /// <summary>CONVERT(BINARY(8), '0x…', 1): the hex digits after 0x, padded or cut to 8 bytes.</summary>
        public static byte[] Binario(string texto)
        {
            if (!texto.StartsWith("0x", StringComparison.OrdinalIgnoreCase) || texto.Length % 2 == 1)
                throw new FormatException("Error converting data type varchar to binary: " + texto);
            byte[] bytes = new byte[8];
            for (int i = 0; i < Math.Min(8, texto.Length / 2 - 1); i++)
                bytes[i] = byte.Parse(texto.Substring(2 + 2 * i, 2), NumberStyles.HexNumber);
            return bytes;
        }
    }
}
